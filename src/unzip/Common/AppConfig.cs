using System;
using System.IO;
using System.Xml.Linq;

namespace unzip.Common
{
    /// <summary>
    /// The start-up settings shipped in Assets/AppConfig.xml: each node becomes a setting of the
    /// same name, as a bool, an int or a string, unless that setting is already stored.
    /// </summary>
    static class AppConfig
    {
        public static void Load(string path)
        {
            foreach (XElement node in XDocument.Load(path).Root.Elements())
            {
                string name = node.Name.LocalName;
                if (bool.TryParse(node.Value, out bool flag))
                {
                    CommConfigHelper.AddCfgNewKey(name, flag);
                }
                else if (int.TryParse(node.Value, out int number))
                {
                    CommConfigHelper.AddCfgNewKey(name, number);
                }
                else
                {
                    CommConfigHelper.AddCfgNewKey(name, node.Value);
                }
            }
        }

        /// <summary>
        /// Run once at start: seeds the settings, resets the rating state when the version
        /// changed, and keeps the ids.
        /// </summary>
        public static void Start()
        {
            Load(Path.Combine(AppContext.BaseDirectory, "Assets", "AppConfig.xml"));
            if (CommConfigHelper.GetCfgKeyValueWithoutDefault<string>(CommonDef.LastversionKey) != CommConfigHelper.ApplicationVersion)
            {
                CommConfigHelper.ResetConfig();
            }
            CommConfigHelper.AddCfgNewKey(CommonDef.LastversionKey, CommConfigHelper.ApplicationVersion);
            CommConfigHelper.ReadTiUuid();
            CommConfigHelper.GetGuid();
            CommConfigHelper.Save();
        }
    }
}
