namespace Swan.IPCAS.Command
{
    /// <summary>
    /// 探测接口
    /// </summary>
    class Detection
    {
    }
}
