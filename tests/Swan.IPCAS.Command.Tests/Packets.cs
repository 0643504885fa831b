using Xunit;

namespace Swan.IPCAS.Command.Tests;

/// <summary>
/// Reads a packet back with CommandHandler's readers and checks every field.
/// </summary>
static class Packets
{
    public static void AssertPacket(byte[] packet, byte[] head, int target, int source, byte command, params byte[] data)
    {
        Assert.True(CommandHandler.IsHPBCP(packet));
        Assert.Equal(head, CommandHandler.GetHeadType(packet));
        Assert.Equal(target, CommandHandler.GetTargetId(packet));
        Assert.Equal(source, CommandHandler.GetSourcesId(packet));
        Assert.Equal(command, CommandHandler.GetCommandType(packet));
        Assert.Equal(data, CommandHandler.GetData(packet));
        Assert.Equal(12 + data.Length, packet.Length);
    }
}
