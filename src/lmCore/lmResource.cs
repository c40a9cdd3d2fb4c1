/*
 * lmResource holds the message texts the forms and the device link show, in English until the
 * selected language file gives its own ("@Key=text" lines, see lmMultiLanguage). lmConfig holds
 * the selected language and the device link's host and port, read from the program's settings
 * (App.config: Language, DeviceHost, DevicePort).
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace lmCore
{
    public class lmResource
    {
        private static lmResource instance;

        /// <summary>
        /// Callers read and may replace texts by key. Reading a key not set here with the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> _strDict = new Dictionary<string, string>();

        private lmResource()
        {
            _strDict["LoadLanguageFailed"] = "Failed to load the language file.";
            _strDict["LoadLanguage"] = "Load language";
            _strDict["ConnectionInterruption"] = "The connection to the device was interrupted.";
            _strDict["Tip"] = "Tip";
            _strDict["ConnectStatus"] = "Connection Status";
            _strDict["LoadDeviceMode"] = "Load Device Mode";
            _strDict["DownloadData"] = "Download Data";
            // Connecting has two composite-format placeholders; Connected, SwitchingMode,
            // Downloading and CommFailed each have one.
            _strDict["Connecting"] = "Connecting to {0}:{1} ...";
            _strDict["Connected"] = "Connected to {0}.";
            _strDict["ReadingData"] = "Reading the device data ...";
            _strDict["SwitchingMode"] = "Switching the device to mode {0} ...";
            _strDict["Downloading"] = "Sending {0} values to the device ...";
            _strDict["Done"] = "Done.";
            _strDict["CommFailed"] = "Failed: {0}";
            _strDict["WrongPassword"] = "Wrong password.";
        }

        public static lmResource GetInstance()
        {
            if (instance == null)
                instance = new lmResource();
            return instance;
        }
    }

    public class lmConfig
    {
        public static readonly string[] LanguageList = { "English", "Chinese" };

        private static lmConfig instance;

        public string defaultLanguage;
        public string deviceHost;
        public int devicePort;

        private lmConfig()
        {
            // A missing or empty setting falls back to the first LanguageList entry, "English".
            defaultLanguage = Setting("Language", LanguageList[0]);
            deviceHost = Setting("DeviceHost", "localhost");
            // A DevicePort that is not an integer makes int.Parse throw. That happens inside the
            // first GetInstance call, because the constructor runs there.
            devicePort = int.Parse(Setting("DevicePort", "5025"));
        }

        public static lmConfig GetInstance()
        {
            if (instance == null)
                instance = new lmConfig();
            return instance;
        }

        private static string Setting(string key, string fallback)
        {
            string value = ConfigurationManager.AppSettings[key];
            // An empty setting counts as missing, just like an absent key.
            return string.IsNullOrEmpty(value) ? fallback : value;
        }
    }
}
