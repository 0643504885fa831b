/*
 * Wraps a UdpClient connected to one destination at construction, so Send needs only the bytes;
 * Dispose closes the socket.
 */
using System.Net;
using System.Net.Sockets;


namespace Swan.IPCAS.Command;

/// <summary>
/// 可发送报文的Udp客户端。
/// </summary>
public class UdpSender : System.IDisposable
{
    private UdpClient sender;
    public UdpSender(IPEndPoint iPEndPoint)
    {
        sender = new UdpClient();
        sender.Connect(iPEndPoint);
    }

    public void Send(byte[] message)
    {
        // A null message is ignored and nothing is sent.
        if (message == null) return;
        sender.Send(message, message.Length);
    }

    public void Dispose()
    {
        sender.Close();
        sender.Dispose();
    }
}
