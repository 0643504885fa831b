/*
 * Classifies incoming on-demand messages by the first byte of the payload that
 * CommandHandler.GetData extracts, comparing it with the OnDemandSubCmd constants. Only
 * IsOnDemandCmd checks that the message is an HPBCP frame of type CommandType.OnDemand. Every
 * other predicate looks only at that one byte, so a message of another command type with a
 * matching first byte also returns true. Each predicate calls GetData anew.
 */
namespace Swan.IPCAS.Command
{
    public class OnDemandFilter
    {
        /// <summary>
        /// Index 0 of the extracted payload is the sub-command; if GetData returns an empty array,
        /// the indexer throws IndexOutOfRangeException.
        /// </summary>
        private static byte GetSubCMD(byte[] requestMessage)
        {
            return CommandHandler.GetData(requestMessage)[0];
        }
        public static bool IsOnDemandPause(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemandPause;
        public static bool IsOnDemandStop(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemandStop;
        public static bool IsOnDemandResume(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemandResume;
        public static bool IsOnDemand(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemand;
        public static bool IsOnDemanSetVolume(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemandVolume;

        public static bool IsGetMusic(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.DownLoadMusic;

        /// <summary>
        /// Two separate sub-command codes distinguish the UTF-8 and GB2312 list requests.
        /// </summary>
        public static bool IsGetMuiscListUTF8(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.GetMusicListUTF8;
        public static bool IsGetMuiscListGB2312(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.GetMusicListGB2312;

        public static bool IsGetGroupAndTermList(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.GetGroupAndTermList;
        public static bool IsGetGroupAndTermListPage(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.GetGroupAndTermListPage;

        public static bool IsGetMenuListPage(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.MenuList;
        public static bool IsGetMusicListPage(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.MusicListPage;
        public static bool IsMusicPlay(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.MusicPlay;
        public static bool IsMusicStop(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.MusicStop;
        public static bool IsMusicPause(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.MusicPause;
        public static bool IsMusicResume(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.MusicResume;
        public static bool IsGetTermName(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.GetTermName;
        /// <summary>
        /// The &amp;&amp; makes GetCommandType run only after IsHPBCP accepts the message, and this
        /// check reads no payload byte at all.
        /// </summary>
        public static bool IsOnDemandCmd(byte[] message) => CommandHandler.IsHPBCP(message) && CommandHandler.GetCommandType(message) == CommandType.OnDemand;
        /// <summary>
        /// Prev, next and each play mode (single, single cycle, cycle, in order, random) match one
        /// OnDemandSubCmd constant, and none of them reads bytes after index 0.
        /// </summary>
        public static bool IsOnDemandPrev(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemandPrev;
        public static bool IsOnDemandNext(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemandNext;
        public static bool IsOnDemandSingle(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemandSingle;
        public static bool IsOnDemandSingleCycle(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemandSingleCycle;
        public static bool IsOnDemandCycle(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemandCycle;
        public static bool IsOnDemandInOrder(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemandInOrder;
        public static bool IsOnDemandRandom(byte[] message) => GetSubCMD(message) == OnDemandSubCmd.OnDemandRandom;


        /// <summary>
        /// Page-list requests are matched the same way, by the first payload byte only; anything
        /// after it is not read here.
        /// </summary>
        public static bool IsGetGroupPageList(byte[] requestMessage) => GetSubCMD(requestMessage) == OnDemandSubCmd.GroupListPage;
        public static bool IsGetTermPageList(byte[] requestMessage) => GetSubCMD(requestMessage) == OnDemandSubCmd.TermListPage;

        public static bool IsSpeakTermPageList(byte[] requestMessage) => GetSubCMD(requestMessage) == OnDemandSubCmd.SpeakTermListPage;
    }
}
