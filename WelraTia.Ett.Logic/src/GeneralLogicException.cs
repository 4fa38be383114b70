/*
 * Exception whose ErrorMessage property returns the Message text given to its constructor.
 */
using System;

namespace WelraTia.Ett.Logic
{
class GeneralLogicException : Exception
{
    public string ErrorMessage
    {
        get { return this.Message.ToString(); }
    }

    public GeneralLogicException(string errorMessage)
        : base(errorMessage)
    {
    }
}
}
