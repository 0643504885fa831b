/*
 * Lists the sub-command codes carried in the first data byte of a configuration packet, the byte
 * that ConfigHandler reads back as the sub-command. Codes are grouped by range: communication and
 * encoding near 0x00, audio settings from 0x10 to 0x50, camera presets at 0x6x and 0x7x, time
 * fields at 0x9x, terminal names at 0xDx and image transfer at 0xEx.
 */
namespace Swan.IPCAS.Command;

/// <summary>
/// 主机-终端 配置类型。
/// </summary>
public class ConfigType
{
    /// <summary>检测终端通信正常</summary>
    public static byte Check = 0x00;
    /// <summary>终端初始化编码</summary>
    public static byte InitEnum = 0x01;
    /// <summary>主机自编码</summary>
    public static byte SelfEnum = 0x02;
    /// <summary>终端主动上报编码</summary>
    public static byte EnumResult = 0x03;

    /// <summary>终端语言配置</summary>
    public static byte LanguageConf = 0x10;
    /// <summary>话筒灵敏度配置</summary>
    public static byte MicSensitivity = 0x20;
    /// <summary>音量配置</summary>
    public static byte VolConfig = 0x30;
    /// <summary>EQ1配置</summary>
    public static byte EQ1 = 0x40;
    /// <summary>EQ2配置</summary>
    public static byte EQ2 = 0x41;
    /// <summary>EQ3配置</summary>
    public static byte EQ3 = 0x42;
    /// <summary>EQ4配置</summary>
    public static byte EQ4 = 0x43;
    /// <summary>EQ5配置</summary>
    public static byte EQ5 = 0x44;

    /// <summary>AGC和MUTE配置</summary>
    public static byte AGCAndMUTE = 0x50;

    /// <summary>
    /// Camera presets use 0x61 to 0x64 and full-view presets use 0x71 to 0x74, numbered by the low
    /// digit.
    /// </summary>
    public static byte Camera1Position = 0x61;
    public static byte Camera2Position = 0x62;
    public static byte Camera3Position = 0x63;
    public static byte Camera4Position = 0x64;
    public static byte FullViewCamera1Position = 0x71;
    public static byte FullViewCamera2Position = 0x72;
    public static byte FullViewCamera3Position = 0x73;
    public static byte FullViewCamera4Position = 0x74;

    /// <summary>密码设置</summary>
    public static byte PasswordConf = 0x80;
    /// <summary>系统时间设置 - 年</summary>
    public static byte YearConf = 0x90;
    /// <summary>系统时间设置 - 月</summary>
    public static byte MouthConf = 0x91;
    /// <summary>系统时间设置 - 日</summary>
    public static byte DayConf = 0x92;
    /// <summary>系统时间设置 - 时</summary>
    public static byte HourConf = 0x93;
    /// <summary>系统时间设置 - 分</summary>
    public static byte MinConf = 0x94;
    /// <summary>系统时间设置 - 秒</summary>
    public static byte SecConf = 0x95;
    /// <summary>终端参数设置</summary>
    public static byte TermParametersConf = 0xA0;
    /// <summary>终端用途设置</summary>
    public static byte TermRoleConf = 0xAA;
    /// <summary>电源管理</summary>
    public static byte PowerControl = 0xB0;
    /// <summary>对讲键查询</summary>
    public static byte Intercom = 0xC0;
    /// <summary>
    /// The name codes come as a get, set and reply trio; ConfigHandler.GetName accepts only
    /// ReponseTermName.
    /// </summary>
    public static byte GetTermName = 0xD0;
    public static byte SetTermName = 0xD1;
    public static byte ReponseTermName = 0xD2;
    public static byte SetImageStart = 0xE0;
    public static byte SetImageData = 0xE1;
    public static byte SetImageEnd = 0xE2;
    /// <summary>
    /// TermVersion and CheckResponse share 0xFF, so a comparison against either one also matches a
    /// packet meant as the other.
    /// </summary>
    public static byte TermVersion = 0xFF;
    public static byte CheckResponse = 0xFF;
}
