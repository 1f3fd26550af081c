using System;

namespace draneRio
{
    /// <summary>
    /// One received alarm as the alarm lists show it. A struct, so that each row the read
    /// methods Add to a list is a copy of the variable they fill again on the next pass.
    /// </summary>
    public struct setAlarm
    {
        public int receivedAlarmID { get; set; }
        public string deviceLabel { get; set; }
        public string parameterName { get; set; }
        public float parameterValue { get; set; }
        public DateTime alarmDateTime { get; set; }
    }
}
