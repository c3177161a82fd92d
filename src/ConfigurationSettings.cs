using System;
using System.Configuration;

namespace Alrelor
{
    /// <summary>
    /// The program's settings, read from the appSettings of its configuration file
    /// </summary>
    public static class ConfigurationSettings
    {
        /// <summary>
        /// The default url for connection test
        /// </summary>
        public static string DefaultConnectionTestSite = ConfigurationManager.AppSettings["DefaultConnectionTestSite"];
        /// <summary>
        /// The configured connection test url (empty means the default one is used)
        /// </summary>
        public static string ConnectionTestSite = ConfigurationManager.AppSettings["ConnectionTestSite"];
        /// <summary>
        /// The display language: "en" for English, anything else for Serbian Latin
        /// </summary>
        public static string Language = ConfigurationManager.AppSettings["Language"];

        /// <summary>
        /// Sets the value of the key in the configuration file of the running program
        /// and saves it; returns false if the file could not be written
        /// </summary>
        public static bool UpdateSetting(string key, string value)
        {
            try
            {
                var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configuration.AppSettings.Settings[key].Value = value;
                configuration.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
