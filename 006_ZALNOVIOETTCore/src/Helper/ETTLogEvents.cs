/*
 * Base class that gives derived types four logging events and protected helpers to raise them.
 * Each fire method returns false when nobody is subscribed and true after invoking the handlers.
 * The text overloads wrap the message with this object as sender, while the overloads that take an
 * event pass the sender and arguments through unchanged. The EventHandler_ methods match the event
 * handler signature, so they can be attached to another object's events to relay its messages as
 * this object's own events, keeping the original sender.
 */
using System;
using ZALNOVIO.ETT.Core.Events;

namespace ZALNOVIO.ETT.Core.Helper
{
    public  class ETTLogEvents
    {
        public event EventHandler<EventString> MsgDebug;
        public event EventHandler<EventString> MsgInfo;
        public event EventHandler<EventString> MsgError;
        public event EventHandler<EventException> MsgException;

        protected bool fireMsgDebug(string _Text)
        {
            if (MsgDebug == null) return false;
            MsgDebug(this, new EventString(_Text));
            return true;
        }

        protected bool fireMsgDebug(object _Sender, EventString _Event)
        {
            if (MsgDebug == null) return false;
            MsgDebug(_Sender, _Event);
            return true;
        }

        protected bool fireMsgInfo(string _Text)
        {
            if (MsgInfo == null) return false;
            MsgInfo(this, new EventString(_Text));
            return true;
        }

        protected bool fireMsgInfo(object _Sender, EventString _Event)
        {
            if (MsgInfo == null) return false;
            MsgInfo(_Sender, _Event);
            return true;
        }

        protected bool fireMsgError(string _Text)
        {
            if (MsgError == null) return false;
            MsgError(this, new EventString(_Text));
            return true;
        }

        protected bool fireMsgError(object _Sender, EventString _Event)
        {
            if (MsgError == null) return false;
            MsgError(_Sender, _Event);
            return true;
        }

        protected bool fireMsgException(Exception _ex)
        {
            if (MsgException == null) return false;
            MsgException(this, new EventException(_ex));
            return true;
        }

        protected bool fireMsgException(object _Sender, EventException _Event)
        {
            if (MsgException == null) return false;
            MsgException(_Sender, _Event);
            return true;
        }

        /// <summary>
        /// The relay goes through fireMsgException, so with no subscriber on this object the
        /// relayed exception goes nowhere.
        /// </summary>
        protected void EventHandler_MsgException(object sender, EventException e)
        {
            fireMsgException(sender, e);
        }

        protected void EventHandler_MsgError(object sender, EventString e)
        {
            fireMsgError(sender, e);
        }

        protected void EventHandler_MsgInfo(object sender, EventString e)
        {
            fireMsgInfo(sender, e);
        }

        protected void EventHandler_MsgDebug(object sender, EventString e)
        {
            fireMsgDebug(sender, e);
        }
    }
}
