/*
 * Language packages. Each language of lmConfig.LanguageList has a file Lang/<language>.lang beside
 * the program, shipped inside it and written out on start when missing. A line "Form.Control=text"
 * gives the text of a control on that form (or user control), "@Key=text" a message of lmResource,
 * and "Key=text" any other text looked up with Text(key, default).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace renbeRen
{
    public static class lmMultiLanguage
    {
        private static Dictionary<string, string> dict = new Dictionary<string, string>();
        private static string loadError;

        public static string LangFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang"); }
        }

        public static string LangFile(string language)
        {
            return Path.Combine(LangFolder, language + ".lang");
        }

        /// <summary>
        /// Writes each shipped language file that is not beside the program yet.
        /// </summary>
        public static void ExportLangPackages()
        {
            Directory.CreateDirectory(LangFolder);
            foreach (string language in lmCore.lmConfig.LanguageList)
            {
                string file = LangFile(language);
                if (File.Exists(file))
                    continue;
                using (Stream s = typeof(lmMultiLanguage).Assembly.GetManifestResourceStream("Lang." + language + ".lang"))
                using (FileStream f = File.Create(file))
                {
                    s.CopyTo(f);
                }
            }
        }

        /// <summary>
        /// Reads the selected language's file; when it cannot be read, the texts stay as they are
        /// and LoadLanguage reports the file.
        /// </summary>
        public static void LoadDict()
        {
            string file = LangFile(lmCore.lmConfig.GetInstance().defaultLanguage);
            dict.Clear();
            loadError = null;
            try
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq <= 0 || line.StartsWith("#"))
                        continue;
                    string key = line.Substring(0, eq).Trim();
                    string text = line.Substring(eq + 1).Replace("\\n", Environment.NewLine);
                    if (key.StartsWith("@"))
                        lmCore.lmResource.GetInstance()._strDict[key.Substring(1)] = text;
                    else
                        dict[key] = text;
                }
            }
            catch (Exception ex)
            {
                loadError = file + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Sets the text of every control under root that the file names as root.Name + "." +
        /// control name. Returns false, with the file in error, when the file could not be read.
        /// </summary>
        public static bool LoadLanguage(Control root, out string error)
        {
            error = loadError;
            if (loadError != null)
                return false;
            Apply(root.Name, root);
            return true;
        }

        private static void Apply(string owner, Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                string text;
                if (dict.TryGetValue(owner + "." + c.Name, out text))
                    c.Text = text;
                Apply(owner, c);
            }
        }

        public static string Text(string key, string defaultText)
        {
            string text;
            return dict.TryGetValue(key, out text) ? text : defaultText;
        }
    }

    /// <summary>
    /// The forms draw with the "Open Sans" family, which the system provides (Debian's
    /// fonts-open-sans); the program keeps no font of its own, so there is nothing left to free.
    /// </summary>
    public static class OpenSansFont
    {
        public static void Clean()
        {
        }
    }
}
