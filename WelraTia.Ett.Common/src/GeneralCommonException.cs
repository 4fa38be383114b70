/*
 * Exception with a plain message, thrown for example by TypeConvert.Int32ToByte when a value
 * exceeds one byte.
 */
using System;

namespace WelraTia.Ett.Common
{
    internal class GeneralCommonException : Exception
    {
        public string ErrorMessage
        {
            get
            {
                return this.Message.ToString();
            }
        }
        
        public GeneralCommonException(string errorMessage) : base(errorMessage)
        {
            
        }
    }
}
