using System.IO;
using System.Xml.Serialization;
namespace EasyLogUSB
{
    /// <summary>
    /// Stores the logger's temporary setup as XML in a file named "tempconfig" plus the logger
    /// type, in the current directory.
    /// </summary>
    class TemporyConfig
    {
        //Default file name for config 
        private string sourceFile = "tempconfig";

        //Default directory for config - current directory
        private string sourceFolder = "";

        public TemporyConfig(string loggerType)
        {
            // Each logger type gets its own file, so setups for different types never overwrite
            // each other.
            sourceFile = sourceFile + loggerType;
        }

        /// <summary>
        /// Process configuration data from XML block
        /// </summary>
        public bool LoadConfig()
        {
            bool loaded = false;
            if (File.Exists(sourceFile))
            {
                FileStream setting_file = File.Open(sourceFile, FileMode.Open);
                try
                {
                    XmlSerializer serialise_setting = new XmlSerializer(typeof(GFXCONFIG));
                    globalClass.gfxconfig = (GFXCONFIG)serialise_setting.Deserialize(setting_file);
                    loaded = true;
                }
                finally
                {
                    setting_file.Close();
                }
            }
            else
            {
                // A missing file is created with empty blocks, and those blocks replace the
                // current setup in memory too.
                SaveConfig();
            }
            // True only when the file was read.
            return loaded;
        }


        public bool SaveConfig()
        {
            bool saved = false;
            if (!File.Exists(sourceFile))
            {
                FileStream setting_file = File.Create(sourceFile);
                setting_file.Close();
                // Zeroed blocks: 512 bytes of setup and 256 bytes for each of the four channels.
                globalClass.gfxconfig.configBlock = new byte[512];
                globalClass.gfxconfig.ConfigChannel1 = new byte[256];
                globalClass.gfxconfig.ConfigChannel2 = new byte[256];
                globalClass.gfxconfig.ConfigChannel3 = new byte[256];
                globalClass.gfxconfig.ConfigChannel4 = new byte[256];
                // FileMode.Create truncates, so a shorter setup leaves no old bytes behind.
                FileStream setting_file1 = File.Open(sourceFile, FileMode.Create);
                XmlSerializer serialise_setting1 = new XmlSerializer(typeof(GFXCONFIG));
                serialise_setting1.Serialize(setting_file1, globalClass.gfxconfig);
                setting_file1.Close();
            }
            else
            {
                FileStream setting_file = File.Open(sourceFile, FileMode.Create);
                XmlSerializer serialise_setting = new XmlSerializer(typeof(GFXCONFIG));
                serialise_setting.Serialize(setting_file, globalClass.gfxconfig);
                setting_file.Close();
            }
            return saved;
        }
    }
}
