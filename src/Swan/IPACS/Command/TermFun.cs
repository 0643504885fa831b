namespace Swan.IPACS.Command
{
    /// <summary>
    /// 终端功能定义
    /// </summary>
    public static class TermFun
    {
        ///警报灯
        public const int AlarmTerm20 = 0x20;
        ///警报灯
        public const int AlarmTerm21 = 0x21;
        /// <summary>
        /// 单编码终端带一个编码数编号单元。
        /// </summary>
        public const int EncodeTermWhitOneDecode = 0x11;

        /// <summary>
        /// 单编码终端带四个编码数编号单元。
        /// </summary>
        public const int EncodeTermWhitFourDecode = 0x12;
        /// <summary>
        /// 单编码终端带多个编码数编号单元。
        /// </summary>
        public const int EncodeTermWhitManyDecoed = 0x13;

        /// <summary>
        /// 单编码终端带多个编码数编号单元,可视
        /// </summary>
        public const int EncodeTermWhitManyDecodeVisable = 0x1F;
    }
}
