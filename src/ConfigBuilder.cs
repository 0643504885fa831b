/*
 * Builds Config frames for terminals. Each payload starts with a one-byte ConfigType marker or an
 * enum value and is passed to CommandHandler.BuildHPBCP with the caller's head type, target and
 * command ID. Multi-byte numbers are split either with CommandHandler.Convert2bit or by hand into
 * a high byte (value / 256) and a low byte (value % 256). Many targets default to
 * CommandType.BroadcastPointID. The image methods carry a start payload with the size, one
 * numbered chunk per SetImageData call, and an end marker.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Swan.IPCAS.Command
{
    /// <summary>
    /// 配置
    /// </summary>
    public class ConfigBuilder
    {
        /// <summary>
        /// Entry for the Intercom payload. Intercom reads Id, isterm and IPEndPoint of each entry,
        /// and a null IPEndPoint there throws NullReferenceException.
        /// </summary>
        public class TargetInfo
        {
            public int Id;
            /// <summary>
            /// In Intercom, true writes 0x01 as the entry's kind byte and false writes 0x00.
            /// </summary>
            public bool isterm;

            public string Name;

            public IPEndPoint IPEndPoint;
        }



        /// <summary>
        /// EQConfigCmd sends the member value itself as the first payload byte, in place of a
        /// ConfigType marker.
        /// </summary>
        public enum EQ
        {
            Eq1 = 0x40,
            Eq2 = 0x41,
            Eq3 = 0x42,
            Eq4 = 0x43,
            Eq5 = 0x44,
        }
        /// <summary>
        /// TermRoleConfCmd sends the member value as the second payload byte, after
        /// ConfigType.TermRoleConf.
        /// </summary>
        public enum TermRole
        {
            BroadcastTerm = 0x00,
            SpeakTerm = 0x10,
            CallTerm = 0x20,
            DibbleTerm = 0x30,
            CodeTerm = 0x40,
            AlarmTerm = 0x50,

        }

        //语言配置
        public enum Language
        {
            /// <summary>
            /// LanguageConfCmd sends the member value as the byte after ConfigType.LanguageConf.
            /// </summary>
            SimplifiedChinese = 0x00,
            TraditionalChinese = 0x01,

            Mongolian = 0x02,

            UighurLanguage = 0x03,

            Korean = 0x04,

            English = 0x10,
            French = 0x20,
            Russian = 0x30,
        }

        /// <summary>
        /// These are the marker bytes for the DateCmdType overload of DateCofigCmd. YEAR is the
        /// only member followed by two value bytes instead of one.
        /// </summary>
        public enum DateCmdType
        {
            YEAR = 0x90,
            MOUTH = 0x91,
            DAY = 0x92,
            HOUR = 0x93,
            MIN = 0x94,
            SEC = 0x95
        }



        public static byte[] CheckCmd(byte[] headType, int commandId, int targetId = CommandType.BroadcastPointID)
        {
            // The payload is a single zero byte, the default content of a new byte[1].
            byte[] subCmd = new byte[1];
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, subCmd);

        }

        public static byte[] CheckResponseCmd(byte[] headType, int commandId, int targetId)
        {
            // A reply carries ConfigType.CheckResponse instead of the zero byte that CheckCmd
            // sends, and its target has no default.
            byte[] subcmd = new byte[] { ConfigType.CheckResponse };
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, subcmd);
        }


        public static byte[] EnumCmd(byte[] headType, int commandId = 0, int targetId = CommandType.BroadcastPointID, int port = 0)
        {
            // The port reaches the wire only when it is positive; 0 or a negative port gives the
            // one-byte InitEnum payload. Only the first two bytes returned by Convert2bit are
            // appended.
            if (port > 0)
            {
                byte[] _port = CommandHandler.Convert2bit(port);
                return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, new byte[] { ConfigType.InitEnum, _port[0], _port[1] });
            }
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, new byte[] { ConfigType.InitEnum });
        }

        public static byte[] EnumCmdResponse(byte[] headType, byte[] data, int commandId, int targetId)
        {
            
            // The caller's data is the whole payload, so it must already include any ConfigType
            // marker it needs.
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, data);
        }

        /// <summary>
        /// 设置语言配置
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="languageId"></param>
        /// <param name="commandId"></param>
        /// <param name="targetId"></param>
        /// <returns></returns>
        public static byte[] LanguageConfCmd(byte[] headType, Language languageId, int commandId, int targetId = CommandType.BroadcastPointID)
        {
            byte[] subCmd = new byte[] { ConfigType.LanguageConf, (byte)languageId };
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, subCmd);
        }

        /// <summary>
        /// 麦克风灵敏度配置
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="sensitivity"></param>
        /// <param name="commandId"></param>
        /// <param name="targetId"></param>

        public static byte[] MicSensitivity(byte[] headType, int sensitivity, int commandId, int targetId = CommandType.BroadcastPointID)
        {
            // In the default unchecked context the cast keeps only the low 8 bits, so a
            // sensitivity of 300 is sent as 44.
            byte[] subCmd = new byte[] { ConfigType.MicSensitivity, (byte)sensitivity };
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, subCmd);
        }

        /// <summary>
        /// 音量大小
        /// </summary>
        /// <param name="headTyep"></param>
        /// <param name="Vol">0~15</param>
        /// <param name="commandId"></param>
        /// <param name="targetId"></param>
        /// <returns></returns>
        public static byte[] VolConfCmd(byte[] headTyep, int Vol, int commandId, int targetId = CommandType.BroadcastPointID)
        {
            // Vol is an index into the singleton VolumeMap table, not the byte that is sent. The
            // byte stored at that index goes out after ConfigType.VolConfig.
            VolumeMap volumeMap = VolumeMap.GetInstence();
            byte volume = volumeMap.Volumes[Vol];
            byte[] subCmd = new byte[] { ConfigType.VolConfig, volume };
            return CommandHandler.BuildHPBCP(headTyep, targetId, commandId, CommandType.Config, subCmd);
        }

        /// <summary>
        /// EQ配置
        /// </summary>
        /// <param name="headTyep"></param>
        /// <param name="eq"></param>
        /// <param name="value"></param>
        /// <param name="frequency"></param>
        /// <param name="bandwidth"></param>
        /// <param name="commandId"></param>
        /// <param name="targetId"></param>
        /// <returns></returns>
        public static byte[] EQConfigCmd(byte[] headTyep, EQ eq, int value, int frequency, int bandwidth, int commandId, int targetId = CommandType.BroadcastPointID)
        {
            // Four bytes: the EQ member, value, frequency and bandwidth, each cut to its low 8
            // bits. A frequency of 1000 would go out as 232.
            return CommandHandler.BuildHPBCP(headTyep, targetId, commandId, CommandType.Config, new byte[] { (byte)eq, (byte)value, (byte)frequency, (byte)bandwidth });

        }

        public static byte[] AGEOrMUTEConfig(byte[] headType, int data, int commandId, int targetId = CommandType.BroadcastPointID)
        {
            // Same two-byte shape as MicSensitivity, with ConfigType.AGCAndMUTE as the marker and
            // data cut to one byte.
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, new byte[] { ConfigType.AGCAndMUTE, (byte)data });

        }

        public static byte[] CameraConfCmd(byte[] headType, int data, int cameraId, int targetId, int commandId)
        {
            // The payload is the camera ID followed by the data byte, with no ConfigType marker in
            // front, and the command ID slot is filled with 0.
            return CommandHandler.BuildHPBCP(headType, targetId, 0, CommandType.Config, new byte[] { (byte)cameraId, (byte)data });

        }

        public static byte[] PasswordConfCmd(byte[] headtype, int password, int targetId, int commandId)
        {
            return CommandHandler.BuildHPBCP(headtype, targetId, 0, CommandType.Config, PasswordConverter(password));
        }

        /// <summary>
        /// Packs the password into four bytes: 0x80, then the value as base-256 digits, high first.
        /// For 123456 (0x01E240) the result is 0x80, 0x01, 0xE2, 0x40. Convert.ToByte throws
        /// OverflowException for a negative password or one of 0x1000000 or more, because a digit
        /// then falls outside 0..255.
        /// </summary>
        private static byte[] PasswordConverter(int password)
        {
            byte[] passByte = new byte[4];
            passByte[0] = 0x80;
            passByte[1] = Convert.ToByte(password / 0x10000);
            passByte[2] = Convert.ToByte((password % 0x10000) / 0x100);
            passByte[3] = Convert.ToByte((password % 0x10000) % 0x100);
            return passByte;
        }

        /// <summary>
        /// 终端日期配置
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="dateType"></param>
        /// <param name="dateData"></param>
        /// <param name="commandId"></param>
        /// <param name="targetId"></param>
        /// <returns></returns>
        public static byte[] DateCofigCmd(byte[] headType, int dateType, int dateData, int commandId, int targetId = CommandType.BroadcastPointID)
        {
            // Raw form: dateType and dateData are each cut to one byte, so this overload cannot
            // carry a two-byte year.
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, new byte[] { (byte)dateType, (byte)dateData });
        }

        /// <summary>
        /// Typed form: the DateCmdType marker, then one byte, or two bytes for YEAR split high then
        /// low. A YEAR value of 300 becomes 1, 44.
        /// </summary>
        public static byte[] DateCofigCmd(byte[] headType, DateCmdType dateType, int dateData, int commandId, int targetId = CommandType.BroadcastPointID)
        {
            List<byte> date = new List<byte>();

            date.Add((byte)dateType);
            if (dateType == DateCmdType.YEAR)
            {
                date.Add((byte)(dateData / 256));
                date.Add((byte)(dateData % 256));
            }
            else
            {
                date.Add((byte)dateData);
            }

            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, date.ToArray());
        }

        public static byte[] DateCofigCmd(byte[] headType, DateTime dateTime, int commandId, int targetId = CommandType.BroadcastPointID)
        {
            // Sets every field in one eight-byte payload: ConfigType.YearConf, year high and low
            // bytes, then month, day, hour, minute and second at one byte each.
            List<byte> date = new List<byte>();

            date.Add(ConfigType.YearConf);
            date.Add((byte)(dateTime.Year / 256));
            date.Add((byte)(dateTime.Year % 256));

            date.Add((byte)(dateTime.Month));
            date.Add((byte)(dateTime.Day));

            date.Add((byte)(dateTime.Hour));
            date.Add((byte)(dateTime.Minute));

            date.Add((byte)(dateTime.Second));

            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, date.ToArray());


        }

        /// <summary>
        /// 对讲配置(包括：话机，终端）
        /// </summary>
        /// <returns></returns>
        public static byte[] Intercom(byte[] headType, int targetId, int commandId, List<TargetInfo> iPEndPoints)
        {
            // Payload layout: ConfigType.Intercom and a count byte, then for each entry a kind
            // byte, the ID from Convert2bit, the address bytes and the port from Convert2bit.
            List<byte> data = new List<byte>();
            data.Add(ConfigType.Intercom);

            // The count is cut to one byte, while the loop still appends every entry after it.
            data.Add((byte)iPEndPoints.Count);
            for (int i = 0; i < iPEndPoints.Count; i++)
            {
                TargetInfo info = iPEndPoints[i];

                if (info.isterm)
                {
                    data.Add(0x01);
                }
                else
                {
                    data.Add(0x00);
                }
                data.AddRange(CommandHandler.Convert2bit(info.Id));

                // GetAddressBytes returns the address in network order, and reversing it sends the
                // last octet first. An IPv4 address adds four bytes and an IPv6 address sixteen,
                // so entry length depends on the address family.
                byte[] address = info.IPEndPoint.Address.GetAddressBytes();
                Array.Reverse(address);
                data.AddRange(address);

                data.AddRange(CommandHandler.Convert2bit(info.IPEndPoint.Port));
            }
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, data.ToArray());
        }

        /// <summary>
        /// 音频参数
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="audioDigits"></param>
        /// <param name="samplingRate"></param>
        /// <param name="mode"></param>
        /// <param name="commandId"></param>
        /// <param name="targetId"></param>
        /// <returns></returns>
        public static byte[] AudioParametersConfCmd(byte[] headType, BitsPerSample audioDigits, SampleRate samplingRate, AudioMode mode, int commandId, int targetId = CommandType.BroadcastPointID)
        {
            // Four bytes: ConfigType.TermParametersConf, then the bits-per-sample, sample-rate and
            // mode enum values, each cast to one byte.
            byte[] subCmd = new byte[] { ConfigType.TermParametersConf, (byte)audioDigits, (byte)samplingRate, (byte)mode };
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, subCmd);
        }

        /// <summary>
        /// 终端角色配置
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="termRole"></param>
        /// <param name="targetId"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] TermRoleConfCmd(byte[] headType, TermRole termRole, int targetId, int commandId)
        {
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, new byte[] { ConfigType.TermRoleConf, (byte)termRole });
        }

        public static byte[] TermVersionCmd(byte[] headType, int targetId, int commandId)
        {
            // The query payload is the marker byte with nothing after it.
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, new byte[] { ConfigType.TermVersion });
        }

        /// <summary>
        /// 设备开机
        /// </summary>
        /// <param name="TargetId"></param>
        /// <param name="connamdId"></param>
        /// <returns></returns>
        public static byte[] PowerOnCmd(int TargetId = CommandType.BroadcastPointID, int connamdId = 0)
        {
            // Power frames always use HeadType.HostToTerm. The second byte is 0x01 to power on and
            // 0x00 to power off.
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, TargetId, connamdId, CommandType.Config, new byte[] { ConfigType.PowerControl, 0X01 });
        }

        /// <summary>
        /// 设备关机
        /// </summary>
        /// <param name="TargetId"></param>
        /// <param name="connamdId"></param>
        /// <returns></returns>
        public static byte[] PowerOffCmd(int TargetId = CommandType.BroadcastPointID, int connamdId = 0)
        {
            return CommandHandler.BuildHPBCP(HeadType.HostToTerm, TargetId, connamdId, CommandType.Config, new byte[] { ConfigType.PowerControl, 0X00 });
        }
        
        /// <summary>
        /// 获取终端名称
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="TargetId"></param>
        /// <param name="connamdId"></param>
        /// <returns></returns>
        public static byte[] GetTermName(byte[] headType, int TargetId, int connamdId)
        {
            return CommandHandler.BuildHPBCP(headType, TargetId, connamdId, CommandType.Config, new byte[] { ConfigType.GetTermName });
        }
        /// <summary>
        /// 设置终端名称
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="TargetId"></param>
        /// <param name="connamdId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static byte[] SetTermName(byte[] headType, int TargetId, int connamdId,string name)
        {
            // The name's UTF-8 bytes follow the marker with no length prefix or terminator, so the
            // payload ends where the name ends. A null name makes Encoding.UTF8.GetBytes throw
            // ArgumentNullException.
            byte[] nameBytes = Encoding.UTF8.GetBytes(name);
            List<byte> dataList = new List<byte>();
            dataList.Add(ConfigType.SetTermName);
            dataList.AddRange(nameBytes);
            return CommandHandler.BuildHPBCP(headType, TargetId, connamdId, CommandType.Config, dataList.ToArray());
        }

        /// <summary>
        /// 设置图片升级开始
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="targetId"></param>
        /// <param name="commandId"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static byte[] SetImageStart(byte[] headType,int targetId,int commandId,int width,int height)
        {
            // The start payload is ConfigType.SetImageStart, then width and height, each as
            // Convert2bit bytes.
            List<byte> dataList = new List<byte>();
            dataList.Add(ConfigType.SetImageStart);
            dataList.AddRange(CommandHandler.Convert2bit(width));
            dataList.AddRange(CommandHandler.Convert2bit(height));
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config,  dataList.ToArray());
        }

        /// <summary>
        /// 设置图片升级某帧内容
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="targetId"></param>
        /// <param name="commandId"></param>
        /// <param name="frame"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static byte[] SetImageData(byte[] headType,int targetId, int commandId,int frame, byte[] buffer)
        {
            // Each chunk carries its frame number and its own length ahead of the bytes, so chunks
            // may differ in size. A null buffer throws at buffer.Length.
            List<byte> dataList = new List<byte>();
            dataList.Add(ConfigType.SetImageData);
            dataList.AddRange(CommandHandler.Convert2bit(frame));
            dataList.AddRange(CommandHandler.Convert2bit(buffer.Length));
            dataList.AddRange(buffer);
            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, dataList.ToArray());
        }

        /// <summary>
        /// 设置图片升级结束
        /// </summary>
        /// <param name="headType"></param>
        /// <param name="targetId"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public static byte[] SetImageEnd(byte[] headType, int targetId, int commandId)
        {
            // The end payload is the ConfigType.SetImageEnd marker alone.
            List<byte> dataList = new List<byte>();
            dataList.Add(ConfigType.SetImageEnd);

            return CommandHandler.BuildHPBCP(headType, targetId, commandId, CommandType.Config, dataList.ToArray());
        }
    }
}
