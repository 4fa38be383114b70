/*
 * Event arguments that carry one transmitted XPortRecord to subscribers.
 */
using System;

namespace ZALNOVIO.ETT.XPort
    {
   /// <summary> TransferRecord Events </summary>
   internal class XPortRecordTransmitted : EventArgs
      {
      public XPortRecord Record;

      public XPortRecordTransmitted(XPortRecord _XPortRecord)
         {
         Record = _XPortRecord;
         }
      }
    }
