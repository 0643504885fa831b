namespace Swan.IPCAS.Command
{
    /// <summary>
    /// Builds device-detection packets, both per target and broadcast.
    /// </summary>
    public class DetectionBuilder
    {
        /// <summary>
        /// 开始检查
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="commandId"></param>
        /// <param name="targetId"></param>
        /// <returns></returns>
        public static byte[] DetectionStartCmd(byte[] headType, int commandId, int targetId)
        {
            // A one-byte start or stop flag: 1 starts, 0 ends.
            byte[] subCmd = new byte[] { 1 };
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.DetectionControl, subCmd);
        }

        /// <summary>
        /// 结束检查
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="commandId"></param>
        /// <param name="targetId"></param>
        /// <returns></returns>
        public static byte[] DetectionEndCmd(byte[] headType,  int commandId, int targetId)
        {
            byte[] subCmd = new byte[] { 0 };
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.DetectionControl, subCmd);
        }

        //-----------------   添加各个终端的方法  --------------------------
        /// <summary>
        /// 开始检查
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] DetectionStartCmd(byte[] headType, int commandId)
        {
            // This broadcast overload uses a two-byte form: [0x01, 0x00] starts and [0x01, 0xFF]
            // ends, always with command ID 0.
            byte[] subCmd = new byte[] { 0x01 ,0x00};
            return CommandHandler.BuildHPBCP(headType, CommandType.BroadcastPointID, 0, CommandType.DetectionControl, subCmd);
        }

        /// <summary>
        /// 结束检查
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] DetectionEndCmd(byte[] headType, int commandId)
        {
            byte[] subCmd = new byte[] { 0x01, 0xFF };
            return CommandHandler.BuildHPBCP(headType, CommandType.BroadcastPointID, 0, CommandType.DetectionControl, subCmd);
        }

        /// <summary>
        /// 检查设备
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="targetId"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] DetectionCheckCmd(byte[] headType,int targetId,int commandId)
        {
            // The target ID tells which device is being looked for.
            byte[] subCmd = new byte[] { 0x80, 0x00 }; // 设备IP广播 设备编号代表你找的是谁
            return CommandHandler.BuildHPBCP(headType, targetId, 0, CommandType.DetectionControl, subCmd);
        }

        /// <summary>
        /// 检查设备回复
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="detected">已经检测的设备</param>
        /// <param name="total">总设备</param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] DetectionResult(byte[] headType, int detected, int total, int commandId)
        {
            // Detected and total counts are each big-endian over two bytes after 0x90: 300 of 1000
            // gives 0x01 0x2C 0x03 0xE8.
            byte[] subCmd = new byte[] { 0x90, (byte)(detected / 0x0100), (byte)(detected % 0x0100), (byte)(total / 0x0100), (byte)(total % 0x0100) };
            return CommandHandler.BuildHPBCP(headType, CommandType.BroadcastPointID, 0, CommandType.DetectionControl, subCmd);
        }

    }
}
