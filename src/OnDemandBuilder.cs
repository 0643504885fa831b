/*
 * Builds on-demand frames and payloads for transfers to terminals. A transfer is a start frame
 * carrying a count, then data frames, then an end frame, and CreateMessages assembles that
 * sequence. FildStart and FileFrame build the file variant, with a Convert4bit count and numbered
 * frames. MusicName and SendName return bare payloads that callers must frame, while
 * DeleteDbCommand frames a one-byte RefreshDb command itself.
 */
using System.Collections.Generic;
using System.Text;

namespace Swan.IPCAS.Command
{
    public class OnDemandBuilder
    {
        /// <summary>
        /// Encoding selectors for MusicName, compared by string value; any other string leaves the
        /// name in UTF-8.
        /// </summary>
        public static string GB2312 = "GB2312";
        public static string UTF8 = "UTF8";

        #region  下载文件相关
        /// <summary>
        /// 开始点播
        /// </summary>
        /// <param name="onDemandSubCmd">OnDemandSubCmd</param>
        /// <param name="TargetId"></param>
        /// <returns></returns>
        public static byte[] Start(byte onDemandSubCmd, int TargetId, int DataCount)
        {
            List<byte> data = new List<byte>();
            data.Add(onDemandSubCmd);
            // Frame number 0 sits where End writes its frame number, and the data count follows
            // it.
            data.AddRange(CommandHandler.Convert2bit(0));
            data.AddRange(CommandHandler.Convert2bit(DataCount));


            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, TargetId, 0, CommandType.OnDemand, data.ToArray());

        }

        public static List<byte[]> CreateMessages(List<byte[]> subMessages, byte onDemandSubCmd, int targetId)
        {
            List<byte[]> datas = new List<byte[]>();
            // For three sub-messages this yields five arrays: a start frame with count 3, three
            // data frames, and an end frame numbered 4.
            var startStatus = Start(onDemandSubCmd, targetId, subMessages.Count);
            datas.Add(startStatus);

            foreach (var subMessage in subMessages)
            {
                // No sub-command byte or frame number is added, so each sub-message is framed
                // exactly as given.
                datas.Add(CreateMessage(targetId, subMessage));
            }
            var endStatus = End(onDemandSubCmd, targetId, subMessages.Count + 1);
            datas.Add(endStatus);
            return datas;
        }


        /// <summary>
        /// Exceptions from BuildHPBCP reach the caller unchanged.
        /// </summary>
        public static byte[] CreateMessage(int targetId, byte[] data)
        {
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, 0, CommandType.OnDemand, data);
        }



        /// <summary>
        /// 开始点播
        /// </summary>
        /// <param name="onDemandSubCmd">OnDemandSubCmd</param>
        /// <param name="TargetId"></param>
        /// <returns></returns>
        public static byte[] FildStart(byte onDemandSubCmd, int TargetId, int DataCount)
        {
            List<byte> data = new List<byte>();
            data.Add(onDemandSubCmd);
            data.AddRange(CommandHandler.Convert2bit(0));
            // Unlike Start, the count is written with Convert4bit rather than Convert2bit.
            data.AddRange(CommandHandler.Convert4bit(DataCount));


            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, TargetId, 0, CommandType.OnDemand, data.ToArray());

        }

        public static byte[] FileFrame(byte onDemandSubCmd, int targetId, int frameNo, byte[] data)
        {
            List<byte> datas = new List<byte>();

            datas.Add(onDemandSubCmd);
            // The frame number follows the sub-command byte, then the chunk bytes with no length
            // field.
            datas.AddRange(CommandHandler.Convert2bit(frameNo));
            datas.AddRange(data);

            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, 0, CommandType.OnDemand, datas.ToArray());
        }

        public static byte[] End(byte onDemandSubCmd, int targetId, int frameNo)
        {
            List<byte> data = new List<byte>();
            data.Add(onDemandSubCmd);
            data.AddRange(CommandHandler.Convert2bit(frameNo));

            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, 0, CommandType.OnDemand, data.ToArray());
        } 
        #endregion

        public static byte[] MusicName(string mediaName,string encoding)
        {
            List<byte> data = new List<byte>();
            data.Add(OnDemandSubCmd.MusicName);
            var head = Encoding.UTF8.GetBytes(mediaName);

            // An exact match on GB2312 switches to the code-page encoding, and the UTF-8 bytes
            // computed above are then replaced.
            if(encoding==GB2312)
            {
                // GB2312 is not built into .NET 7 by default, so the code-page provider is
                // registered first.
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                Encoding gb2 = Encoding.GetEncoding(GB2312);
                head = gb2.GetBytes(mediaName);
            }

            // The length is cast to one byte, so a name over 255 encoded bytes has its length wrap
            // while all of its bytes are still appended.
            data.Add((byte)head.Length);

            data.AddRange(head);
            return data.ToArray();
        }


        /// <summary>
        /// 9A
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static byte[] SendName(int targetId,string name)
        {
            // Unlike MusicName, the length here takes two Convert2bit bytes and the text is always
            // UTF-8. The result is a payload, not a framed message.
            List<byte> data = new List<byte>();
            var nameBytes= Encoding.UTF8.GetBytes(name);
            var nameLength=CommandHandler.Convert2bit(nameBytes.Length);
            data.Add(OnDemandSubCmd.GetTermName);
            data.AddRange(nameLength);
            data.AddRange(nameBytes);

            return data.ToArray();
        }

        /// <summary>
        /// 点播数据库删除命令
        /// </summary>
        /// <returns></returns>
        public static byte[] DeleteDbCommand()
        {
            List<byte> data = new List<byte>();
            data.Add(OnDemandSubCmd.RefreshDb);
            // Sent with HeadType.PcToTerm to the broadcast ID, unlike the HostToTerm transfer
            // frames above.
            return CommandHandler.BuildHPBCP(HeadType.PcToTerm, CommandType.BroadcastPointID, 0, CommandType.OnDemand, data.ToArray());
        }

    }
}
