using System.Collections.Generic;

namespace Swan.IPCAS.Command;

/// <summary>
/// 程序升级命令构建器
/// UpdateTermBuilder.Start();
/// UpdateTermBuilder.UpdateTermData();
/// UpdateTermBuilder.End();
/// </summary>
public class UpdateTermBuilder
{
    /// <summary>
    /// Every update packet begins with these two bytes. Start, UpdateTermData and End all share
    /// this array, so changing it changes all three packets.
    /// </summary>
    static byte[] Head = { 0xFC, 0x00 };

    /// <summary>
    /// 升级起始包
    /// </summary>
    /// <param name="len">文件长度</param>
    /// <param name="Version">软件版本</param>
    /// <returns></returns>
    public static byte[] Start(int len, int Version = 0)
    {
        List<byte> data = new List<byte>();
        data.AddRange(Head);
        // These four fixed bytes sit between the head and the length fields. The start packet is
        // therefore 2+4+4+4 = 14 bytes long.
        data.AddRange(new byte[4] { 0x00, 0x08, 0x00, 0x00 });
        data.AddRange(Convert4bit(len));
        data.AddRange(Convert4bit(Version));
        return data.ToArray();
    }

    /// <summary>
    /// 升级数据包
    /// </summary>
    /// <param name="frameNo">升级包序号</param>
    /// <param name="data">数据，自动读取1024字节</param>
    /// <param name="offset">偏移量</param>
    /// <param name="messageDataCount">读取字节，最大不得超过1024，如果数据总长度不足1024，根据实际情况截取，</param>
    /// <returns></returns>
    public static byte[] UpdateTermData(int frameNo, ref int offset, byte[] data, int messageDataCount = 1024)
    {
        if (data == null || offset >= data.Length)
        {
            messageDataCount = 0;
        }
        // When data is null, this line reads data.Length and throws. When offset is at or past
        // the end, the count is already 0 here.
        if (offset + messageDataCount > data.Length)
        {
            // The last packet is cut down to the bytes that remain. For example, 2500 bytes
            // give packets of 1024, 1024 and 452.
            messageDataCount = data.Length - offset;
        }
        byte[] message = new byte[6 + messageDataCount];
        Head.CopyTo(message, 0);
        // The length field holds the payload size only, not the 6-byte header.
        Convert2bit(messageDataCount).CopyTo(message, 2);
        Convert2bit(frameNo).CopyTo(message, 4);
        System.Array.Copy(data, offset, message, 6, messageDataCount);
        // The caller's offset advances by the bytes consumed, so repeated calls walk through
        // the buffer.
        offset += messageDataCount;
        return message;
    }

    /// <summary>
    /// 升级结束包
    /// </summary>
    /// <param name="frameNo">升级包序号</param>
    /// <returns></returns>
    public static byte[] End(int frameNo)
    {
        byte[] message = new byte[6];
        Head.CopyTo(message, 0);
        // A zero payload length marks this packet as the end packet.
        Convert2bit(0).CopyTo(message, 2);
        Convert2bit(frameNo).CopyTo(message, 4);
        return message;
    }

    private static byte[] Convert4bit(int len)
    {
        // Big-endian order. For example, 0x00012345 is written as 00 01 23 45.
        return new byte[4] { (byte)(len >> 24), (byte)(len >> 16), (byte)(len >> 8), (byte)len };
    }

    private static byte[] Convert2bit(int len)
    {
        // Only the low 16 bits are kept, so values above 65535 wrap around.
        return new byte[2] { (byte)(len >> 8), (byte)len };
    }
}
