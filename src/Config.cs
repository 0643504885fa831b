namespace Swan.IPCAS.Command
{
    /// <summary>
    /// 终端/主机/PC配置交互
    /// </summary>
    class Config
    {
    }
}
