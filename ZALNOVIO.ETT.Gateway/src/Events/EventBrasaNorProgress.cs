using System;

namespace ZALNOVIO.ETT.Gateway.Events
{
    /// <summary>
    /// Progress of a gateway job: a major step and a minor step, each with a text and a percentage,
    /// and the time run since the object was created.
    /// </summary>
    public class EventBrasaNorProgress : EventArgs
    {
        private DateTime m_Start;

        public string MajorInfo { get; set; }
        public string MinorInfo { get; set; }
        public int MajorProgress { get; set; }
        public int MinorProgress { get; set; }
        public TimeSpan TimeRun { get; set; }

        public EventBrasaNorProgress()
        {
            m_Start = DateTime.Now;
            MajorInfo = string.Empty;
            MinorInfo = string.Empty;
        }

        public void UpdateRuntime()
        {
            TimeRun = DateTime.Now - m_Start;
        }
    }
}
