using System;

namespace ZALNOVIO.ETT.Language.Events
{
    /// <summary>
    /// Text that was looked up and not found: namespace, region and key.
    /// </summary>
    public class EventTranslation : EventArgs
    {
        public string NameSpace { get; private set; }

        public string Region { get; private set; }

        public string Input { get; private set; }

        public EventTranslation(string _NameSpace, string _Region, string _Input)
        {
            NameSpace = _NameSpace;
            Region = _Region;
            Input = _Input;
        }
    }
}
