/*
 * Gives a settings type one shared instance, loaded lazily with Json.NET on the first read of
 * Current.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace Obsalin
{
    /// <summary>Current is read once from "TypeName.json" in the program's folder, else new.</summary>
    public class BaseConfig<T> where T : new()
    {
        /// <summary>
        /// Static per closed generic type, so AppSettings and UiTextConfig cache apart; once set,
        /// the file is not read again.
        /// </summary>
        private static T current;

        public static T Current
        {
            get
            {
                if (current == null)
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeof(T).Name + ".json");
                    current = File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : new T();
                }
                return current;
            }
        }
    }
}
