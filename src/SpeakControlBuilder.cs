using System.Collections.Generic;

namespace Swan.IPCAS.Command;

/// <summary>
/// 发言控制命令构建器。
/// </summary>
public class SpeakControlBuilder
{
    /// <summary>
    /// 主机控制发言命令
    /// </summary>
    /// <param name="start">0-关闭，1-打开</param>
    /// <returns></returns>
    public static byte[] HostControlSpeak(byte start, int commandId)
    {
        // Broadcasts to every terminal: destination 65535 is the all-ones 16-bit address, the
        // largest value BuildHPBCP accepts. The first data byte 0 is the sub-command and start is
        // the on/off flag. commandId is not placed in the packet.
        return CommandHandler.BuildHPBCP(HeadType.HostToTerm, CommandType.BroadcastPointID, 0, CommandType.SpeakControl, new byte[] { 0, start });
    }

    /// <summary>
    /// 授权终端发言命令
    /// </summary>
    /// <param name="targetId">用户ID</param>
    /// <param name="channel">通道，0-通道A，1-通道B</param>
    /// <returns></returns>
    public static byte[] AllowSpeakByHostCmd(int targetId, byte channel, int commandId)
    {
        // Sub-command 32 grants targetId the floor on the given channel. Only destinations from 0
        // to 65535 pass the range check in BuildHPBCP.
        return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, 0, CommandType.SpeakControl, new byte[] { 32, channel });
    }

    /// <summary>
    /// 发言配置命令
    /// </summary>
    /// <param name="targetId">目标ID</param>
    /// <param name="speakCommand">发言类型</param>
    /// <returns></returns>
    public static byte[] SpeakConfigCmd(int targetId, SpeakCommand speakCommand, int commandId)
    {
        // Sub-command 33 carries the SpeakCommand value as a single byte, so only enum values that
        // fit in a byte reach the terminal unchanged.
        return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, 0, CommandType.SpeakControl, new byte[] { 33, (byte)speakCommand });
    }

    /// <summary>
    /// PC设置发言模式
    /// </summary>
    /// <param name="mode">1-自由发言，2-对点发言，3-限制发言，4-先进先出发言，5-申请发言</param>
    /// <param name="MaxSpeak">最大发言数量</param>
    /// <param name="MaxQueue">0xFF或最大申请队列数量</param>
    /// <returns></returns>
    public static byte[] PcSetSpeakMode(byte mode, byte MaxSpeak, byte MaxQueue, int commandId)
    {
        // The three-byte body has no sub-command byte, so the receiver can tell this packet apart
        // from the two-byte sub-command packets only by its length.
        byte[] data = new byte[] { mode, MaxSpeak, MaxQueue };
        return CommandHandler.BuildHPBCP(HeadType.PcToHost, 0, 0, CommandType.SpeakControl, data);
    }

    /// <summary>
    /// PC设置发言模式
    /// </summary>
    /// <param name="mode">1-自由发言，2-对点发言，3-限制发言，4-先进先出发言，5-申请发言</param>
    /// <param name="MaxSpeak">最大发言数量</param>
    /// <param name="MaxQueue">0xFF或最大申请队列数量</param>
    /// <returns></returns>
    public static byte[] PcSetSpeakMode(SpeakMode mode, byte MaxSpeak, byte MaxQueue, int commandId)
    {
        byte[] data = new byte[] { (byte)mode, MaxSpeak, MaxQueue };
        return CommandHandler.BuildHPBCP(HeadType.PcToHost, 0, 0, CommandType.SpeakControl, data);
    }

    /// <summary>
    /// PC控制发言开始或停止
    /// </summary>
    /// <param name="start">1-开始，0-停止</param>
    /// <returns></returns>
    public static byte[] PcControlSpeak(byte start, int commandId)
    {
        return CommandHandler.BuildHPBCP(HeadType.PcToHost, 0, 0, CommandType.SpeakControl, new byte[] { 0, start });
    }

    /// <summary>
    /// PC控制发言
    /// </summary>
    /// <param name="subCmd">1-停止发言，3-取消发言队列中的请求，终端开始发言，5-拒绝队列中的终端发言请求</param>
    /// <param name="targetId">目标ID</param>
    /// <returns></returns>
    public static byte[] PcControlTerm(byte subCmd, int targetId, int commandId)
    {
        // The target ID is split into a high byte then a low byte. For example, 300 becomes 0x01,
        // 0x2C. IDs above 65535 lose their upper bits in the first byte.
        byte[] data = new byte[] { subCmd, (byte)(targetId / 256), (byte)(targetId % 256) };
        return CommandHandler.BuildHPBCP(HeadType.PcToHost, 0, 0, CommandType.SpeakControl, data);
    }

    /// <summary>
    /// 处理发送终端发言状态给PC
    /// </summary>
    /// <param name="status">发言状态</param>
    /// <param name="termId">终端ID</param>
    public static byte[] SendTermSpeakStatuToPc(byte status, byte[] termId, int commandId)
    {
        List<byte> data = new List<byte>();
        data.Add(status);
        // termId is copied into the packet as given, so the caller must supply it already in wire
        // byte order. BuildHPBCP writes its length into the header.
        data.AddRange(termId);
        return CommandHandler.BuildHPBCP(HeadType.PcToHost, 0, 0, CommandType.SpeakControl, data.ToArray());
    }

    /// <summary>
    /// 处理PC收到主机发送的发言状态回复确认
    /// </summary>
    public byte[] SpeakStatuRecvResponse(int? commandId = null)
    {
        // This is an instance method, unlike its siblings, so callers need a SpeakControlBuilder
        // object. The body is a single zero byte.
        return CommandHandler.BuildHPBCP(HeadType.PcToHost, 0, 0, CommandType.SpeakControl, new byte[1] { 0 });
    }

    /// <summary>
    /// PC获取终端是否可使用
    /// </summary>
    /// <param name="termId">2字节，查询终端ID</param>
    public static byte[] PcGetTermStatus(byte[] termId, int commandId)
    {
        List<byte> data = new List<byte>();
        // 0x80 is the status-query sub-command, also used by HostGetTermStatus.
        data.Add(0x80);
        data.AddRange(termId);
        return CommandHandler.BuildHPBCP(HeadType.PcToHost, 0, 0, CommandType.SpeakControl, data.ToArray());
    }
    /// <summary>
    /// 关闭发言
    /// </summary>
    public static byte[] CloseSpeak(int? commandId = null)
    {
        // Sub-command 0x41 with 0xff is sent to destination 0, not to the 65535 broadcast address.
        return CommandHandler.BuildHPBCP(HeadType.HostToTerm, 0, 0, CommandType.SpeakControl, new byte[] { 0x41, 0xff });
    }
    /// <summary>
    /// 主机获取终端是否可使用
    /// </summary>
    /// <param name="targetId">查询终端ID</param>
    public static byte[] HostGetTermStatus(int targetId, int commandId)
    {
        return CommandHandler.BuildHPBCP(HeadType.HostToTerm, targetId, 0, CommandType.SpeakControl, new byte[] { 0x80, 0x00 });
    }
    /// <summary>
    /// 发言转申请1的模式，主机下发
    /// </summary>
    public static byte[] HostIssusStatusCount(byte maxSpeak, byte speak, byte maxApply, byte Apply, int commandId)
    {
        // Sub-command 0x40 is followed by four counts, and each count must fit in one byte.
        return CommandHandler.BuildHPBCP(HeadType.HostToTerm, CommandType.BroadcastPointID, 0, CommandType.SpeakControl, new byte[] { 0x40, maxSpeak, speak, maxApply, Apply });
    }

    /// <summary>
    /// 话筒等级配置
    /// </summary>
    public enum Mic
    {
        OpenMic = 0x21,
        CloseMic = 0x22,
        Ban = 0x23,
        UnBan = 0x24
    }

    /// <summary>
    /// 发言相关配置终端枚举
    /// </summary>
    public enum SpeakCommand
    {
        /// <summary>
        /// 终端停止发言
        /// </summary>
        StopSpeak = 0,
        /// <summary>
        /// 终端发言状态允许进入申请队列
        /// </summary>
        AllowEnqueue = 16,
        /// <summary>
        /// 终端发言状态为禁止发言
        /// </summary>
        NotAllowSpeak = 2,
        /// <summary>
        /// 终端发言状态为禁止发言
        /// </summary>
        ForbidSpeak = 48,
        /// <summary>
        /// 终端发言状态取消禁止发言
        /// </summary>
        ForbidSpeakCancel = 64
    }

    /// <summary>
    /// 发言模式
    /// </summary>
    public enum SpeakMode
    {
        /// <summary>
        /// 自由发言
        /// </summary>
        Free = 1,
        /// <summary>
        /// 对点发言
        /// </summary>
        Ptp = 2,
        /// <summary>
        /// 限制发言
        /// </summary>
        Limit = 3,
        /// <summary>
        /// 先进先出
        /// </summary>
        FIFO = 4,
        /// <summary>
        /// 申请发言
        /// </summary>
        Apply = 5
    }
}   
