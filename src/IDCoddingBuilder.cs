/*
 * Builds IDCoddingControl frames that assign a new ID, either to every device through the
 * broadcast ID or to one device given by termId. The payload is only the Convert2bit bytes of
 * newId, with no sub-command byte. The Host and Pc variants differ only in head type, and the
 * command ID slot is always 0.
 */
namespace Swan.IPCAS.Command
{
    public class IDCoddingBuilder
    {
        /// <summary>
        /// host对全体的编码广播ID重新编码
        /// </summary>
        /// <param name="newId"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] HostAll(int newId, int commandId)
        {
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, CommandType.BroadcastPointID, 0, CommandType.IDCoddingControl, CommandHandler.Convert2bit(newId));

        }

        /// <summary>
        /// PC对全体的编码广播ID重新编码
        /// </summary>
        /// <param name="newId"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] PcAll(int newId, int commandId)
        {
            // Same payload as HostAll, sent with HeadType.PcToTerm.
            return CommandHandler.BuildHPBCP(HeadType.PcToTerm, CommandType.BroadcastPointID, 0, CommandType.IDCoddingControl, CommandHandler.Convert2bit(newId));
        }

        /// <summary>
        /// host对终端的编码
        /// </summary>
        /// <param name="newId"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] HostToTerm(int termId, int newId, int commandId)
        {
            // termId is the device's current ID, used as the frame target; the new ID travels in
            // the payload.
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, termId, 0, CommandType.IDCoddingControl, CommandHandler.Convert2bit(newId));
        }

        /// <summary>
        /// PC对终端的编码
        /// </summary>
        /// <param name="newId"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] PcToTerm(int termId, int newId, int commandId)
        {
            return CommandHandler.BuildHPBCP(HeadType.PcToTerm, termId, 0, CommandType.IDCoddingControl, CommandHandler.Convert2bit(newId));
        }


    }
}
