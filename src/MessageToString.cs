/*
 * Formats a received packet as one log line with the local time, the sender endpoint and the byte
 * list.
 */
using System;
using System.Net;

namespace Swan.IPCAS.Command;

/// <summary>
/// 描述传递的信息
/// </summary>
public class MessageToString
{
    /// <summary>
    /// 打印收到的命令信息
    /// </summary>
    /// <param name="message">命令信息</param>
    /// <returns></returns>
    public static string PrintByteMessage(byte[] message, IPEndPoint iPEndPoint)
    {
        string[] data = new string[message.Length];
        for (int i = 0; i < message.Length; i++)
        {
            // PadLeft keeps single-digit values two characters wide, so 10 prints as 0A.
            data[i] = Convert.ToString(message[i], 16).PadLeft(2, '0').ToUpper();
        }
        return $"{DateTime.Now}收到来自{iPEndPoint}HPBCP协议内容{string.Join(", ", data)}。";
    }
}
