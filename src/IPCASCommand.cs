/*
 * Sends host commands to terminals over UDP. Each synchronous method builds one packet, opens a
 * fresh UdpClient, sends a single datagram to the given address and port, then disposes the client
 * without waiting for a reply. Scan and UpdateSoftwave instead return tasks that are created but
 * not started, so nothing is sent until the caller calls Start.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Swan.IPCAS.Command;

public class IPCASCommand : IIPCASCommand
{
    /// <summary>
    /// Scan sends to this group on port 10002 when no address is given; the port argument is
    /// ignored on that branch.
    /// </summary>
    string multicastIp = "224.1.1.1";

    /// <summary>
    /// 扫描终端设备，未指定地址时使用组播。
    /// </summary>
    public Task Scan(int times, int delay, string ip = null, int port = 0)
    {
        // The client is captured by the task and disposed when its sends end.
        UdpClient udpClient = new UdpClient();
        IPEndPoint iPEndPoint;
        if (ip == null)
        {
            iPEndPoint = new IPEndPoint(IPAddress.Parse(multicastIp), 10002);
        }
        else
        {
            iPEndPoint = new IPEndPoint(IPAddress.Parse(ip), port);
        }
        // Built once and reused for every repeat, addressed to BroadcastPointID (65535).
        byte[] message = ConfigBuilder.EnumCmd(HeadType.HostToTerm, 0, CommandType.BroadcastPointID, 0);
        return new Task(() =>
        {
            // Sends times datagrams and pauses delay milliseconds after each one, the last
            // included; a times value of zero or less sends nothing and only disposes the client.
            while (times > 0)
            {
                udpClient.Send(message, message.Length, iPEndPoint);
                Task.Delay(delay).Wait();
                times--;
            }
            udpClient.Dispose();
        });
    }

    /// <summary>
    /// 读取升级文件并分包发送给终端。
    /// </summary>
    public Task UpdateSoftwave(string @file, string ip, int port)
    {
        return new Task(() =>
        {
            IPEndPoint target = new IPEndPoint(IPAddress.Parse(ip), port);
            // The file is read in 1 MiB chunks, and each chunk is split into packets of at most
            // 1024 data bytes.
            int bufferSize = 1024 * 1024;
            using FileStream stream = File.OpenRead(@file);
            byte[] buffer = new byte[bufferSize];
            // The start packet carries the total file length taken from stream.Length.
            byte[] startPacket = UpdateTermBuilder.Start((int)stream.Length);
            int readCount = stream.Read(buffer, 0, bufferSize);
            List<byte[]> dataPackets = new List<byte[]>();
            // Frame numbers start at 1 and rise by one per data packet across chunks. They are
            // written as two bytes, so only the low 16 bits reach the terminal.
            int frameNo = 1;
            while (readCount > 0)
            {
                int offset = 0;
                // Sized to readCount so UpdateTermData stops at the bytes actually read. For
                // example, a 2500-byte file gives frames 1 and 2 of 1024 bytes, frame 3 of 452
                // bytes, and end frame 4.
                byte[] block = new byte[readCount];
                Array.Copy(buffer, block, readCount);
                while (offset < readCount)
                {
                    byte[] packet = UpdateTermBuilder.UpdateTermData(frameNo, ref offset, block);
                    frameNo++;
                    if (packet.Length != 0) dataPackets.Add(packet);
                }
                readCount = stream.Read(buffer, 0, bufferSize);
            }
            byte[] endPacket = UpdateTermBuilder.End(frameNo);

            using UdpClient client = new UdpClient();
            // Every packet is built before the first send, so a file that fails to open or read
            // sends nothing.
            client.Send(startPacket, startPacket.Length, target);
            // Fixed pauses space out the datagrams, 20 ms after the start packet and 10 ms after
            // each data packet; no acknowledgement is read.
            Task.Delay(20).Wait();
            foreach (byte[] packet in dataPackets)
            {
                client.Send(packet, packet.Length, target);
                Task.Delay(10).Wait();
            }
            client.Send(endPacket, endPacket.Length, target);
        });
    }

    /// <summary>
    /// 停止终端报警
    /// </summary>
    public void StopAlarm(int idAddress, string ip, int port)
    {
        using UdpClient client = new UdpClient();
        byte[] message = AlarmBuilder.StopAlarmCmd();
        IPEndPoint target = new IPEndPoint(IPAddress.Parse(ip), port);
        client.Send(message, message.Length, target);
    }

    /// <summary>
    /// 设置终端音量
    /// </summary>
    public void SetVolume(int idAddress, string ip, int port, int volume, int commandId = 0)
    {
        using UdpClient client = new UdpClient();
        byte[] message = ConfigBuilder.VolConfCmd(HeadType.HostToTerm, volume, commandId, idAddress);
        IPEndPoint target = new IPEndPoint(IPAddress.Parse(ip), port);
        client.Send(message, message.Length, target);
    }

    /// <summary>
    /// 设置终端分区通道
    /// </summary>
    public void SetChannel(int idAddress, string ip, int port, int channel, int commandId = 0)
    {
        using UdpClient client = new UdpClient();
        byte[] message = GroupBuilder.SetAreaChannelCmd(HeadType.HostToTerm, channel, commandId, idAddress);
        IPEndPoint target = new IPEndPoint(IPAddress.Parse(ip), port);
        client.Send(message, message.Length, target);
    }

    /// <summary>
    /// 设置终端对讲目标
    /// </summary>
    public void SetIntercom(int idAddress, string ip, int port, List<ConfigBuilder.TargetInfo> ips, int commandId = 0)
    {
        using UdpClient client = new UdpClient();
        byte[] message = ConfigBuilder.Intercom(HeadType.HostToTerm, idAddress, commandId, ips);
        IPEndPoint target = new IPEndPoint(IPAddress.Parse(ip), port);
        client.Send(message, message.Length, target);
    }

    /// <summary>
    /// 设置终端EQ
    /// </summary>
    public void SetEQ(int idAddress, string ip, int port, ConfigBuilder.EQ eq, int eQValue, int frequency, int bandwidth, int commandId = 0)
    {
        using UdpClient client = new UdpClient();
        byte[] message = ConfigBuilder.EQConfigCmd(HeadType.HostToTerm, eq, eQValue, frequency, bandwidth, commandId, idAddress);
        IPEndPoint target = new IPEndPoint(IPAddress.Parse(ip), port);
        client.Send(message, message.Length, target);
    }

    /// <summary>
    /// 触发终端报警
    /// </summary>
    public void Alarm(int idAddress, string ip, int port, byte alarm)
    {
        byte[] data = new byte[] { alarm };
        // The alarm byte is the entire data section, and the source address is 0.
        byte[] message = CommandHandler.BuildHPBCP(HeadType.HostToTerm, idAddress, 0, CommandType.AlarmControl, data);
        using UdpClient client = new UdpClient();
        IPEndPoint target = new IPEndPoint(IPAddress.Parse(ip), port);
        client.Send(message, message.Length, target);
    }
}
