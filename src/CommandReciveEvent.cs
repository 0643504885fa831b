/*
 * Defines the handler signature for a received command: it gets the sender's endpoint and an
 * argument object that holds the raw packet bytes.
 */
using System;
using System.Net;

namespace Swan.IPCAS.Command;

public delegate void CommandReciveEvent(IPEndPoint iPEndPoint, CommandReciveEventArgs e);

/// <summary>
/// 收到命令事件。
/// </summary>
public class CommandReciveEventArgs : EventArgs
{
    /// <summary>
    /// 报文。
    /// </summary>
    public byte[] message { get; set; }

    public CommandReciveEventArgs(byte[] message) : base()
    {
        this.message = message;
    }
}
