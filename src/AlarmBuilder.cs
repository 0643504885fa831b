/*
 * Builds AlarmControl frames through CommandHandler.BuildHPBCP and reads the first byte of
 * received alarm sub-command payloads. Start, stop and generic alarm frames go to
 * CommandType.BroadcastPointID. Channel configuration and client stop address a single device and
 * put 0 in the command ID slot. The byte constants serve both as the first payload byte written by
 * the builders and as the values the Is* checks compare against.
 */
namespace Swan.IPCAS.Command
{
    public class AlarmBuilder
    {
        /// <summary>
        /// The builders write these codes as the first payload byte, and the Is* methods below
        /// match on them.
        /// </summary>
        public static readonly byte AlarmStart = 1;
        public static readonly byte AlarmStop = 0;
        public static readonly byte AlarmChannelsTerm = 2;
        public static readonly byte AlarmTerm = 3;
        public static readonly byte AlarmChannelConfig = 4;


        /// <summary>
        /// 开启报警（全域报警）
        /// </summary>
        /// <param name="sourceId"></param>
        /// <returns></returns>
        public static byte[] StartAlarmCmd(int sourceId)
        {

            byte[] subCmd = new byte[] { AlarmStart };
            // The source ID goes in the third BuildHPBCP slot, the one other builders fill with a
            // command ID.
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, CommandType.BroadcastPointID, sourceId, CommandType.AlarmControl, subCmd);
        }

        /// <summary>
        /// 停止报警（全域报警）
        /// </summary>
        /// <returns></returns>
        public static byte[] StopAlarmCmd()
        {
            byte[] subCmd = new byte[] { AlarmStop };
            // Sent to the broadcast ID with command ID 0.
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, CommandType.BroadcastPointID, 0, CommandType.AlarmControl, subCmd);
        }

        /// <summary>
        /// 报警（全域报警）
        /// </summary>
        /// <param name="sourceId">来源</param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static byte[] AlarmCmd(int sourceId,byte code)
        {
            // Unlike StartAlarmCmd, the single payload byte is whatever code the caller passes, so
            // AlarmStart or AlarmStop can be sent this way too.
            byte[] subCmd = new byte[] { code };
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, CommandType.BroadcastPointID, sourceId, CommandType.AlarmControl, subCmd);
        }

        /// <summary>
        /// 配置报警通道
        /// </summary>
        /// <param name="targetId"></param>
        /// <param name="channel"></param>
        /// <param name="open"></param>
        /// <returns></returns>
        public static byte[] AlarmChannelControl(int targetId, byte channel,byte open)
        {
            // The three-byte payload is AlarmChannelConfig, then the channel number and the open
            // flag exactly as given.
            byte[] subCmd = new byte[] { AlarmChannelConfig, channel,open };
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, 0, CommandType.AlarmControl, subCmd);
        }


        /// <summary>
        /// 停止报警（客户端）
        /// </summary>
        /// <param name="DestId">目标</param>
        /// <returns></returns>
        public static byte[ ] StopAlarmByClientCmd(int DestId)
        {
            byte[] subCmd = new byte[] { AlarmStop };
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, DestId, 0, CommandType.AlarmControl, subCmd);
        }

        public static bool IsAlarmStart(byte[ ] subCmd)
        {
            // Reads only index 0 of a sub-command payload, not of a whole frame. An empty array
            // throws IndexOutOfRangeException and null throws NullReferenceException.
            return subCmd[0] == AlarmStart;
        }
        public static bool IsAlarmStop(byte[ ] subCmd)
        {
            return subCmd[0] == AlarmStop;
        }
        public static bool IsAlarmTerm(byte[ ] subCmd)
        {
            return subCmd[0] == AlarmTerm;
        }
        public static bool IsAlarmChannel(byte[ ] subCmd)
        {
            return subCmd[0] == AlarmChannelsTerm;
        }
    }
}
