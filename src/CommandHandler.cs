using System.Collections.Generic;

namespace Swan.IPCAS.Command;

/// <summary>
/// 处理命令报文。
/// </summary>
public static class CommandHandler
{
    /// <summary>
    /// 构建HPBCP协议报文,仅构建完整协议包，不处理HandPackage问题。
    /// </summary>
    /// <param name="headType">起始地址</param>
    /// <param name="DA">终端地址</param>
    /// <param name="SA">源地址</param>
    /// <param name="CommandType">命令类型</param>
    /// <param name="DATA">命令数据</param>
    /// <returns></returns>
    public static byte[] BuildHPBCP(byte[] headType, int DA, int SA, byte CommandType, byte[] DATA)
    {
        List<byte> result = new List<byte>();

        // Addresses must fit in 16 bits, and the head must be exactly two bytes long. Anything
        // else throws before any bytes are written.
        if (!(headType.Length == 2 && DA <= 65535 && DA >= 0 && SA <= 65535 && SA >= 0))
        {
            throw new System.Exception("参数格式错误。");
        }

        result.AddRange(ProtocolTypes.HPBCP);   //协议
        result.AddRange(headType);         //地址类型 2字节
        result.AddRange(Convert2bit(DA));  //目的终端地址 2字节
        result.AddRange(Convert2bit(SA));  //源终端地址 2字节

        result.Add(CommandType);             //命令类型

        // The data length is written as 2 bytes, so a body longer than 65535 bytes gets a length
        // field that wraps around.
        result.AddRange(Convert2bit(DATA.Length));  //数据字节 2字节
        result.AddRange(DATA);     //数据字节

        //验证 1字节
        byte S = 0x00;
        // The check byte is the XOR of every byte before it. This means the XOR of the whole
        // finished packet is 0, which is what EvenOddCheck tests.
        foreach (var item in result)
        {
            S = System.Convert.ToByte(S ^ item);
        }
        result.Add(S);

        return result.ToArray();
    }

    /// <summary>
    /// 奇偶校验
    /// </summary>
    public static bool EvenOddCheck(byte[] message)
    {
        byte s = 0x00;
        foreach (var item in message)
        {
            s = System.Convert.ToByte(s ^ item);
        }
        return s == 0;
    }

    /// <summary>
    /// 判断是否为HPBCP协议
    /// </summary>
    public static bool IsHPBCP(byte[] message)
    {
        // The header is 11 bytes and the check byte adds 1, so an empty-body packet is 12 bytes,
        // the shortest that passes.
        if (message.Length >= 12)
        {
            if (EvenOddCheck(message))
            {
                byte[] P = GetProtocol(message);
                if (P[0] == ProtocolTypes.HPBCP[0] && P[1] == ProtocolTypes.HPBCP[1])
                {
                    return true;
                }
            }
        }
        return false;
    }
    #region 枚举描述

    public static string[] EnumList(System.Type enumType)
    {
        return System.Enum.GetNames(enumType);
    }

    public static TEnum GetEnumData<TEnum>(string enumName)
    {
        return (TEnum)System.Enum.Parse(typeof(TEnum), enumName);
    }
    #endregion
    #region 数据读取

    /// <summary>
    /// 解析协议帧 - 协议类型
    /// </summary>
    /// <returns></returns>
    private static byte[] GetProtocol(byte[] message)
    {
        byte[] result = new byte[2];
        result[0] = message[0];
        result[1] = message[1];
        return result;
    }

    /// <summary>
    /// 解析协议帧 - 起始地址
    /// </summary>
    /// <returns></returns>
    public static byte[] GetHeadType(byte[] message)
    {
        byte[] result = new byte[2];
        result[0] = message[2];
        result[1] = message[3];
        return result;
    }

    /// <summary>
    /// 解析协议帧 - 目标设备ID
    /// </summary>
    /// <returns></returns>
    public static int GetTargetId(byte[] message)
    {
        // The target ID is big-endian. For example, bytes 0x01 0x2C give 300.
        return (message[4] << 8) + message[5];
    }

    /// <summary>
    /// 解析协议帧 - 源设备ID
    /// </summary>
    /// <returns></returns>
    public static int GetSourcesId(byte[] message)
    {
        return (message[6] << 8) + message[7];
    }

    /// <summary>
    /// 解析协议帧 - 命令类型
    /// </summary>
    /// <returns></returns>
    public static byte GetCommandType(byte[] message)
    {
        return message[8];
    }

    /// <summary>
    /// 解析协议帧 - 数据长度
    /// </summary>
    /// <returns></returns>
    public static int GetDataLen(byte[] message)
    {
        return (message[9] << 8) + message[10];
    }


    public static byte[] Convert4bit(int data)
    {
        return new byte[4] { (byte)(data >> 24), (byte)(data >> 16), (byte)(data >> 8), (byte)data };
    }

    public static int Convert4bitBack(byte[] data)
    {
        // The shifts are signed, so a first byte of 0x80 or more gives a negative result.
        return (data[0] << 24) + (data[1] << 16) + (data[2] << 8) + data[3];
    }

    public static byte[] Convert2bit(int data)
    {
        return new byte[2] { (byte)(data >> 8), (byte)data };
    }

    public static int Convert2bitBack(byte[] data)
    {
        return (data[0] << 8) + data[1];
    }

    /// <summary>
    /// 解析协议帧 - 数据
    /// </summary>
    /// <returns></returns>
    public static byte[] GetData(byte[] message)
    {
        int len = GetDataLen(message);
        byte[] result = new byte[len];
        // Data starts at offset 11. A length field larger than the bytes actually present throws
        // ArgumentException.
        System.Array.Copy(message, 11, result, 0, len);
        return result;
    }

    /// <summary>
    /// 解析协议帧 - 终端地址
    /// </summary>
    /// <returns></returns>
    public static byte[] GetTarget(byte[] message)
    {
        byte[] result = new byte[2];
        result[0] = message[4];
        result[1] = message[5];
        return result;
    }

    /// <summary>
    /// 解析协议帧 - 源地址
    /// </summary>
    /// <returns></returns>
    public static byte[] GetSources(byte[] message)
    {
        byte[] result = new byte[2];
        result[0] = message[6];
        result[1] = message[7];
        return result;
    }

    /// <summary>
    ///  比较两个2字节数组是否相等。
    /// </summary>
    public static bool Comparer(byte[] byteArray1, byte[] byteArray2)
    {
        if (byteArray1.Length == byteArray2.Length && byteArray1.Length == 2)
        {
            // Compares the arrays as a 16-bit value. The byte order does not affect equality.
            return System.BitConverter.ToInt16(byteArray1) == System.BitConverter.ToInt16(byteArray2);
        }
        return false;
    }

    #endregion
}
