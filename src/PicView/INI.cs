using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

namespace PicView
{
    /// <summary>
    /// Wraps the Win32 profile functions. Every call reads or writes the file itself, and all
    /// members are static.
    /// </summary>
    class INI
    {
        /// <summary>
        /// Without a CharSet, strings are marshalled as ANSI and the A variants of these functions
        /// are bound.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string lpAppName,
            string lpKeyName, string lpString, string lpFileName);
        [DllImport("kernel32")]
        private static extern uint GetPrivateProfileString(string lpAppName,
            string lpKeyName, string lpDefault, StringBuilder lpReturnedString,
            int nSize, string lpFileName);
        [DllImport("kernel32")]
        private static extern uint GetPrivateProfileSectionNames(byte[] lpszReturnBuffer,
            int nSize, string lpFileName);
        [DllImport("kernel32")]
        private static extern uint GetPrivateProfileSection(string lpAppName,
            byte[] lpReturnedString, uint nSize, string lpFileName);

        /// <summary>
        ///  Retrieves all section names contained in the specified initialization file.
        /// </summary>
        public static string[] GetSectionNames(string sFileName)
        {
            // Lists longer than 32768 bytes are cut off at the buffer end.
            byte[] baBuffer = new byte[32768];		// Buffer for the returned strings
            // The names come back separated by '\0', and the count excludes the final terminator.
            uint iCount = GetPrivateProfileSectionNames(baBuffer, 32768, sFileName);
            string s = Encoding.UTF8.GetString(baBuffer, 0, (int)iCount);
            // RemoveEmptyEntries drops the trailing empty piece. A missing file or section gives
            // an empty array.
            return s.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        ///  Retrieves all values contained in the given section of the specified initialization file.
        ///  Returns name=value pairs should separate them yourself.
        /// </summary>
        public static string[] GetAllValues(string sFileName, string sSection)
        {
            byte[] baBuffer = new byte[32768];		// Buffer for the returned strings
            // Each entry is one "key=value" line of the section.
            uint iCount = GetPrivateProfileSection(sSection, baBuffer, 32768, sFileName);
            string s = Encoding.UTF8.GetString(baBuffer, 0, (int)iCount);
            return s.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        ///  Retrieves a string from the specified initialization file.
        /// </summary>
        private static string GetString(string sFileName, string sSection, string sKey,
                    string sDefault, int iBufferLen)
        {
            // A value longer than iBufferLen - 1 characters is truncated to fit.
            StringBuilder RetVal = new StringBuilder(iBufferLen);
            GetPrivateProfileString(sSection, sKey, sDefault, RetVal,
                                       iBufferLen, sFileName);
            return RetVal.ToString();
        }

        /// <summary>
        /// Reads a string from the specified initialization file.
        /// </summary>
        public static string ReadString(string sFileName, string sSection, string sKey, string sDefault)
        {
            // Allows values of up to 102399 characters.
            return GetString(sFileName, sSection, sKey, sDefault, 102400);
        }

        /// <summary>
        /// Writes a string to the specified initialization file.
        /// </summary>
        public static bool WriteString(string sFileName, string sSection, string sKey, string sValue)
        {
            // A non-zero result means success. Under the Win32 contract, a null sValue deletes the
            // key.
            return (WritePrivateProfileString(sSection, sKey, sValue, sFileName) != 0);
        }

        /// <summary>
        /// Reads a 32-bit Integer from the specified initialization file.
        /// </summary>
        public static int ReadInt32(string sFileName, string sSection, string sKey, int iDefault)
        {
            string s;

            // 12 characters hold "-2147483648" (11) plus the terminator.
            s = GetString(sFileName, sSection, sKey, iDefault.ToString(), 12);

            try
            {
                // Non-numeric or out-of-range text throws and falls back to iDefault. A missing
                // key already yields iDefault as text.
                return Convert.ToInt32(s);
            }
            catch
            {
                return iDefault;
            }
        }

        /// <summary>
        /// Writes a 32-bit integer to the specified initialization file.
        /// </summary>
        public static bool WriteInt32(string sFileName, string sSection, string sKey, int iValue)
        {
            return (WritePrivateProfileString(sSection, sKey, iValue.ToString(), sFileName) != 0);
        }

        /// <summary>
        /// Reads a 64-bit Integer from the specified initialization file.
        /// </summary>
        public static long ReadInt64(string sFileName, string sSection, string sKey, long iDefault)
        {
            string s;

            // 22 characters hold "-9223372036854775808" (20) plus the terminator.
            s = GetString(sFileName, sSection, sKey, iDefault.ToString(), 22);

            try
            {
                return Convert.ToInt64(s);
            }
            catch
            {
                return iDefault;
            }
        }

        /// <summary>
        /// Writes a 64-bit integer to the specified initialization file.
        /// </summary>
        public static bool WriteInt64(string sFileName, string sSection, string sKey, long iValue)
        {
            return (WritePrivateProfileString(sSection, sKey, iValue.ToString(), sFileName) != 0);
        }

        /// <summary>
        /// Reads a 32-bit unsigned Integer from the specified initialization file.
        /// </summary>
        public static uint ReadUInt32(string sFileName, string sSection, string sKey, uint iDefault)
        {
            string s;

            // 12 characters hold "4294967295" (10) plus the terminator.
            s = GetString(sFileName, sSection, sKey, iDefault.ToString(), 12);

            try
            {
                return Convert.ToUInt32(s);
            }
            catch
            {
                return iDefault;
            }
        }

        /// <summary>
        /// Writes a 32-bit unsigned integer to the specified initialization file.
        /// </summary>
        public static bool WriteUInt32(string sFileName, string sSection, string sKey, uint iValue)
        {
            return (WritePrivateProfileString(sSection, sKey, iValue.ToString(), sFileName) != 0);
        }

        /// <summary>
        /// Reads a 64-bit unsigned Integer from the specified initialization file.
        /// </summary>
        public static ulong ReadUInt64(string sFileName, string sSection, string sKey, ulong iDefault)
        {
            string s;

            // 22 characters hold "18446744073709551615" (20) plus the terminator.
            s = GetString(sFileName, sSection, sKey, iDefault.ToString(), 22);

            try
            {
                return Convert.ToUInt64(s);
            }
            catch
            {
                return iDefault;
            }
        }

        /// <summary>
        /// Writes a 64-bit unsigned integer to the specified initialization file.
        /// </summary>
        public static bool WriteUInt64(string sFileName, string sSection, string sKey, ulong iValue)
        {
            return (WritePrivateProfileString(sSection, sKey, iValue.ToString(), sFileName) != 0);
        }

        /// <summary>
        /// Reads a Boolean from the specified initialization file.
        /// </summary>
        public static bool ReadBoolean(string sFileName, string sSection, string sKey, bool bDefault)
        {
            // 8 characters hold "False" with room to spare. Longer stored text is cut to 7
            // characters.
            string s = GetString(sFileName, sSection, sKey, bDefault.ToString(), 8);

            // Numeric forms are checked before parsing, and "-1" counts as true.
            if (s == "0") return false;
            else if (s == "1" || s == "-1") return true;

            try
            {
                // Convert.ToBoolean accepts only "true" or "false", so any other text falls back
                // to bDefault.
                return Convert.ToBoolean(s.ToLower());
            }
            catch
            {
                return bDefault;
            }
        }

        /// <summary>
        /// Writes a Boolean to the specified initialization file.
        /// </summary>
        public static bool WriteBoolean(string sFileName, string sSection, string sKey, bool bValue)
        {
            // bool.ToString writes "True" or "False", which ReadBoolean reads back.
            return (WritePrivateProfileString(sSection, sKey, bValue.ToString(), sFileName) != 0);
        }
    }
}
