/*
 * Defines SOS codes from 0x00 for cancel to 0x03 for alarm reports.
 */
namespace Swan.IPCAS.Command
{
    class SMSBuilder
    {
        public enum SOS
        {
            Cancel=0x00,//取消sos
            FireAlarm=0x01,//火警报告
            WarterAlarm=0x02,//浸水报告
            StealAlarm=0x03,//警报报告
        }


    }


}
