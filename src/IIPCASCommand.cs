using System.Collections.Generic;
using System.Threading.Tasks;

namespace Swan.IPCAS.Command;

/// <summary>
/// 应用相关
/// </summary>
public interface IIPCASCommand
{
    /// <summary>
    /// 触发终端报警
    /// </summary>
    void Alarm(int idAddress, string ip, int port, byte alarm);

    /// <summary>
    /// 扫描终端设备，返回未启动的任务
    /// </summary>
    Task Scan(int times, int delay, string ip = null, int port = 0);

    /// <summary>
    /// 设置终端分区通道
    /// </summary>
    void SetChannel(int idAddress, string ip, int port, int channel, int commandId = 0);

    /// <summary>
    /// 设置终端EQ
    /// </summary>
    void SetEQ(int idAddress, string ip, int port, ConfigBuilder.EQ eq, int eQValue, int frequency, int bandwidth, int commandId = 0);

    /// <summary>
    /// 设置终端对讲目标
    /// </summary>
    void SetIntercom(int idAddress, string ip, int port, List<ConfigBuilder.TargetInfo> ips, int commandId = 0);

    /// <summary>
    /// 设置终端音量
    /// </summary>
    void SetVolume(int idAddress, string ip, int port, int volume, int commandId = 0);

    /// <summary>
    /// 停止终端报警
    /// </summary>
    void StopAlarm(int idAddress, string ip, int port);

    /// <summary>
    /// 升级终端程序，返回未启动的任务
    /// </summary>
    Task UpdateSoftwave(string @file, string ip, int port);

    /// <summary>
    /// 获取实例
    /// </summary>
    /// <returns></returns>
    public static IIPCASCommand Instence()
    {
        // Each call returns a new instance, not a shared one.
        return new IPCASCommand();
    }
}
