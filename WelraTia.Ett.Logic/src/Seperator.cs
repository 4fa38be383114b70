using System;

namespace WelraTia.Ett.Logic
{
    /// <summary>
    /// Separator for text import and export.
    /// </summary>
    public enum Seperator //Enum Liste für den Seperator
    {
        Comma,
        Tab,
        Semi
    }
}
