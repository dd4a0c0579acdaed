/*
 * Holds process-wide logger state as static members of one class, so every form and routine in the
 * program reads and writes the same values with no instance to pass around. It keeps the logger's
 * type and config type codes, the raw configuration bytes, per-channel byte arrays,
 * temperature-unit codes, several status flags, the default folder and the names of open forms.
 * Every property is a plain pass-through to its backing field, with no validation, change
 * notification or locking, so the last writer wins and callers must set values before other code
 * reads them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EasyLogUSB
{
    internal class globalClass
    {
        public static GFXCONFIG gfxconfig;
        
        /// <summary>
        /// The setter swaps in a whole new list, so any caller still holding the old reference
        /// keeps editing a list the class no longer returns.
        /// </summary>
        private static List<string> m_openforms = new List<string>();
        private static int m_loggertype;
        private static int m_nameConfigType;
        private static int m_ConfigSize;
        private static int m_alarmConfigType;
        private static int m_alarmrhConfigType;
        private static int m_startConfigType;

        public static int loggertype
        {
            get
            {
                return m_loggertype;
            }
            set
            {
                m_loggertype = value;
            }
        }

        public static int nameConfigType
        {
            get
            {
                return m_nameConfigType;
            }
            set
            {
                m_nameConfigType = value;
            }
        }

        public static int ConfigSize
        {
            get
            {
                return m_ConfigSize;
            }
            set
            {
                m_ConfigSize = value;
            }
        }

        public static int alarmConfigType
        {
            get
            {
                return m_alarmConfigType;
            }
            set
            {
                m_alarmConfigType = value;
            }
        }

        public static int alarmrhConfigType
        {
            get
            {
                return m_alarmrhConfigType;
            }
            set
            {
                m_alarmrhConfigType = value;
            }
        }

        public static int startConfigType
        {
            get
            {
                return m_startConfigType;
            }
            set
            {
                m_startConfigType = value;
            }
        }

        public static List<string> openforms
        {
            get
            {
                return m_openforms;
            }
            set
            {
                m_openforms = value;
            }
        }

        //This is a Byte[1536] containing the contents of the 12 pages of Configuration from the connected logger
        public static byte[] configBlock = new byte[1536];

        //Byte[256] arrays containing the Ch1-4 configuration contents from 'configBlock'
        public static byte[] ConfigChannel1 = new byte[256];
        public static byte[] ConfigChannel2 = new byte[256];
        public static byte[] ConfigChannel3 = new byte[256];
        public static byte[] ConfigChannel4 = new byte[256];
        public static ushort[] bitValues = new ushort[16];
        private static bool savingFile = false;

        public static bool SavingFile
        {
            get { return savingFile; }
            set { savingFile = value; }
        }

        /// <summary>
        /// InitialTempUnit, tempunit and LoadedTempUnit are independent fields, and setting one
        /// never updates the others.
        /// </summary>
        private static int initialTempUnit = 0;

        public static int InitialTempUnit
        {
            get { return initialTempUnit; }
            set { initialTempUnit = value; }
        }

        /// <summary>
        /// Used as a composite format string, "{0:0.0}" gives one decimal place; 21.46 becomes
        /// "21.5" and 3 becomes "3.0".
        /// </summary>
        private static string decimalFormatString = "{0:0.0}";

        public static string DecimalFormatString
        {
            get { return decimalFormatString; }
            set { decimalFormatString = value; }
        }



        private static bool presumedStopped = false;

        public static bool PresumedStopped
        {
            get { return presumedStopped; }
            set { presumedStopped = value; }
        }

        /// <summary>
        /// Environment.SpecialFolder.Personal resolves to the current user's Documents folder, and
        /// it is read once when the class is first used.
        /// </summary>
        private static string defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        public static string DefaultDirectory
        {
            get { return defaultDirectory; }
            set { defaultDirectory = value; }
        }

        private static bool unconfigured = false;
        public  static bool Unconfigured
        {
            get { return unconfigured; }
            set { unconfigured = value; }
        }

        private static bool isTest = false;
        public static bool IsTest
        {
            get { return isTest; }
            set { isTest = value; }
        }

        private static int m_tempunit;

        public static int tempunit
        {
            get { return m_tempunit; }
            set { m_tempunit = value; }
        }

        private static int loadedTempUnit;

        public static int LoadedTempUnit
        {
            get { return loadedTempUnit; }
            set { loadedTempUnit = value; }
        }
        private static bool okConvert = false;
        public static bool OkConvert
        {
            get { return okConvert; }
            set { okConvert = value; }
        }

        /// <summary>
        /// Cal_Version has a getter only, so code outside this class can read it but cannot set it.
        /// </summary>
        private static bool cal_version = false;
        public static bool Cal_Version
        {
            get { return cal_version; }
        }
        
    }

}
