using System;

namespace ZALNOVIO.ETT.Net
{
    /// <summary>
    /// One entry of a Unix-style FTP detailed listing.
    /// </summary>
    public class ETTDirectoryItem
    {
        public string Name  { get; private set; }
        public string Group { get; private set; }
        public string Owner { get; private set; }
        public string Rights { get; private set; }
        public ETTDirectoryItem() {}
        /// <summary>
        /// Expects the Unix listing layout: rights, links, owner, group, size, month, day, time or
        /// year, name. Any line with fewer fields returns false.
        /// </summary>
        public bool InitFromFtpLine(string _Line, bool _Dotted)
        {
            try
            {
                // Runs of spaces collapse to one so the fields fall on fixed indices; the name
                // takes the rest of the line, its own spaces included.
                while (_Line.Contains("  "))
                {
                    _Line = _Line.Replace("  ", " ");
                }
                string[] Items = _Line.Split(new char[] { ' ' }, 9);
                Rights = Items[0];
                Owner = Items[2];
                Group = Items[3];
                Name = Items[8];


                if (!_Dotted)
                {
                    if (Name == ".")  return false;
                    if (Name == "..") return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
