using System;

namespace ZALNOVIO.ETT.Memory.Intel.Events
{
    /// <summary>Implements an extended EventsClass</summary>
    public class IntelHexEvents
    {
        #region internal fire-Events: Error,Ignored,Message,Data,Offset
        /// <summary>
        /// internal used eventHandler to fire an "userError"-Event to whatever
        /// class implemented an EventHandler for this error Message
        /// </summary>
        public event EventHandler<IntelHexStringEvent> Error;

        /// <summary>
        /// internal used eventHandler to fire an ignored line event
        /// </summary>
        public event EventHandler<IntelHexStringEvent> Ignored;

        /// <summary>
        /// internal used eventHandler to fire an "status"-Event to whatever
        /// class implemented an EventHandler for this status Message
        /// </summary>
        public event EventHandler<IntelHexStringEvent> Message;

        /// <summary>
        /// internal used eventHandler to fire data event
        /// </summary>
        public event EventHandler<IntelHexInfoEvent> Data;

        /// <summary>
        /// internal used eventHandler to fire offset event
        /// </summary>
        public event EventHandler<IntelHexInfoEvent> Offset;

        /// <summary>
        /// Each method raises its event only when at least one handler is attached, so an
        /// unobserved event costs nothing.
        /// </summary>
        internal void ggfError(string _Message)
        {
            if ((Error != null))
                Error(this, new IntelHexStringEvent(_Message));
        }

        internal void ggfMessage(string _Message)
        {
            if ((Message != null))
                Message(this, new IntelHexStringEvent(_Message));
        }

        internal void ggfIgnored(string _Line)
        {
            if ((Ignored != null))
                Ignored(this, new IntelHexStringEvent(_Line));
        }

        /// <summary>
        /// Raises Data with a record's address and bytes; the type is set to Data and the offset to
        /// 0.
        /// </summary>
        internal void ggfData(int _Address, byte[] _Data)
        {
            if ((Data != null))
                Data(this, new IntelHexInfoEvent(_Address, _Data));
        }

        /// <summary>
        /// Raises Offset for an extended address record; address and data are left as 0 and null.
        /// </summary>
        internal void ggfOffset(Hex.ETTRecordTyp _Typ, int _Offset)
        {
            if ((Offset != null))
                Offset(this, new IntelHexInfoEvent(_Typ, _Offset));
        }
        #endregion
    }
}
