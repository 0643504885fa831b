/*
 * Reads fields out of configuration replies using the frame readers from CommandHandler. Each
 * reader takes the data section through GetData, whose first byte is the sub-command, and then
 * reads later bytes at fixed offsets. GetName checks both command type and sub-command before
 * decoding, while the other readers index the data without checking the command type.
 */
using System;
using System.Text;
using static Swan.IPCAS.Command.CommandHandler;

namespace Swan.IPCAS.Command;

/// <summary>
/// 处理配置消息协议包
/// </summary>
public class ConfigHandler
{
    private bool IsConfigCmd(byte[] message)
    {
        return CommandType.IsConfig(GetCommandType(message));
    }

    private byte GetSubCMD(byte[] message)
    {
        return GetData(message)[0];
    }

    private bool ReponseTermName(byte[] message)
    {
        return IsConfigCmd(message) && GetSubCMD(message) == ConfigType.ReponseTermName;
    }

    /// <summary>
    /// 返回终端名字
    /// </summary>
    public bool GetName(byte[] message, ref string name)
    {
        // Fails unless this is a configuration packet with the name-reply sub-command; name is
        // then left unchanged.
        if (!ReponseTermName(message))
        {
            return false;
        }
        byte status = GetData(message)[1];
        if (status == 0)
        {
            return false;
        }
        else if (status == 0x01)
        {
            // The data length counts the sub-command and status bytes, so the name is the
            // remaining len - 2 bytes, decoded as UTF-8.
            int len = GetDataLen(message);
            byte[] nameData = new byte[len - 2];
            Array.Copy(GetData(message), 2, nameData, 0, len - 2);
            name = Encoding.UTF8.GetString(nameData);
            return true;
        }
        else return false;
    }

    /// <summary>
    /// 终端校验返回数据类型
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    public bool CheckResponseHandler(byte[] message)
    {
        return GetSubCMD(message) == ConfigType.CheckResponse;
    }

    private byte GetRote(byte[] message)
    {
        byte[] data = GetData(message);
        return data[1];
    }

    private byte GetFun(byte[] message)
    {
        byte[] data = GetData(message);
        return data[2];
    }

    private byte GetVolume(byte[] message)
    {
        byte[] data = GetData(message);
        return data[3];
    }

    private string GetSNCodeBase64String(byte[] message)
    {
        byte[] data = GetData(message);
        // Needs exactly 16 data bytes; bytes 4 to 15 hold the 12-byte code, which is returned as
        // Base64.
        if (data.Length != 16)
        {
            throw new Exception("数据长度不足");
        }
        byte[] sn = new byte[12];
        Array.Copy(data, 4, sn, 0, sn.Length);
        return Convert.ToBase64String(sn);
    }

    private bool GetDeviceType(byte[] message, ref string version, ref int device, ref int function)
    {
        byte[] data = GetData(message);
        // Expects exactly 8 data bytes. The version comes from bytes 1 to 4, the device from
        // big-endian bytes 5 and 6 (0x01, 0x02 gives 258), and the function from byte 7.
        if (data.Length != 8)
        {
            return false;
        }
        version = $"v{data[1]}.{data[2]}.{data[3]}.{data[4]}";
        device = data[5] * 256 + data[6];
        function = data[7];
        return true;
    }
}
