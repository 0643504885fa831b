using System;
using System.Collections.Generic;
using Xunit;
using static Swan.IPCAS.Command.Tests.Packets;

namespace Swan.IPCAS.Command.Tests;

/// <summary>
/// The packet builders and readers.
/// </summary>
public class BuilderTests
{
    static readonly byte[] H = HeadType.HostToTerm;
    const int B = 65535; // every terminal

    public static TheoryData<string, byte[], byte[], int, int, byte, byte[]> BuiltPackets => new()
    {
        { "AlarmBuilder.StartAlarmCmd", AlarmBuilder.StartAlarmCmd(7), H, B, 7, CommandType.AlarmControl, new byte[] { 0x01 } },
        { "AlarmBuilder.StopAlarmCmd", AlarmBuilder.StopAlarmCmd(), H, B, 0, CommandType.AlarmControl, new byte[] { 0x00 } },
        { "AlarmBuilder.AlarmCmd", AlarmBuilder.AlarmCmd(7, 0x03), H, B, 7, CommandType.AlarmControl, new byte[] { 0x03 } },
        { "AlarmBuilder.AlarmChannelControl", AlarmBuilder.AlarmChannelControl(300, 2, 1), H, 300, 0, CommandType.AlarmControl, new byte[] { 0x04, 0x02, 0x01 } },
        { "AlarmBuilder.StopAlarmByClientCmd", AlarmBuilder.StopAlarmByClientCmd(300), H, 300, 0, CommandType.AlarmControl, new byte[] { 0x00 } },

        { "GroupBuilder.SetAreaNameCmd", GroupBuilder.SetAreaNameCmd(H, 2, "AB", 7), H, B, 7, CommandType.AreaGroupControl, new byte[] { 0x11, 0x02, 0x41, 0x42 } },
        { "GroupBuilder.SetTermAreaCmd", GroupBuilder.SetTermAreaCmd(H, 300, 5, 7), H, 300, 7, CommandType.AreaGroupControl, new byte[] { 0x13, 0x05 } },
        { "GroupBuilder.GetTermAreaCmd broadcast", GroupBuilder.GetTermAreaCmd(H, 7), H, B, 7, CommandType.AreaGroupControl, new byte[] { 0x1F } },
        { "GroupBuilder.SpeakSpeedNotice", GroupBuilder.SpeakSpeedNotice(300, 7), H, 300, 7, CommandType.AreaGroupControl, new byte[] { 0x20 } },

        { "ConfigBuilder.CheckCmd", ConfigBuilder.CheckCmd(H, 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0x00 } },
        { "ConfigBuilder.CheckResponseCmd", ConfigBuilder.CheckResponseCmd(H, 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0xFF } },
        { "ConfigBuilder.EnumCmd with port", ConfigBuilder.EnumCmd(H, 7, 300, 10002), H, 300, 7, CommandType.Config, new byte[] { 0x01, 0x27, 0x12 } },
        { "ConfigBuilder.EnumCmd without port", ConfigBuilder.EnumCmd(H, 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0x01 } },
        { "ConfigBuilder.EnumCmdResponse", ConfigBuilder.EnumCmdResponse(H, new byte[] { 0x03, 0x01 }, 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0x03, 0x01 } },
        { "ConfigBuilder.LanguageConfCmd", ConfigBuilder.LanguageConfCmd(H, ConfigBuilder.Language.English, 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0x10, 0x10 } },
        { "ConfigBuilder.MicSensitivity", ConfigBuilder.MicSensitivity(H, 40, 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0x20, 0x28 } },
        { "ConfigBuilder.AGEOrMUTEConfig", ConfigBuilder.AGEOrMUTEConfig(H, 1, 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0x50, 0x01 } },
        { "ConfigBuilder.CameraConfCmd", ConfigBuilder.CameraConfCmd(H, 5, 0x61, 300, 7), H, 300, 0, CommandType.Config, new byte[] { 0x61, 0x05 } },
        { "ConfigBuilder.PasswordConfCmd 123456", ConfigBuilder.PasswordConfCmd(H, 123456, 300, 7), H, 300, 0, CommandType.Config, new byte[] { 0x80, 0x01, 0xE2, 0x40 } },
        { "ConfigBuilder.DateCofigCmd selector byte", ConfigBuilder.DateCofigCmd(H, 0x91, 12, 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0x91, 0x0C } },
        { "ConfigBuilder.DateCofigCmd YEAR 2024", ConfigBuilder.DateCofigCmd(H, ConfigBuilder.DateCmdType.YEAR, 2024, 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0x90, 0x07, 0xE8 } },
        { "ConfigBuilder.DateCofigCmd DAY", ConfigBuilder.DateCofigCmd(H, ConfigBuilder.DateCmdType.DAY, 14, 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0x92, 0x0E } },
        { "ConfigBuilder.DateCofigCmd DateTime 2024", ConfigBuilder.DateCofigCmd(H, new DateTime(2024, 12, 14, 9, 30, 15), 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0x90, 0x07, 0xE8, 0x0C, 0x0E, 0x09, 0x1E, 0x0F } },
        { "ConfigBuilder.AudioParametersConfCmd", ConfigBuilder.AudioParametersConfCmd(H, BitsPerSample._16bit, SampleRate._48KHZ, AudioMode.I2S, 7, 300), H, 300, 7, CommandType.Config, new byte[] { 0xA0, 0x02, 0x10, 0x02 } },
        { "ConfigBuilder.TermRoleConfCmd", ConfigBuilder.TermRoleConfCmd(H, ConfigBuilder.TermRole.AlarmTerm, 300, 7), H, 300, 7, CommandType.Config, new byte[] { 0xAA, 0x50 } },
        { "ConfigBuilder.TermVersionCmd", ConfigBuilder.TermVersionCmd(H, 300, 7), H, 300, 7, CommandType.Config, new byte[] { 0xFF } },
        { "ConfigBuilder.PowerOnCmd", ConfigBuilder.PowerOnCmd(300, 7), H, 300, 7, CommandType.Config, new byte[] { 0xB0, 0x01 } },
        { "ConfigBuilder.PowerOffCmd", ConfigBuilder.PowerOffCmd(300, 7), H, 300, 7, CommandType.Config, new byte[] { 0xB0, 0x00 } },
        { "ConfigBuilder.GetTermName", ConfigBuilder.GetTermName(H, 300, 7), H, 300, 7, CommandType.Config, new byte[] { 0xD0 } },
        { "ConfigBuilder.SetTermName", ConfigBuilder.SetTermName(H, 300, 7, "AB"), H, 300, 7, CommandType.Config, new byte[] { 0xD1, 0x41, 0x42 } },
        { "ConfigBuilder.SetImageStart", ConfigBuilder.SetImageStart(H, 300, 7, 320, 240), H, 300, 7, CommandType.Config, new byte[] { 0xE0, 0x01, 0x40, 0x00, 0xF0 } },
        { "ConfigBuilder.SetImageData", ConfigBuilder.SetImageData(H, 300, 7, 2, new byte[] { 0xAA, 0xBB }), H, 300, 7, CommandType.Config, new byte[] { 0xE1, 0x00, 0x02, 0x00, 0x02, 0xAA, 0xBB } },
        { "ConfigBuilder.SetImageEnd", ConfigBuilder.SetImageEnd(H, 300, 7), H, 300, 7, CommandType.Config, new byte[] { 0xE2 } },

        { "DetectionBuilder.DetectionStartCmd", DetectionBuilder.DetectionStartCmd(H, 7, 300), H, 300, 7, CommandType.DetectionControl, new byte[] { 0x01 } },
        { "DetectionBuilder.DetectionEndCmd", DetectionBuilder.DetectionEndCmd(H, 7, 300), H, 300, 7, CommandType.DetectionControl, new byte[] { 0x00 } },
        { "DetectionBuilder.DetectionStartCmd broadcast", DetectionBuilder.DetectionStartCmd(H, 7), H, B, 0, CommandType.DetectionControl, new byte[] { 0x01, 0x00 } },
        { "DetectionBuilder.DetectionEndCmd broadcast", DetectionBuilder.DetectionEndCmd(H, 7), H, B, 0, CommandType.DetectionControl, new byte[] { 0x01, 0xFF } },
        { "DetectionBuilder.DetectionCheckCmd", DetectionBuilder.DetectionCheckCmd(H, 300, 7), H, 300, 0, CommandType.DetectionControl, new byte[] { 0x80, 0x00 } },
        { "DetectionBuilder.DetectionResult", DetectionBuilder.DetectionResult(H, 300, 1000, 7), H, B, 0, CommandType.DetectionControl, new byte[] { 0x90, 0x01, 0x2C, 0x03, 0xE8 } },

        { "CameraBuilder.CameraControlCmd", CameraBuilder.CameraControlCmd(1, 2, 3, 4, 5, 7), HeadType.PcToHost, 0, 0, CommandType.CameraControl, new byte[] { 1, 2, 3, 4, 5 } },

        { "HeartbeatPacketBuilder.HeartbeatPacket", HeartbeatPacketBuilder.HeartbeatPacket(HeadType.TermToHost, 300, 7, new byte[] { 0x01 }), HeadType.TermToHost, 300, 7, CommandType.HeartbeatPacketControl, new byte[] { 0x01 } },
        { "HeartbeatPacketBuilder.ServerHeartbeat", HeartbeatPacketBuilder.ServerHeartbeat(0x02), H, B, 0, CommandType.HeartbeatPacketControl, new byte[] { 0x02 } },

        { "IDCoddingBuilder.HostAll", IDCoddingBuilder.HostAll(300, 7), H, B, 0, CommandType.IDCoddingControl, new byte[] { 0x01, 0x2C } },
        { "IDCoddingBuilder.PcAll", IDCoddingBuilder.PcAll(300, 7), HeadType.PcToTerm, B, 0, CommandType.IDCoddingControl, new byte[] { 0x01, 0x2C } },
        { "IDCoddingBuilder.HostToTerm", IDCoddingBuilder.HostToTerm(300, 301, 7), H, 300, 0, CommandType.IDCoddingControl, new byte[] { 0x01, 0x2D } },
        { "IDCoddingBuilder.PcToTerm", IDCoddingBuilder.PcToTerm(300, 301, 7), HeadType.PcToTerm, 300, 0, CommandType.IDCoddingControl, new byte[] { 0x01, 0x2D } },

        { "OnDemandBuilder.Start", OnDemandBuilder.Start(0x05, 300, 3), H, 300, 0, CommandType.OnDemand, new byte[] { 0x05, 0x00, 0x00, 0x00, 0x03 } },
        { "OnDemandBuilder.FildStart", OnDemandBuilder.FildStart(0x05, 300, 70000), H, 300, 0, CommandType.OnDemand, new byte[] { 0x05, 0x00, 0x00, 0x00, 0x01, 0x11, 0x70 } },
        { "OnDemandBuilder.FileFrame", OnDemandBuilder.FileFrame(0x06, 300, 2, new byte[] { 0xAA }), H, 300, 0, CommandType.OnDemand, new byte[] { 0x06, 0x00, 0x02, 0xAA } },
        { "OnDemandBuilder.End", OnDemandBuilder.End(0x05, 300, 4), H, 300, 0, CommandType.OnDemand, new byte[] { 0x05, 0x00, 0x04 } },
        { "OnDemandBuilder.CreateMessage of SendName", OnDemandBuilder.CreateMessage(300, OnDemandBuilder.SendName(300, "AB")), H, 300, 0, CommandType.OnDemand, new byte[] { 0xAC, 0x00, 0x02, 0x41, 0x42 } },
        { "OnDemandBuilder.DeleteDbCommand", OnDemandBuilder.DeleteDbCommand(), HeadType.PcToTerm, B, 0, CommandType.OnDemand, new byte[] { 0xD1 } },

        { "OnlineStatusBuilder.GiveControl", OnlineStatusBuilder.GiveControl(), HeadType.PcToHost, 0, 0, CommandType.OnlineStatusControl, new byte[] { 0x00 } },
        { "OnlineStatusBuilder.GiveControlResponse", OnlineStatusBuilder.GiveControlResponse(), HeadType.HostToPc, 0, 0, CommandType.OnlineStatusControl, new byte[] { 0xFF } },
        { "OnlineStatusBuilder.HostOffline", OnlineStatusBuilder.HostOffline(), H, B, 0, CommandType.OnlineStatusControl, new byte[] { 0x00 } },
        { "OnlineStatusBuilder.HostOnline", OnlineStatusBuilder.HostOnline(), H, B, 0, CommandType.OnlineStatusControl, new byte[] { 0xFF } },

        { "PlayControlBuilder.Start defaults", PlayControlBuilder.Start(), H, B, 65535, CommandType.PlayControl, new byte[] { 0x00, 0x00, 0x00 } },
        { "PlayControlBuilder.PlayMp3", PlayControlBuilder.PlayMp3(300, 7, 0x0102), H, 300, 7, CommandType.PlayControl, new byte[] { 0x01, 0x01, 0x02 } },
        { "PlayControlBuilder.PlayPCM", PlayControlBuilder.PlayPCM(300, 7, 0x0102), H, 300, 7, CommandType.PlayControl, new byte[] { 0x02, 0x01, 0x02 } },
        { "PlayControlBuilder.Pause", PlayControlBuilder.Pause(300, 7, 0x0102), H, 300, 7, CommandType.PlayControl, new byte[] { 0x04, 0x01, 0x02 } },
        { "PlayControlBuilder.Resume", PlayControlBuilder.Resume(300, 7, 0x0102), H, 300, 7, CommandType.PlayControl, new byte[] { 0x05, 0x01, 0x02 } },
        { "PlayControlBuilder.Stop", PlayControlBuilder.Stop(300, 7, 0x0102), H, 300, 7, CommandType.PlayControl, new byte[] { 0x06, 0x01, 0x02 } },
        { "PlayControlBuilder.TermMemoryConfCmd", PlayControlBuilder.TermMemoryConfCmd(512, 7, 300), H, 300, 7, CommandType.PlayControl, new byte[] { 0x03, 0x02, 0x00 } },

        { "ResponseBuilder.Response", ResponseBuilder.Response(HeadType.TermToHost, 300, 0x01, 7), HeadType.TermToHost, 300, 0, CommandType.responseControl, new byte[] { 0x01 } },

        { "SpeakControlBuilder.HostControlSpeak", SpeakControlBuilder.HostControlSpeak(1, 7), H, B, 0, CommandType.SpeakControl, new byte[] { 0x00, 0x01 } },
        { "SpeakControlBuilder.AllowSpeakByHostCmd", SpeakControlBuilder.AllowSpeakByHostCmd(300, 1, 7), H, 300, 0, CommandType.SpeakControl, new byte[] { 0x20, 0x01 } },
        { "SpeakControlBuilder.SpeakConfigCmd", SpeakControlBuilder.SpeakConfigCmd(300, SpeakControlBuilder.SpeakCommand.ForbidSpeak, 7), H, 300, 0, CommandType.SpeakControl, new byte[] { 0x21, 0x30 } },
        { "SpeakControlBuilder.PcSetSpeakMode byte", SpeakControlBuilder.PcSetSpeakMode(2, 4, 0xFF, 7), HeadType.PcToHost, 0, 0, CommandType.SpeakControl, new byte[] { 0x02, 0x04, 0xFF } },
        { "SpeakControlBuilder.PcSetSpeakMode SpeakMode", SpeakControlBuilder.PcSetSpeakMode(SpeakControlBuilder.SpeakMode.FIFO, 4, 0xFF, 7), HeadType.PcToHost, 0, 0, CommandType.SpeakControl, new byte[] { 0x04, 0x04, 0xFF } },
        { "SpeakControlBuilder.PcControlSpeak", SpeakControlBuilder.PcControlSpeak(1, 7), HeadType.PcToHost, 0, 0, CommandType.SpeakControl, new byte[] { 0x00, 0x01 } },
        { "SpeakControlBuilder.PcControlTerm", SpeakControlBuilder.PcControlTerm(3, 300, 7), HeadType.PcToHost, 0, 0, CommandType.SpeakControl, new byte[] { 0x03, 0x01, 0x2C } },
        { "SpeakControlBuilder.SendTermSpeakStatuToPc", SpeakControlBuilder.SendTermSpeakStatuToPc(1, new byte[] { 0x01, 0x2C }, 7), HeadType.PcToHost, 0, 0, CommandType.SpeakControl, new byte[] { 0x01, 0x01, 0x2C } },
        { "SpeakControlBuilder.SpeakStatuRecvResponse", new SpeakControlBuilder().SpeakStatuRecvResponse(), HeadType.PcToHost, 0, 0, CommandType.SpeakControl, new byte[] { 0x00 } },
        { "SpeakControlBuilder.PcGetTermStatus", SpeakControlBuilder.PcGetTermStatus(new byte[] { 0x01, 0x2C }, 7), HeadType.PcToHost, 0, 0, CommandType.SpeakControl, new byte[] { 0x80, 0x01, 0x2C } },
        { "SpeakControlBuilder.CloseSpeak", SpeakControlBuilder.CloseSpeak(), H, 0, 0, CommandType.SpeakControl, new byte[] { 0x41, 0xFF } },
        { "SpeakControlBuilder.HostGetTermStatus", SpeakControlBuilder.HostGetTermStatus(300, 7), H, 300, 0, CommandType.SpeakControl, new byte[] { 0x80, 0x00 } },
        { "SpeakControlBuilder.HostIssusStatusCount", SpeakControlBuilder.HostIssusStatusCount(4, 1, 8, 2, 7), H, B, 0, CommandType.SpeakControl, new byte[] { 0x40, 0x04, 0x01, 0x08, 0x02 } },
    };

