/*
 * Builds PlayControl frames sent from host to terminals. Each payload is three bytes: an operation
 * code followed by two bytes from Convert2bit. For 0x00 start, 0x01 MP3, 0x02 physical audio, 0x04
 * pause, 0x05 resume and 0x06 stop, those two bytes are the priority. TermMemoryConfCmd uses code
 * 0x03 and puts the memory size there instead. Targets default to the broadcast ID and command IDs
 * to 65535.
 */
namespace Swan.IPCAS.Command
{
    public class PlayControlBuilder
    {
        /// <summary>
        /// Copy of CommandType.PlayControl, set by the static initializer and used by every builder
        /// here as the frame's command type.
        /// </summary>
        static byte PlayControl = CommandType.PlayControl;

        /// <summary>
        /// 开启连续播放共享资源
        /// 用于：聊天设置状态查询
        /// </summary>
        /// <returns></returns>
        public static byte[] Start(int targetId = CommandType.BroadcastPointID, int commandId = 65535, int priority = 0)
        {
            // Only the first two bytes of the Convert2bit result reach the payload.
            byte[] _priority = CommandHandler.Convert2bit(priority);
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, commandId, PlayControl, new byte[] { 0X00, _priority[0], _priority[1] });
        }
        /// <summary>
        /// 播放MP3资源文件
        /// </summary>
        /// <param name="targetId"></param>
        /// <param name="commandId"></param>
        /// <param name="priority"></param>
        /// <returns></returns>
        public static byte[] PlayMp3(int targetId = CommandType.BroadcastPointID, int commandId = 65535, int priority = 0)
        {
            byte[] _priority = CommandHandler.Convert2bit(priority);
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, commandId, PlayControl, new byte[] { 0X01, _priority[0], _priority[1] });
        }

        /// <summary>
        /// 播放物理音频资源
        /// </summary>
        /// <param name="targetId"></param>
        /// <param name="commandId"></param>
        /// <param name="priority"></param>
        /// <returns></returns>
        public static byte[] PlayPCM(int targetId = CommandType.BroadcastPointID, int commandId = 65535, int priority = 0)
        {
            byte[] _priority = CommandHandler.Convert2bit(priority);
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, commandId, PlayControl, new byte[] { 0X02, _priority[0], _priority[1] });
        }


        /// <summary>
        /// 暂停
        /// 用于：聊天设置状态查询
        /// </summary>
        /// <returns></returns>
        public static byte[] Pause(int targetId = CommandType.BroadcastPointID, int commandId = 65535, int priority = 0)
        {
            byte[] _priority = CommandHandler.Convert2bit(priority);
            // Pause, Resume and Stop use codes 0x04, 0x05 and 0x06 in the same three-byte layout;
            // code 0x03 belongs to TermMemoryConfCmd.
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, commandId, PlayControl, new byte[] { 0X04, _priority[0], _priority[1] });
        }

        /// <summary>
        /// 恢复播放
        /// </summary>
        /// <returns></returns>
        public static byte[] Resume(int targetId = CommandType.BroadcastPointID, int commandId = 65535, int priority = 0)
        {
            byte[] _priority = CommandHandler.Convert2bit(priority);
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, commandId, PlayControl, new byte[] { 0X05, _priority[0], _priority[1] });
        }

        /// <summary>
        /// 结束连续播放共享资源
        /// 用于：聊天设置状态查询
        /// </summary>
        /// <returns></returns>
        public static byte[] Stop(int targetId = CommandType.BroadcastPointID, int commandId = 65535, int priority = 0)
        {
            byte[] _priority = CommandHandler.Convert2bit(priority);
            // The counterpart of Start: same target, command ID and priority parameters, with code
            // 0x06 in place of 0x00.
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, commandId, PlayControl, new byte[] { 0X06, _priority[0], _priority[1] });
        }

        /// <summary>
        /// 配置终端缓存（共享资源播放失败时，在主机）
        /// 主机：获取终端缓存大小，缓存已满进行终端换源或者主机换源
        /// </summary>
        /// <param name="memory"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] TermMemoryConfCmd(int memory, int commandId = CommandType.BroadcastPointID, int TargetId = CommandType.BroadcastPointID, int priority = 0)
        {
            byte[] _priority = CommandHandler.Convert2bit(priority);
            byte[] _memory = CommandHandler.Convert2bit(memory);
            // Code 0x03 is followed by the two memory bytes, in the positions the other methods
            // here use for priority.
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, TargetId, commandId, PlayControl, new byte[] { 0X03, _memory[0], _memory[1] });
        }
    }
}
