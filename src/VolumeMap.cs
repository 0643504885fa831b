/*
 * Builds two lookup tables that map volume levels 0 to 255 to a curved byte and back. GetInstence
 * creates the single instance on its first call and returns it afterward. The constructor fills
 * both dictionaries through BuildCurve with the logarithmic curve, so the linear branch runs only
 * when BuildCurve is called with that value.
 */
using System;
using System.Collections.Generic;

namespace Swan.IPCAS.Command
{
    /// <summary>
    /// 音量映射
    /// </summary>
    public class VolumeMap
    {
        private static VolumeMap Instence;
        /// <summary>
        /// 获取单例
        /// </summary>
        public static VolumeMap GetInstence()
        {
            if (Instence == null)
            {
                Instence = new VolumeMap();
            }
            return Instence;
        }

        /// <summary>
        /// 音量数据（显示值->实际值）
        /// </summary>
        public Dictionary<byte, int> ShowVolumes { get; private set; }

        /// <summary>
        /// 音量数据（实际值->显示值）
        /// </summary>
        public Dictionary<int, byte> Volumes { get; private set; }

        private VolumeMap()
        {
            BuildCurve(VolumeCurve.Logarithmic);
        }

        private void BuildCurve(VolumeCurve curve = VolumeCurve.Linear)
        {
            Volumes = new Dictionary<int, byte>();
            ShowVolumes = new Dictionary<byte, int>();

            switch (curve)
            {
                case VolumeCurve.Logarithmic:
                    //对数曲线。
                    int x = -12;                //终端内部音频数据低于此数据将导致无声。
                    int z = 0;                  //静音点，此点一下音量为0。
                    double y = 1.01154;         //底。
                    int vol = 255;              //最大音量。

                    // i runs from 0 to 267 and entries are keyed by i - 12, so keys 0 to 255 come
                    // from i = 12 to 267.
                    for (int i = 0; i + x <= vol; i++)
                    {
                        if (i + x < 0) continue;   //过滤小音量无效数据。
                        double v = (double)i / vol * 100;                 //原始音量值。
                        // For key 0, v is about 4.71 and n about 151.8; for key 255, v is about
                        // 104.7 and n about 406.2.
                        double n = Math.Log10(v + 1) / Math.Log10(y);            //插值计算。

                        if (i + x == 0)
                        {
                            // The offset z (151) is taken at key 0, so subtracting it maps key 0
                            // to 0 and key 255 to 255.
                            z = (byte)n;
                        }

                        var m = n - z;
                        Volumes[i + x] = (byte)m;                 //终端音量矩阵表。
                        // Low keys step several units at a time and high keys step less than one.
                        // ShowVolumes therefore has gaps near the bottom, and where several keys
                        // share a byte it keeps the last, largest key.
                        ShowVolumes[(byte)m] = i + x;             //映射表

                        if (m - z >= vol) break;
                    }
                    break;

                case VolumeCurve.Linear:
                default:
                    //线性曲线。
                    for (int i = 0; i < 256; i++)
                    {
                        Volumes[i] = (byte)i;
                        ShowVolumes[Volumes[i]] = i;
                    }
                    break;
            }
        }

        /// <summary>
        /// 映射曲线
        /// </summary>
        private enum VolumeCurve
        {
            /// <summary>
            /// 对数
            /// </summary>
            Logarithmic,
            /// <summary>
            /// 线性
            /// </summary>
            Linear
        }
    }
}