    [Theory]
    [MemberData(nameof(BuiltPackets))]
    public void BuilderWritesItsPacket(string _, byte[] packet, byte[] head, int target, int source, byte command, byte[] data)
    {
        AssertPacket(packet, head, target, source, command, data);
    }

    [Fact]
    public void AlarmTestsReadTheFirstDataByte()
    {
        byte[] start = CommandHandler.GetData(AlarmBuilder.StartAlarmCmd(7));
        Assert.True(AlarmBuilder.IsAlarmStart(start));
        Assert.False(AlarmBuilder.IsAlarmStop(start));
        Assert.True(AlarmBuilder.IsAlarmChannel(new byte[] { AlarmBuilder.AlarmChannelsTerm }));
    }

    [Fact]
    public void ConfigHandlerReadsTheNameReplyAndTheCheckReply()
    {
        ConfigHandler handler = new ConfigHandler();
        List<byte> reply = new List<byte> { ConfigType.ReponseTermName, 0x01 };
        reply.AddRange(System.Text.Encoding.UTF8.GetBytes("终端1"));
        string name = "old";

        Assert.True(handler.GetName(CommandHandler.BuildHPBCP(HeadType.TermToHost, 0, 300, CommandType.Config, reply.ToArray()), ref name));
        Assert.Equal("终端1", name);

        name = "old";
        Assert.False(handler.GetName(CommandHandler.BuildHPBCP(HeadType.TermToHost, 0, 300, CommandType.Config, new byte[] { ConfigType.ReponseTermName, 0x00 }), ref name));
        Assert.False(handler.GetName(ConfigBuilder.GetTermName(HeadType.TermToHost, 0, 300), ref name));
        Assert.Equal("old", name);

        Assert.True(handler.CheckResponseHandler(ConfigBuilder.CheckResponseCmd(HeadType.TermToHost, 300, 0)));
        Assert.False(handler.CheckResponseHandler(ConfigBuilder.CheckCmd(HeadType.TermToHost, 300, 0)));
    }

