/*
 * Builds AreaGroupControl frames whose first payload byte selects the operation: 0x10 sets the
 * channel count, 0x11 an area name, 0x13 moves a terminal to an area, 0x1F queries areas, and 0x20
 * is a notice. Every method except SpeakSpeedNotice takes its head type from the caller.
 */
using System.Collections.Generic;
using System.Text;

namespace Swan.IPCAS.Command
{
    public class GroupBuilder
    {
        /// <summary>
        /// 设置可广播的分区通道数，默认通道数为1024
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="chennals">1-1024</param>
        /// <returns></returns>
        public static byte[] SetAreaChannelCmd(byte[] headType, int chennals, int commandId, int targetId)
        {
            List<byte> subCmd = new List<byte>();
            subCmd.Add(0x10);
            // The channel count follows 0x10 as Convert2bit bytes; the documented upper bound of
            // 1024 does not fit in one byte.
            subCmd.AddRange(CommandHandler.Convert2bit(chennals));
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.AreaGroupControl, subCmd.ToArray());
        }

        /// <summary>
        /// 设置终端分区名称
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="chennalId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static byte[] SetAreaNameCmd(byte[] headType, int chennalId, string name, int commandId)
        {
            List<byte> subCmd = new List<byte>();
            subCmd.Add(0x11);
            // The channel ID is cast to one byte, so 256 would become 0. The UTF-8 name follows
            // with no length prefix, and the frame always goes to the broadcast ID.
            subCmd.Add((byte)chennalId);
            subCmd.AddRange(Encoding.UTF8.GetBytes(name));
            return CommandHandler.BuildHPBCP(headType, CommandType.BroadcastPointID, commandId, CommandType.AreaGroupControl, subCmd.ToArray());
        }

        /// <summary>
        /// 修改终端分区
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="targetId"></param>
        /// <param name="areaCode"></param>
        /// <returns></returns>
        public static byte[] SetTermAreaCmd(byte[] headType, int targetId, byte areaCode, int commandId)
        {
            // Two bytes: 0x13 and the area code for the addressed terminal.
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.AreaGroupControl, new byte[] { 0x13, areaCode });
        }


        /// <summary>
        /// 查看终端分区
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="commandId"></param>
        /// <param name="targetId"></param>
        /// <returns></returns>
        public static byte[] GetTermAreaCmd(byte[] headType, int commandId, int targetId = CommandType.BroadcastPointID)
        {
            // The query payload is the single byte 0x1F, and the target defaults to the broadcast
            // ID.
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.AreaGroupControl, new byte[] { 0x1F });
        }


        public static byte[] SpeakSpeedNotice(int targetId, int commandId)
        {
            // The head type is fixed to HostToTerm rather than passed in.
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, commandId, CommandType.AreaGroupControl, new byte[] { 0x20 });
        }

    }
}
