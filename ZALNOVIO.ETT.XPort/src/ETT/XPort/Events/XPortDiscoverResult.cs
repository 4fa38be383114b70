/*
 * Event arguments for one discovery outcome: the devices found, whether the search succeeded, and
 * the failure text (empty on success).
 */
using System;
using System.Collections.Generic;

namespace ZALNOVIO.ETT.XPort.Events
    {
    public class XPortDiscoverResult : EventArgs
        {
        public List<XPortData> Liste;

        public Boolean IsOk;
        public String Message;

        public XPortDiscoverResult(List<XPortData> _Liste, Boolean _fOk, String _sMessage)
            {
            Liste = _Liste;
            IsOk = _fOk;
            Message = _sMessage;
            }
        }
    }
