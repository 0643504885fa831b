namespace Swan.IPCAS.Command
{
    /// <summary>
    /// 处理报警相关逻辑。
    /// </summary>
    class Alarm
    {
    }
}
