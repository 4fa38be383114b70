using System;

namespace ZALNOVIO.ETT.XPort
    {
   /// <summary> Transfer Events </summary>
   internal class XPortTransferError : EventArgs
      {
      /// <summary>
      /// Carries no data; raising it signals the error.
      /// </summary>
      public XPortTransferError()
      {
         }
      }
    }
