/*
 * Holds the two-byte direction markers that sit in bytes 2 and 3 of an HPBCP packet, right after
 * the protocol marker, and tests a header against each of them. Every marker repeats one byte
 * twice. Each Is method first requires exactly two bytes and then compares both bytes with the
 * matching field, so a longer or shorter array is rejected rather than partly matched.
 * CommandHandler.GetHeadType yields the two-byte array these tests expect.
 */
namespace Swan.IPCAS.Command;

/// <summary>
/// 协议头标识类型。
/// </summary>
public class HeadType
{
    /// <summary>
    /// 主机发送给终端命令
    /// </summary>
    public static readonly byte[] HostToTerm = new byte[2] { 0x55, 0x55 };
    /// <summary>
    /// 终端发送给主机
    /// </summary>
    public static readonly byte[] TermToHost = new byte[2] { 0x66, 0x66 };
    /// <summary>
    /// PC发送给终端
    /// </summary>
    public static readonly byte[] PcToTerm = new byte[2] { 0xAA, 0xAA };
    /// <summary>
    /// 终端发送给PC
    /// </summary>
    public static readonly byte[] TermToPc = new byte[2] { 0xAB, 0xAB };
    /// <summary>
    /// 主机发送给主机
    /// </summary>
    public static readonly byte[] HostToHost = new byte[2] { 0xBB, 0xBB };
    /// <summary>
    /// 主机发送给PC
    /// </summary>
    public static readonly byte[] HostToPc = new byte[2] { 0xBA, 0xBA };
    /// <summary>
    /// PC发送给主机
    /// </summary>
    public static readonly byte[] PcToHost = new byte[2] { 0xBA, 0xBA };
    /// <summary>
    /// 终端发送给终端
    /// 退出多终端灭失配对或搜索
    /// </summary>
    public static readonly byte[] TermToTerm = new byte[2] { 0x11, 0x11 };

    /// <summary>
    /// 判断是否是终端发送的命令
    /// </summary>
    /// <param name="headType">命令操作者</param>
    /// <returns></returns>
    public static bool IsTermToHost(byte[] headType)
    {
        // A length other than two returns false before any indexing, so a one-byte array cannot
        // throw here.
        if (headType.Length == 2)
        {
            if (TermToHost[0] == headType[0] && TermToHost[1] == headType[1])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 判断是否是终端发送的命令
    /// </summary>
    /// <param name="headType">命令操作者</param>
    /// <returns></returns>
    public static bool IsTermToPc(byte[] headType)
    {
        // Compares against 0xAB, 0xAB, which differs from PcToTerm (0xAA, 0xAA) only in the low
        // bit of each byte.
        if (headType.Length == 2)
        {
            if (headType[0] == TermToPc[0] && headType[1] == TermToPc[1])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 判断是否是主机发送给pc的命令
    /// </summary>
    public static bool IsHostToPc(byte[] headType)
    {
        // HostToPc and PcToHost both hold 0xBA, 0xBA, so this test and IsPcToHost give the same
        // answer for any header.
        if (headType.Length == 2)
        {
            if (headType[0] == HostToPc[0] && headType[1] == HostToPc[1])
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 判断是否是pc发送给主机的命令
    /// </summary>
    public static bool IsPcToHost(byte[] headType)
    {
        // Returns true exactly when IsHostToPc does, because the two markers are equal; host-to-PC
        // and PC-to-host cannot be told apart from the header alone.
        if (headType.Length == 2)
        {
            if (headType[0] == PcToHost[0] && headType[1] == PcToHost[1])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 判断是否是主机发送给终端的命令
    /// </summary>
    public static bool IsHostToTerm(byte[] headType)
    {
        if (headType.Length == 2)
        {
            // IPCASCommand's volume, channel, intercom, EQ, scan and alarm sends all put this
            // marker on their packets.
            if (headType[0] == HostToTerm[0] && headType[1] == HostToTerm[1])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 判断是否是PC发送给终端的命令
    /// </summary>
    public static bool IsPcToTerm(byte[] headType)
    {
        if (headType.Length == 2)
        {
            if (headType[0] == PcToTerm[0] && headType[1] == PcToTerm[1])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 判断是否是主机发出的作用于主机的命令
    /// </summary>
    /// <param name="headType"></param>
    /// <returns></returns>
    public static bool IsHostToHost(byte[] headType)
    {
        if (headType.Length == 2)
        {
            if (headType[0] == HostToHost[0] && headType[1] == HostToHost[1])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 判断是否是终端发出的作用于终端的命令
    /// </summary>
    /// <param name="headType"></param>
    /// <returns></returns>
    public static bool IsTermToTerm(byte[] headType)
    {
        if (headType.Length == 2)
        {
            if (headType[0] == TermToTerm[0] && headType[1] == TermToTerm[1])
            {
                return true;
            }
        }
        return false;
    }
}