    [Fact]
    public void CreateMessagesFramesStartDataAndEnd()
    {
        List<byte[]> messages = OnDemandBuilder.CreateMessages(new List<byte[]> { new byte[] { 0x06, 0x00, 0x01 }, new byte[] { 0x06, 0x00, 0x02 } }, 0x05, 300);

        Assert.Equal(4, messages.Count);
        AssertPacket(messages[0], H, 300, 0, CommandType.OnDemand, 0x05, 0x00, 0x00, 0x00, 0x02);
        AssertPacket(messages[1], H, 300, 0, CommandType.OnDemand, 0x06, 0x00, 0x01);
        AssertPacket(messages[2], H, 300, 0, CommandType.OnDemand, 0x06, 0x00, 0x02);
        AssertPacket(messages[3], H, 300, 0, CommandType.OnDemand, 0x05, 0x00, 0x03);
    }

    [Fact]
    public void MusicNameEncodesInUtf8OrGb2312()
    {
        Assert.Equal(new byte[] { 0x12, 0x06, 0xE6, 0xAD, 0x8C, 0xE6, 0x9B, 0xB2 }, OnDemandBuilder.MusicName("歌曲", OnDemandBuilder.UTF8));
        Assert.Equal(new byte[] { 0x12, 0x04, 0xB8, 0xE8, 0xC7, 0xFA }, OnDemandBuilder.MusicName("歌曲", OnDemandBuilder.GB2312));
    }

    [Fact]
    public void OnDemandFilterMatchesOnlyItsOwnSubCommand()
    {
        byte[] pause = OnDemandBuilder.CreateMessage(300, new byte[] { OnDemandSubCmd.OnDemandPause });

        Assert.True(OnDemandFilter.IsOnDemandCmd(pause));
        Assert.True(OnDemandFilter.IsOnDemandPause(pause));
        Assert.False(OnDemandFilter.IsOnDemandStop(pause));
        Assert.False(OnDemandFilter.IsOnDemandCmd(ConfigBuilder.CheckCmd(H, 7, 300)));
    }
}
