/*
 * Builds a one-byte status reply to device DA under CommandType.responseControl, with 0 in the
 * command ID slot.
 */
namespace Swan.IPCAS.Command
{
    public class ResponseBuilder
    {
        /// <summary>
        /// 点对点状态回发
        /// </summary>
        /// <param name="DA"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] Response(byte[] headtype,int DA,byte data,int commandId)
        {
            return CommandHandler.BuildHPBCP(headtype,DA,0, CommandType.responseControl ,new byte[] { data });
        }
    }
}
