namespace Swan.IPCAS.Command
{
    /// <summary>
    /// 音频数据位格式
    /// </summary>
    public enum BitsPerSample : int
    {
        /// <summary>
        /// The values are single-bit flags. 8-bit samples use 0x01 and 32-bit samples use 0x08.
        /// </summary>
        _8bit = 0x01,
        _16bit = 0x02,
        _24bit = 0x04,
        _32bit = 0x08
    }

    /// <summary>
    /// 音频接口工作模式
    /// </summary>
    public enum AudioMode : int
    {
        /// <summary>
        /// 左对齐模式
        /// </summary>
        LeftJustifiedMode = 0,
        /// <summary>
        /// 右对齐模式
        /// </summary>
        RightJustifiedMode = 1,
        /// <summary>
        /// I2S模式
        /// </summary>
        I2S = 2,
        /// <summary>
        /// DSP模式A
        /// </summary>
        DSPModeA = 4,
        /// <summary>
        /// DSP模式B
        /// </summary>
        DSPModeB = 8
    }
}
