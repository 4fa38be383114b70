/*
 * Event arguments that carry one received XPortRecord to subscribers.
 */
using System;

namespace ZALNOVIO.ETT.XPort
    {
   /// <summary> TransferRecord Events </summary>
   internal class XPortRecordReceived : EventArgs
      {
      public XPortRecord Record;

      public XPortRecordReceived(XPortRecord _XPortRecord)
         {
         Record = _XPortRecord;
         }
      }
    }
