using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AdminTools
{
    /// <summary>
    /// The interface languages. Each language is a UTF-8 file LANG\&lt;LCID&gt;.lng in the program
    /// folder (1033.lng English, 1049.lng Russian): lines KEY=text, ';' starts a comment line, and
    /// the line LANGUAGE=name gives the name shown in the language menu. A file without that line
    /// is not a language file. The active language (LanguageID) is saved with the settings.
    /// </summary>
    public static class cLanguage
    {
        public const uint ENGLISH_ID = 1033;
        public const string LANGUAGE_FOLDER = "LANG";
        public const string LANGUAGE_FILE_EXT = ".lng";
        public const string DESCRIPTION_KEY = "LANGUAGE";

        public static uint LanguageID;
        public static LANGUAGE[] LanguageList = new LANGUAGE[0];

        public struct LANGUAGE
        {
            public string Description;
            public uint ID;
        }

        public static string GetLanguageFileName(uint ID)
        {
            return Path.Combine(Path.Combine(cMain.PROG_FOLDER ?? AppDomain.CurrentDomain.BaseDirectory, LANGUAGE_FOLDER), ID.ToString() + LANGUAGE_FILE_EXT);
        }

        /// <summary>
        /// Lists the language files found, ordered by LCID. When the saved language has no file,
        /// the first one found becomes the active language.
        /// </summary>
        public static void LoadLanguageList()
        {
            List<LANGUAGE> List = new List<LANGUAGE>();
            string Folder = Path.GetDirectoryName(GetLanguageFileName(ENGLISH_ID));
            Dictionary<string, string> Texts;
            uint ID;

            if (Directory.Exists(Folder))
                foreach (string FileName in Directory.GetFiles(Folder, "*" + LANGUAGE_FILE_EXT))
                    if (uint.TryParse(Path.GetFileNameWithoutExtension(FileName), out ID) && (Texts = ReadLanguageFile(ID)) != null)
                        List.Add(new LANGUAGE { ID = ID, Description = Texts[DESCRIPTION_KEY] });
            List.Sort((a, b) => a.ID.CompareTo(b.ID));
            LanguageList = List.ToArray();
            if (LanguageList.Length > 0 && !Array.Exists(LanguageList, l => l.ID == LanguageID))
                LanguageID = LanguageList[0].ID;
        }

        /// <summary>
        /// Makes ID the active language; false (nothing changes) when its file is missing or is not
        /// a language file. The captions are then reloaded by cConst.LoadMainModuleLanguage.
        /// </summary>
        public static bool SetLanguage(uint ID)
        {
            if (ReadLanguageFile(ID) == null) return false;
            LanguageID = ID;
            return true;
        }

        /// <summary>
        /// The texts of a language file by key; null when the file is missing, unreadable or has
        /// no LANGUAGE line. "\n" in a text becomes a line break.
        /// </summary>
        public static Dictionary<string, string> ReadLanguageFile(uint ID)
        {
            Dictionary<string, string> Texts = new Dictionary<string, string>();
            string[] Lines;
            int Pos;

            try
            {
                Lines = File.ReadAllLines(GetLanguageFileName(ID), Encoding.UTF8);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return null;
            }
            foreach (string Line in Lines)
            {
                Pos = Line.IndexOf('=');
                if (Line.StartsWith(";") || Pos <= 0) continue;
                Texts[Line.Substring(0, Pos).Trim()] = Line.Substring(Pos + 1).Replace("\\n", Environment.NewLine);
            }
            return Texts.ContainsKey(DESCRIPTION_KEY) ? Texts : null;
        }
    }
}
