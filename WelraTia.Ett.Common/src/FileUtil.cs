/*
 * Reads or writes a whole text file in one call each, letting any I/O exception reach the caller.
 */
using System;
using System.IO;

namespace WelraTia.Ett.Common
{
    public class FileUtil
    {
        public static string ReadFile(string fullPath)
        {
            return File.ReadAllText(fullPath);
        }

        public static Boolean WriteFile(string fullPath, string content)
        {
            // Replaces any existing content; failures throw, so true is only ever returned after a
            // completed write.
            File.WriteAllText(fullPath, content);
            return true;
        }
    }
}
