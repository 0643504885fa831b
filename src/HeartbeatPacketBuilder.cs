/*
 * Builds HeartbeatPacketControl frames. HeartbeatPacket passes the caller's bytes through with a
 * source ID in the command ID slot, and ServerHeartbeat broadcasts one byte from the host.
 */
namespace Swan.IPCAS.Command
{
    public class HeartbeatPacketBuilder
    {
        /// <summary>
        /// 心跳包数据
        /// </summary>
        public enum HeartbeatData
        {
            /// <summary>
            /// 正在发音(主机闪灯)
            /// </summary>
            Speak = 0x01,
            /// <summary>
            /// 搜索设备
            /// </summary>
            Apply = 0x02,
        }

        /// <summary>
        /// 使用目的
        /// </summary>
        /// <param name="data"></param>

        public static byte[] HeartbeatPacket(byte[] headType, int target, int sources, byte[] data)
        {

            // target and sources fill the target and command ID slots of BuildHPBCP, in that
            // order, and data is the whole payload.
            return CommandHandler.BuildHPBCP(headType, target, sources, CommandType.HeartbeatPacketControl, data);
        }


        /// <summary>
        /// 服务器心跳
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] ServerHeartbeat(byte data)
        {
            // Always HostToTerm to the broadcast ID, with 0 in the command ID slot.
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, CommandType.BroadcastPointID, 0, CommandType.HeartbeatPacketControl, new byte[] { data });
        }
    }
}
