namespace Swan.IPCAS.Command;

/// <summary>
/// 主机-终端通讯指令类型。
/// </summary>
public class CommandType
{
    /// <summary>
    /// 终端配置
    /// </summary>
    public static readonly byte Config = 0xFF;

    /// <summary>
    /// 分区控制指令
    /// </summary>
    public static readonly byte AreaGroupControl = 0xCC;

    /// <summary>
    /// 心跳包控制
    /// </summary>
    public static readonly byte HeartbeatPacketControl = 0x88;

    /// <summary>
    /// 终端编码控制
    /// </summary>
    public static readonly byte IDCoddingControl = 0x55;

    /// <summary>
    /// 触发控制
    /// </summary>
    public static readonly byte TriggerControl = 0x20;
    /// <summary>
    /// 报警控制
    /// </summary>
    public static readonly byte AlarmControl = 0x21;

    /// <summary>
    /// 响应指令的返回指令类型
    /// </summary>
    public static readonly byte responseControl = 0x00;

    /// <summary>
    /// 点播控制
    /// </summary>
    public static readonly byte OnDemand = 0x44;

    /// <summary>
    /// 发言控制
    /// </summary>
    public static readonly byte SpeakControl = 0xEE;

    /// <summary>
    /// 摄像头控制
    /// </summary>
    public static readonly byte CameraControl = 0xBB;

    /// <summary>
    /// 设备探测
    /// </summary>
    public static readonly byte DetectionControl = 0xAA;

    /// <summary>
    /// 心跳包维护服务
    /// </summary>
    public static readonly byte BroadcastServiceControl = 0x22;

    /// <summary>
    /// 上下线维护指令
    /// </summary>
    public static readonly byte OnlineStatusControl = 0x11;

    /// <summary>
    /// 音量控制
    /// </summary>
    public static readonly byte VolumeControl = 0x30;

    /// <summary>
    /// 播放控制
    /// </summary>
    public static readonly byte PlayControl = 0x33;

    /// <summary>
    /// 广播终端地址（全部终端）
    /// </summary>
    public const int BroadcastPointID = 65535;

    /// <summary>
    /// 判断终端配置命令。
    /// </summary>
    public static bool IsConfig(byte command)
    {
        // These checks compare against the static readonly fields, so they always follow the
        // values declared above.
        return command == CommandType.Config;
    }

    /// <summary>
    /// 判断发言控制命令。
    /// </summary>
    public static bool IsSpeakControl(byte command)
    {
        return command == CommandType.SpeakControl;
    }

    /// <summary>
    /// 判断是否是分区分组命令
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    public static bool IsAreaGroupControl(byte command)
    {
        return command == CommandType.AreaGroupControl;
    }

    /// <summary>
    /// 判断是否是摄像头控制命令
    /// </summary>
    public static bool IsCameraControl(byte command)
    {
        return command == CommandType.CameraControl;
    }
    /// <summary>
    /// 判断是否是检测命令
    /// </summary>
    public static bool IsDetecionControl(byte command)
    {
        return command == CommandType.DetectionControl;
    }

    /// <summary>
    /// 判断是否为心跳包控制命令
    /// </summary>
    public static bool IsHeartbeatPacketControl(byte command)
    {
        return command == CommandType.HeartbeatPacketControl;
    }

    /// <summary>
    /// 终端编码控制
    /// </summary>
    public static bool IsIDCoddingControl(byte command)
    {
        return command == CommandType.IDCoddingControl;
    }

    /// <summary>
    /// 判断是否属于心跳包服务活动
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    public static bool IsBroadcastServiceControl(byte command)
    {
        return command == CommandType.BroadcastServiceControl;
    }

    /// <summary>
    /// 上下线维护命令
    /// </summary>
    public static bool IsOnlineOfflineControl(byte command)
    {
        return command == CommandType.OnlineStatusControl;
    }

    /// <summary>
    /// 命令回复命令
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    public static bool IsresponseControl(byte command)
    {
        // responseControl is 0x00, so any message with a command byte of zero counts as a
        // response.
        return command == CommandType.responseControl;
    }
}
