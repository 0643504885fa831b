using System;
using System.Net;
using Xunit;

namespace Swan.IPCAS.Command.Tests;

/// <summary>
/// Framing, reading and logging a packet.
/// </summary>
public class FrameTests
{
    [Fact]
    public void BuildHPBCPFramesThePacketWithItsCheckByte()
    {
        byte[] packet = CommandHandler.BuildHPBCP(HeadType.HostToTerm, 300, 7, CommandType.Config, new byte[] { 0xAA, 0xBB });

        Assert.Equal(new byte[] { 0x09, 0x10, 0x55, 0x55, 0x01, 0x2C, 0x00, 0x07, 0xFF, 0x00, 0x02, 0xAA, 0xBB, 0xDF }, packet);
        Assert.True(CommandHandler.EvenOddCheck(packet));
        Assert.True(CommandHandler.IsHPBCP(packet));
    }

    [Fact]
    public void BuildHPBCPRefusesABadHeadOrAddress()
    {
        Assert.Throws<Exception>(() => CommandHandler.BuildHPBCP(new byte[] { 0x55, 0x55, 0x55 }, 300, 0, CommandType.Config, new byte[1]));
        Assert.Throws<Exception>(() => CommandHandler.BuildHPBCP(HeadType.HostToTerm, 65536, 0, CommandType.Config, new byte[1]));
    }

    [Fact]
    public void IsHPBCPRefusesAChangedByteOrAnotherProtocol()
    {
        byte[] changed = CommandHandler.BuildHPBCP(HeadType.HostToTerm, 300, 7, CommandType.Config, new byte[] { 0x01 });
        changed[11] = 0x02;
        Assert.False(CommandHandler.EvenOddCheck(changed));
        Assert.False(CommandHandler.IsHPBCP(changed));

        byte[] hpbacp = CommandHandler.BuildHPBCP(HeadType.HostToTerm, 300, 7, CommandType.Config, new byte[] { 0x01 });
        hpbacp[1] = ProtocolTypes.HPBACP[1];
        hpbacp[^1] ^= (byte)(ProtocolTypes.HPBCP[1] ^ ProtocolTypes.HPBACP[1]);
        Assert.True(CommandHandler.EvenOddCheck(hpbacp));
        Assert.False(CommandHandler.IsHPBCP(hpbacp));
    }

    [Fact]
    public void ReadersGiveBackEachField()
    {
        byte[] packet = CommandHandler.BuildHPBCP(HeadType.TermToHost, 300, 7, CommandType.SpeakControl, new byte[] { 0x21, 0x30, 0x40 });

        Assert.True(HeadType.IsTermToHost(CommandHandler.GetHeadType(packet)));
        Assert.False(HeadType.IsHostToTerm(CommandHandler.GetHeadType(packet)));
        Assert.True(CommandType.IsSpeakControl(CommandHandler.GetCommandType(packet)));
        Assert.False(CommandType.IsConfig(CommandHandler.GetCommandType(packet)));
        Assert.Equal(3, CommandHandler.GetDataLen(packet));
        Assert.Equal(new byte[] { 0x21, 0x30, 0x40 }, CommandHandler.GetData(packet));
        Assert.Equal(new byte[] { 0x01, 0x2C }, CommandHandler.GetTarget(packet));
        Assert.Equal(new byte[] { 0x00, 0x07 }, CommandHandler.GetSources(packet));
        Assert.Equal(300, CommandHandler.Convert2bitBack(CommandHandler.GetTarget(packet)));
        Assert.True(CommandHandler.Comparer(CommandHandler.GetTarget(packet), CommandHandler.Convert2bit(300)));
        Assert.False(CommandHandler.Comparer(CommandHandler.GetTarget(packet), CommandHandler.GetSources(packet)));
        Assert.False(CommandHandler.Comparer(new byte[] { 0x01, 0x2C, 0x00 }, new byte[] { 0x01, 0x2C, 0x00 }));
        Assert.Equal(new byte[] { 0x00, 0x01, 0x11, 0x70 }, CommandHandler.Convert4bit(70000));
        Assert.Equal(70000, CommandHandler.Convert4bitBack(CommandHandler.Convert4bit(70000)));
        Assert.Equal(new[] { "Eq1", "Eq2", "Eq3", "Eq4", "Eq5" }, CommandHandler.EnumList(typeof(ConfigBuilder.EQ)));
        Assert.Equal(ConfigBuilder.EQ.Eq3, CommandHandler.GetEnumData<ConfigBuilder.EQ>("Eq3"));
    }

    [Fact]
    public void AReceiveHandlerLogsThePacketInHex()
    {
        string line = null;
        CommandReciveEvent onRecive = (iPEndPoint, e) => line = MessageToString.PrintByteMessage(e.message, iPEndPoint);

        onRecive(new IPEndPoint(IPAddress.Loopback, 10002), new CommandReciveEventArgs(new byte[] { 0x09, 0x0A, 0xFF }));

        Assert.Contains("127.0.0.1:10002", line);
        Assert.Contains("09, 0A, FF", line);
    }
}
