namespace ZALNOVIO.ETT.XPort
{
    using System;

    /// <summary>
    /// XPortResult
    /// </summary>
    public class XPortResult : EventArgs
    {
        #region "Variables"

        /// <summary>
        /// Success byte[]
        /// </summary>
        public Byte[] Data;

        /// <summary>
        /// Operation successfully
        /// </summary>
        public bool IsOk;

        /// <summary>
        /// Error message
        /// </summary>
        public string Message;

        #endregion

        /// <summary>
        /// construction
        /// </summary>
        /// <param name="_Data"></param>
        /// <param name="_fOk"></param>
        /// <param name="_sMessage"></param>
        public XPortResult(Byte[] _Data, bool _fOk, string _sMessage)
        {
            // Data may be null when IsOk is false, e.g. a timeout before anything is received.
            this.Data = _Data;
            this.IsOk = _fOk;
            this.Message = _sMessage;
        }
    }
}
