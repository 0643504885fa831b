namespace Swan.IPCAS.Command;

/// <summary>
/// 协议标识。
/// </summary>
public class ProtocolTypes
{
    /// <summary>
    /// HPBCP
    /// </summary>
    public static byte[] HPBCP = new byte[2] { 0x09, 0x10 };
    /// <summary>
    /// HPBACP
    /// </summary>
    public static byte[] HPBACP = new byte[2] { 0x09, 0x00 };
}
