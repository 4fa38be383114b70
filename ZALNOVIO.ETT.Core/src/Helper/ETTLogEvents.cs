using System;
using ZALNOVIO.ETT.Core.Events;

namespace ZALNOVIO.ETT.Core.Helper
{
    /// <summary>
    /// Event class for all logging related messages
    /// </summary>
    public class ETTLogEvents
    {
        #region Public events

        /// <summary>
        /// Occurs when a debug string is to be 
        /// sent to the logging object
        /// </summary>
        public event EventHandler<EventString> MsgDebug;

        /// <summary>
        /// Occurs when an information string is to be 
        /// sent to the logging object
        /// </summary>
        public event EventHandler<EventString> MsgInfo;

        /// <summary>
        /// Occurs when a error string is to be 
        /// sent to the logging object
        /// </summary>
        public event EventHandler<EventString> MsgError;

        /// <summary>
        /// Occurs when an exception is to be 
        /// sent to the logging object
        /// </summary>
        public event EventHandler<EventException> MsgException;

        #endregion Public events

        #region Protected methods

        /// <summary>
        /// Raises the <see cref="MsgDebug"/> event
        /// </summary>
        /// <param name="_Text">The debug text</param>
        /// <returns><c>true</c> if event was fired, <c>false</c> otherwise</returns>
        protected bool fireMsgDebug(string _Text)
        {
            // Check for callback
            if (MsgDebug == null)
            {
                // EventHandler not defined, no firing
                return false;
            }

            // Raise event
            MsgDebug(this, new EventString(_Text));
            // The return value only says whether a subscriber was attached; handlers run
            // synchronously on the calling thread, and any exception they throw reaches the caller
            // instead of this return.
            return true;
        }

        /// <summary>
        /// Raises the <see cref="MsgDebug"/> event
        /// </summary>
        /// <param name="_Sender">The event sender</param>
        /// <param name="_Event">The arguments of the event</param>
        /// <returns><c>true</c> if event was fired, <c>false</c> otherwise</returns>
        protected bool fireMsgDebug(object _Sender, EventString _Event)
        {
            // Check for callback
            if (MsgDebug == null)
            {
                // EventHandler not defined, no firing
                return false;
            }

            // Raise event
            MsgDebug(_Sender, _Event);
            // The sender is passed through unchanged, so a forwarded event still names the object
            // that first raised it rather than this relay.
            return true;
        }

        /// <summary>
        /// Raises the <see cref="MsgInfo"/> event
        /// </summary>
        /// <param name="_Text">The information text</param>
        /// <returns><c>true</c> if event was fired, <c>false</c> otherwise</returns>
        protected bool fireMsgInfo(string _Text)
        {
            // Check for callback
            if (MsgInfo == null)
            {
                // EventHandler not defined, no firing
                return false;
            }

            // Raise event
            MsgInfo(this, new EventString(_Text));
            // Returns false, with no error, when nobody has subscribed, so callers cannot tell a
            // dropped message from a disabled channel.
            return true;
        }

        /// <summary>
        /// Raises the <see cref="MsgInfo"/> event
        /// </summary>
        /// <param name="_Sender">The event sender</param>
        /// <param name="_Event">The arguments of the event</param>
        /// <returns><c>true</c> if event was fired, <c>false</c> otherwise</returns>
        protected bool fireMsgInfo(object _Sender, EventString _Event)
        {
            // Check for callback
            if (MsgInfo == null)
            {
                // EventHandler not defined, no firing
                return false;
            }

            // Raise event
            MsgInfo(_Sender, _Event);
            // This overload lets a subclass relay an info event from a child object, keeping its
            // sender and its original argument instance.
            return true;
        }

        /// <summary>
        /// Raises the <see cref="MsgError"/> event
        /// </summary>
        /// <param name="_Text">The error text</param>
        /// <returns><c>true</c> if event was fired, <c>false</c> otherwise</returns>
        protected bool fireMsgError(string _Text)
        {
            // Check for callback
            if (MsgError == null)
            {
                // EventHandler not defined, no firing
                return false;
            }

            // Raise event
            MsgError(this, new EventString(_Text));
            // Error text is wrapped in a new EventString, and this object is the sender.
            return true;
        }

        /// <summary>
        /// Raises the <see cref="MsgError"/> event
        /// </summary>
        /// <param name="_Sender">The event sender</param>
        /// <param name="_Event">The arguments of the event</param>
        /// <returns><c>true</c> if event was fired, <c>false</c> otherwise</returns>
        protected bool fireMsgError(object _Sender, EventString _Event)
        {
            // Check for callback
            if (MsgError == null)
            {
                // EventHandler not defined, no firing
                return false;
            }

            // Raise event
            MsgError(_Sender, _Event);
            // The same EventString instance goes to every subscriber, so all of them see the same
            // argument object.
            return true;
        }

        /// <summary>
        /// Raises the <see cref="MsgException"/> event
        /// </summary>
        /// <param name="_ex">The exception</param>
        /// <returns><c>true</c> if event was fired, <c>false</c> otherwise</returns>
        protected bool fireMsgException(Exception _ex)
        {
            // Check for callback
            if (MsgException == null)
            {
                // EventHandler not defined, no firing
                return false;
            }

            // Raise event
            MsgException(this, new EventException(_ex));
            // The exception is wrapped as given and never rethrown here, so a null exception still
            // raises the event with a null Value.
            return true;
        }

        /// <summary>
        /// Raises the <see cref="MsgException"/> event
        /// </summary>
        /// <param name="_Sender">The event sender</param>
        /// <param name="_Event">The arguments of the event</param>
        /// <returns><c>true</c> if event was fired, <c>false</c> otherwise</returns>
        protected bool fireMsgException(object _Sender, EventException _Event)
        {
            // Check for callback
            if (MsgException == null)
            {
                // EventHandler not defined, no firing
                return false;
            }

            // Raise event
            MsgException(_Sender, _Event);
            // Used by the EventHandler_Msg* relays, which subscribe to a child's events and
            // re-raise them here.
            return true;
        }

        /// <summary>
        /// Default event handler for <see cref="MsgException"/> event
        /// </summary>
        /// <param name="sender">The object of the event</param>
        /// <param name="e">The event arguments</param>
        protected void EventHandler_MsgException(object sender, EventException e)
        {
            // Just raise event
            fireMsgException(sender, e);
        }

        /// <summary>
        /// Default event handler for <see cref="MsgError"/> event
        /// </summary>
        /// <param name="sender">The object of the event</param>
        /// <param name="e">The event arguments</param>
        protected void EventHandler_MsgError(object sender, EventString e)
        {
            // Just raise event
            fireMsgError(sender, e);
        }

        /// <summary>
        /// Default event handler for <see cref="MsgInfo"/> event
        /// </summary>
        /// <param name="sender">The object of the event</param>
        /// <param name="e">The event arguments</param>
        protected void EventHandler_MsgInfo(object sender, EventString e)
        {
            // Just raise event
            fireMsgInfo(sender, e);
        }

        /// <summary>
        /// Default event handler for <see cref="MsgDebug"/> event
        /// </summary>
        /// <param name="sender">The object of the event</param>
        /// <param name="e">The event arguments</param>
        protected void EventHandler_MsgDebug(object sender, EventString e)
        {
            // Just raise event
            fireMsgDebug(sender, e);
        }

        #endregion Protected methods
    }
}
