// The UdpClient bound on 127.0.0.1 below stands in for a terminal, a device this machine lacks:
// it prints each packet that arrives.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Swan.IPCAS.Command.Example;

/// <summary>
/// 示例：向本机的模拟终端发送终端命令，并打印收到的报文。
/// </summary>
public class Program
{
    public static async Task Main(string[] args)
    {
        int port = int.Parse(args[0]);
        string ip = "127.0.0.1";

        using UdpClient terminal = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        terminal.Client.ReceiveTimeout = 1000;
        CommandReciveEvent onRecive = (iPEndPoint, e) => Console.WriteLine(MessageToString.PrintByteMessage(e.message, iPEndPoint));
        Task printer = Task.Run(() =>
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] message = terminal.Receive(ref from);
                    onRecive(from, new CommandReciveEventArgs(message));
                }
            }
            catch (SocketException)
            {
                // Nothing arrived for a second: every packet is printed.
            }
        });

        IIPCASCommand command = IIPCASCommand.Instence();
        Task scan = command.Scan(1, 0, ip, port);
        scan.Start();
        await scan;
        command.SetVolume(1, ip, port, 100);
        command.SetChannel(1, ip, port, 1024);
        command.SetEQ(1, ip, port, ConfigBuilder.EQ.Eq1, 10, 20, 30);
        command.SetIntercom(1, ip, port, new List<ConfigBuilder.TargetInfo>
        {
            new ConfigBuilder.TargetInfo { Id = 2, isterm = true, IPEndPoint = new IPEndPoint(IPAddress.Loopback, port) }
        });
        command.Alarm(1, ip, port, AlarmBuilder.AlarmTerm);
        command.StopAlarm(1, ip, port);
        if (args.Length > 1)
        {
            Task update = command.UpdateSoftwave(args[1], ip, port);
            update.Start();
            await update;
        }
        await printer;
    }
}
