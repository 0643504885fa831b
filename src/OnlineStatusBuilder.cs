/*
 * Builds OnlineStatusControl frames whose single payload byte is 0x00 or 0xFF. Between PC and host
 * the pair forms a control handover and its reply. From the host to all terminals, 0x00 announces
 * offline and 0xFF online.
 */
namespace Swan.IPCAS.Command
{
    public class OnlineStatusBuilder
    {
        /// <summary>
        /// 通知终端获取控制权
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] GiveControl(int? commandId = null)
        {
            // Targets ID 0 with HeadType.PcToHost; GiveControlResponse reverses the direction to
            // HostToPc and answers with 0xFF.
            return CommandHandler.BuildHPBCP(HeadType.PcToHost, 0, 0, CommandType.OnlineStatusControl, new byte[] { 0x00 });
        }

        /// <summary>
        /// 获取控制权通知回复
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] GiveControlResponse(int? commandId = null)
        {
            return CommandHandler.BuildHPBCP(HeadType.HostToPc, 0, 0, CommandType.OnlineStatusControl, new byte[] { 0xFF });
        }


        /// <summary>
        /// 主机下线
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] HostOffline(int? commandId = null)
        {
            // Goes to the broadcast ID so that every terminal receives it.
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, CommandType.BroadcastPointID, 0, CommandType.OnlineStatusControl, new byte[] { 0x00 });
        }

        /// <summary>
        /// 主机上线
        /// </summary>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] HostOnline(int? commandId = null)
        {
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, CommandType.BroadcastPointID, 0, CommandType.OnlineStatusControl, new byte[] { 0xFF });
        }
    }
}
