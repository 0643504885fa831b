/*
 * Declares an internal class that contains no members at all.
 */
namespace Swan.IPCAS.Command
{
    class OnlineStatus
    {
    }
}
