/*
 * Wraps the Windows ODBC installer library to list the installed ODBC drivers and to add or remove
 * user data sources for a given driver. The driver name passed to the create and remove methods is
 * the same kind of name that GetOdbcDriverNames returns. Both DSN methods turn KEY=value pairs
 * into one null-separated attribute string before calling SQLConfigDataSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace PostgreSQLODBC
{
    public static class OdbcUtility
    {
        [DllImport("odbccp32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool SQLGetInstalledDriversW(Char[] lpszBuf, UInt16 cbufMax, out UInt16 pcbBufOut);

        [DllImport("odbccp32.dll", CharSet = CharSet.Unicode, EntryPoint = "SQLConfigDataSourceW")]
        private static extern bool SQLConfigDataSource(IntPtr hwndParent, int fRequest, string lpszDriver, string lpszAttributes);

        /// <summary>
        /// Returns null rather than an empty array when the installer call fails.
        /// </summary>
        public static string[] GetOdbcDriverNames()
        {
            string[] driverList = null;

            // The buffer uses the largest length a UInt16 can express, so the size passed as
            // cbufMax matches the array.
            Char[] cBuf = new Char[ushort.MaxValue];
            UInt16 charCount;

            if (SQLGetInstalledDriversW(cBuf, ushort.MaxValue, out charCount))
            {
                // charCount counts characters written including the final extra null of the
                // double-null-terminated list; dropping it avoids a trailing empty entry after
                // Split. If charCount is 0, charCount - 1 is -1 and the array allocation throws.
                Char[] stringBuf = new Char[charCount - 1];

                Array.Copy(cBuf, stringBuf, charCount - 1);

                driverList = new string(stringBuf).Split('\0');
            }

            return driverList;
        }

        public static bool CreateDataSource(string odbcDriver, string name, string server, string database, string uid, string password, string port)
        {
            List<string> odbcEntrys = new List<string>()
            {
                "DSN=" + name,
                "SERVER=" + server,
                "DATABASE=" + database,
                "UID=" + uid,
                "PASSWORD=" + password,
                "PORT=" + port,
            };

            // Each pair gets a trailing null, for example "DSN=a\0SERVER=b\0". The terminator
            // added when the string is marshalled then supplies the second null that ends the
            // list.
            string odbcAddString = odbcEntrys.Aggregate("", (str, line) => str + line + "\0");

            // ODBC_ADD_DSN adds the user DSN or replaces an existing one; IntPtr.Zero suppresses the
            // driver's setup dialog. Returns false on failure without further detail.
            return SQLConfigDataSource(IntPtr.Zero, OdbcRequestModes.ODBC_ADD_DSN, odbcDriver, odbcAddString);
        }

        public static void RemoveTemporaryDsn(string odbcDriver, string name)
        {
            // Only the DSN key is needed to identify the data source to delete.
            List<string> odbcEntrys = new List<string>()
            {
                "DSN=" + name,
            };

            string odbcRemoveString = odbcEntrys.Aggregate("", (str, line) => str + line + "\0");

            SQLConfigDataSource(IntPtr.Zero, OdbcRequestModes.ODBC_REMOVE_DSN, odbcDriver, odbcRemoveString);
        }

        /// <summary>
        /// Request codes 1 to 3 act on user DSNs and 4 to 6 on system DSNs. Only ODBC_ADD_DSN and
        /// ODBC_REMOVE_DSN are used in this class.
        /// </summary>
        public static class OdbcRequestModes
        {
            public static int ODBC_ADD_DSN = 1;
            public static int ODBC_CONFIG_DSN = 2;
            public static int ODBC_REMOVE_DSN = 3;
            public static int ODBC_ADD_SYS_DSN = 4;
            public static int ODBC_CONFIG_SYS_DSN = 5;
            public static int ODBC_REMOVE_SYS_DSN = 6;
        }
    }
}
