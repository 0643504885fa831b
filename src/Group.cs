namespace Swan.IPCAS.Command
{
    /// <summary>
    /// 处理分区分组涉及的命令
    /// </summary>
    class Group
    {
    }
}
