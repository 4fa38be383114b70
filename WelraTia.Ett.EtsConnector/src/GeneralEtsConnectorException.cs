/*
 * Exception that the message gate constructors throw for any parse failure; ErrorMessage returns
 * the same text as Message.
 */
using System;

namespace WelraTia.Ett.EtsConnector
{
    internal class GeneralEtsConnectorException : Exception
    {
        public string ErrorMessage
        {
            get { return base.Message.ToString(); }
        }

        public GeneralEtsConnectorException(string errorMessage) : base(errorMessage)
        {
        }
    }
}
