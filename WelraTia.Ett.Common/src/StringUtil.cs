using System;
using System.IO;
using System.Text;

namespace WelraTia.Ett.Common
{
    public class StringUtil
    {
        #region "UTF-8 Encoding"
        /// <summary>
        /// GetBytes writes no byte order mark.
        /// </summary>
        public static Byte[] StringToByteArray(String str)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(str);
        }
        #endregion

        public static string ByteArrayToString(Byte[] arr)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(arr);
        }


        /// <summary>
        /// The reader is not disposed, so the stream stays open after reading. The stream must be
        /// seekable, as Position is reset.
        /// </summary>
        public static string MemorySteamToString(MemoryStream ms)
        {
            ms.Position = 0;

            StreamReader reader = new StreamReader(ms);

            return reader.ReadToEnd();
        }

        public static string StreamToString(Stream stream)
        {
            stream.Position = 0;
            // Disposing the reader also closes the stream, so it cannot be used afterwards.
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        public static Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            // Disposing the writer would close the returned stream, so it is only flushed. Text is
            // written as UTF-8 without a byte order mark.
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }


        /// <summary>
        /// Prüft, ob ein char von Net akzeptiert wird oder nicht. Deutsche Umlaute sind z.B. von DHCP nicht zugelässig
        /// </summary>
        private static bool IsValidDHCPChar(char _c)
        { 
            // Only ASCII letters, digits and hyphen pass; umlauts and spaces fail.
            bool Klein = _c >= 'a' && _c <= 'z';
		    bool Grofl = _c >= 'A' && _c <= 'Z';
            bool Ziff = _c >= '0' && _c <= '9';
		    bool Than = _c == '-';

            return Klein || Grofl || Ziff || Than == true;
        }


        /// <summary>
        ///  Prüft, ob ein String Anfang oder Ende nicht im Bindestrich hängt
        /// </summary>
        /// <param name="text"></param>
        public static bool CheckBorders(string text)
        {
            return(!text.StartsWith("-") && !text.EndsWith("-"));
        }


        /// <summary>
        /// Prüft, ob ein String On Net-Namenskonvention genügt.
        /// </summary>
        /// <param name="text"></param>
        public static bool CheckName(string text)
        {
            bool bl_ok = true;
			string nam = text;
          
			
			// A null name throws here, before the empty check; an empty name counts as valid.
			if (nam.Length > 63) return false;// zu lang

			if (!String.IsNullOrEmpty(nam)) // Name ist nicht leer
			{
				for (int l = 0; l < nam.Length; l++)
				{
					char wc = Convert.ToChar(nam.Substring(l, 1));
					if (!IsValidDHCPChar(wc))
						bl_ok = false;
				}

				bl_ok = !CheckBorders(nam) ? false : bl_ok; // falscher Anfang oder Ende
			}
            
			return bl_ok;
        }



        /// <summary>
        /// Namen in der vorgegebenen Länge auf On Net-Namenskonvention bereinigen.
        /// Bei falscher Korrektur wird der String  letztenendes auf DMX-Gate3 gesetzt. 
        /// </summary>
        public static string CleanName(string s)
        {
            // Truncating first keeps the result at 63 characters or fewer, since later steps only
            // replace or remove.
            if(s.Length > 63) s = s.Remove(63);



            StringBuilder sb = new StringBuilder();

            
			if (!CheckName(s))// Namenskonvention beachten
			{
				for (int l = 0; l < s.Length; l++)
				{
					
					char wc = Convert.ToChar(s.Substring(l, 1));
					if (IsValidDHCPChar(wc))
					{
						sb.Append(wc);
					}
					else
					{
						sb.Append("-");
					}
				}
			}
			else
            {
                sb.Append(s);
            }
            // Each pass drops a border hyphen, and an empty string passes CheckBorders, so the
            // loop ends. Example: "Küche 2" becomes "K-che-2", and "-ab-" becomes "ab".
            while (!CheckBorders(sb.ToString())) 
            {
                if(sb.ToString().StartsWith("-")) sb.Remove(0, 1);
                if(sb.ToString().EndsWith("-")) sb.Remove(sb.Length - 1, 1);
            }

            if (sb.ToString().Length == 0) return "DMX-Gate3"; else
                return sb.ToString();
        }
    }
}
