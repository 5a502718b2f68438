/*
 * Holds three per-user integer settings on one shared instance; each property reads or writes the
 * ApplicationSettingsBase indexer under its own name and casts the stored object back to int.
 */
using System.Configuration;

namespace NexoImporterFakturXML.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance for thread-safe access, and changed values are written
        /// to user storage only once Save is called.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int UI_TypWykresu
        {
            get { return (int)this["UI_TypWykresu"]; }
            set { this["UI_TypWykresu"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int UI_IdMag
        {
            get { return (int)this["UI_IdMag"]; }
            set { this["UI_IdMag"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int UI_IdGrupTw
        {
            get { return (int)this["UI_IdGrupTw"]; }
            set { this["UI_IdGrupTw"] = value; }
        }
    }
}
