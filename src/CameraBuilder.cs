namespace Swan.IPCAS.Command
{
    /// <summary>
    /// Builds camera-control packets from the PC to the host.
    /// </summary>
    public class CameraBuilder
    {
        /// <summary>
        /// 摄像头配置指令
        /// </summary>
        /// <param name="cameraId">摄像头号</param>
        /// <param name="data1">数据1</param>
        /// <param name="data2">数据2</param>
        /// <param name="data3">数据3</param>
        /// <param name="data4">数据4</param>
        /// <param name="commandId">0</param>
        /// <returns></returns>
        public static byte[] CameraControlCmd(byte cameraId, byte data1, byte data2, byte data3, byte data4, int commandId)
        {
            // Five data bytes in this order: camera ID, then data1 to data4.
            byte[] subCmd = new byte[] { cameraId, data1, data2, data3, data4 };
            // Target and command ID are both 0; the commandId argument is not used.
            return CommandHandler.BuildHPBCP(HeadType.PcToHost, 0, 0, CommandType.CameraControl, subCmd);

        }
    }
}
