namespace Swan.IPCAS.Command;

/// <summary>
/// 主机-终端协议-点播控制子命令
/// </summary>
public class OnDemandSubCmd
{
    /// <summary>
    /// 获取音频列表(utf8)
    /// </summary>
    public static readonly byte GetMusicListUTF8 = 0x01;

    /// <summary>
    /// 获取音频列表(gb2312)
    /// </summary>
    public static readonly byte GetMusicListGB2312 = 0xF1;

    /// <summary>
    /// 返回音频列表(utf8)
    /// </summary>
    public static readonly byte MusicListUTF8 = 0x02;

    /// <summary>
    /// 返回音频列表(gb2312)
    /// </summary>
    public static readonly byte MusicListGB2312 = 0xF2;

    /// <summary>
    /// PC下载音频流。
    /// </summary>
    public static readonly byte DownLoadMusic = 0x05;

    /// <summary>
    /// 主机发送音频流。
    /// </summary>
    public static readonly byte SendMusic = 0x06;

    /// <summary>
    /// 获取点播菜单
    /// </summary>
    public static readonly byte MenuList = 0xA1;
    /// <summary>
    /// 点播列表
    /// </summary>
    public static readonly byte MusicListPage = 0xA2;
    /// <summary>
    /// 点播音乐文件名
    /// </summary>
    public static readonly byte MusicName = 0x12;

    /// <summary>
    /// 播放点播
    /// </summary>
    public static readonly byte OnDemand = 0x07;
    /// <summary>
    /// 终端播放点播
    /// </summary>
    public static readonly byte MusicPlay = 0xA8;
    /// <summary>
    /// 暂停点播
    /// </summary>
    public static readonly byte OnDemandPause = 0x08;
    /// <summary>
    /// 终端暂停点播
    /// </summary>
    public static readonly byte MusicPause = 0xA9;
    /// <summary>
    /// 继续点播
    /// </summary>
    public static readonly byte OnDemandResume = 0x0A;
    /// <summary>
    /// 终端继续点播
    /// </summary>
    public static readonly byte MusicResume = 0xAA;
    /// <summary>
    /// 停止点播
    /// </summary>
    public static readonly byte OnDemandStop = 0x09;
    /// <summary>
    /// 终端停止点播
    /// </summary>
    public static readonly byte MusicStop = 0xAB;
    /// <summary>
    /// 点播上一曲
    /// </summary>
    public static readonly byte OnDemandPrev = 0x0C;
    /// <summary>
    /// 点播下一曲
    /// </summary>
    public static readonly byte OnDemandNext = 0x0D;
    /// <summary>
    /// 设置顺序播放
    /// </summary>
    public static readonly byte OnDemandInOrder = 0x0E;
    /// <summary>
    /// 设置随机播放
    /// </summary>
    public static readonly byte OnDemandRandom = 0x0F;
    /// <summary>
    /// 设置单曲循环播放
    /// </summary>
    public static readonly byte OnDemandSingleCycle = 0x10;
    /// <summary>
    /// 设置列表循环播放
    /// </summary>
    public static readonly byte OnDemandCycle = 0x11;
    /// <summary>
    /// 设置播放一次
    /// </summary>
    public static readonly byte OnDemandSingle = 0x13;

    /// <summary>
    /// 获取组-终端列表
    /// </summary>
    public static readonly byte GetGroupAndTermList = 0x03;
    /// <summary>
    /// 获取组-终端列表
    /// </summary>
    public static readonly byte GetGroupAndTermListPage = 0xA0;
    /// <summary>
    /// 组-终端列表
    /// </summary>
    public static readonly byte TermList = 0x04;

    /// <summary>
    /// 设置点播模式下的音量
    /// </summary>
    public static readonly byte OnDemandVolume = 0x0B;
    /// <summary>
    /// 获取终端名字，仅返回终端名字
    /// </summary>
    public static readonly byte GetTermName = 0xAC;

    /// <summary>
    /// TermListPage is 0xC0, and the count and list-page codes follow in the 0xC1 to 0xC8 range.
    /// </summary>
    public static readonly byte TermListPage = 0xC0;

    public static readonly byte SpeakTermListPage = 0xC3;
    public static readonly byte GroupListPage = 0xC1;
    public static readonly byte TermCount = 0xC4;
    public static readonly byte SpeakTermCount = 0xC5;
    public static readonly byte GroupCount = 0xC6;
    public static readonly byte GroupAndTermCount = 0xC7;
    public static readonly byte MusicCount = 0xC8;
    /// <summary>
    /// GroupCode and TermCode are item kind markers, not sub-commands. GroupCode has the same value
    /// as GetMusicListUTF8.
    /// </summary>
    public static readonly byte GroupCode = 0x01;
    public static readonly byte TermCode = 0x00;
    public static readonly byte RefreshDb = 0xD1;
}
