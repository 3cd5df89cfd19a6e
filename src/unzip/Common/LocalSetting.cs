using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace unzip.Common
{
    /// <summary>
    /// The settings store an unpackaged app lacks: Values live in settings.json under the app's
    /// local data folder, each with its type's name, so a value reads back with the type it was
    /// stored with.
    /// </summary>
    public class LocalSetting
    {
        private static string FilePath => Path.Combine(ThisPackage.DataPath, "settings.json");

        private Dictionary<string, object> values;

        public Dictionary<string, object> Values => values ??= Load();

        private static Dictionary<string, object> Load()
        {
            var loaded = new Dictionary<string, object>();
            if (!File.Exists(FilePath))
            {
                return loaded;
            }

            var stored = JsonConvert.DeserializeObject<Dictionary<string, KeyValuePair<string, string>>>(File.ReadAllText(FilePath));
            foreach (var item in stored)
            {
                Type type = Type.GetType(item.Value.Key);
                loaded[item.Key] = type.IsEnum ? Enum.Parse(type, item.Value.Value) : Convert.ChangeType(item.Value.Value, type, System.Globalization.CultureInfo.InvariantCulture);
            }

            return loaded;
        }

        public void Save()
        {
            var stored = new Dictionary<string, KeyValuePair<string, string>>();
            foreach (var item in Values)
            {
                stored[item.Key] = new KeyValuePair<string, string>(item.Value.GetType().AssemblyQualifiedName, Convert.ToString(item.Value, System.Globalization.CultureInfo.InvariantCulture));
            }

            Directory.CreateDirectory(ThisPackage.DataPath);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(stored, Formatting.Indented));
        }
    }
}
