/*
 * Checks the language files read from the LANG folder under PROG_FOLDER: which files are listed,
 * switching between them, the fallback to English, and the consistency of cConst's action tables.
 * The constructor points PROG_FOLDER at the test output folder, where the shipped files are looked
 * for. Dispose restores the folder and language ID, then reloads the list and the main-module
 * captions so later code sees the original texts again.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    public class cLanguageTests : IDisposable
    {
        private readonly string SavedFolder = cMain.PROG_FOLDER;
        private readonly uint SavedID = cLanguage.LanguageID;
        private string TmpFolder;

        public cLanguageTests()
        {
            cMain.PROG_FOLDER = AppDomain.CurrentDomain.BaseDirectory;
        }

        public void Dispose()
        {
            cMain.PROG_FOLDER = SavedFolder;
            cLanguage.LanguageID = SavedID;
            cLanguage.LoadLanguageList();
            cConst.LoadMainModuleLanguage();
            // Only the broken-file test sets TmpFolder.
            if (TmpFolder != null) Directory.Delete(TmpFolder, true);
        }

        /// <summary>
        /// Returns every caption key the file lacks: the names of cConst's public static string
        /// fields that are not constants, plus "ACTION_DESC[s,a]" for each of the 10 sections and
        /// its action count. For example, a section with 3 actions adds ACTION_DESC[s,0] to
        /// ACTION_DESC[s,2].
        /// </summary>
        private static string[] MissingCaptions(uint id)
        {
            var keys = cLanguage.ReadLanguageFile(id).Keys;
            // IsLiteral drops const fields, whose values a file cannot replace.
            return typeof(cConst).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(string) && !f.IsLiteral).Select(f => f.Name)
                .Concat(Enumerable.Range(0, 10).SelectMany(s => Enumerable.Range(0, cConst.ActionCount[s]).Select(a => "ACTION_DESC[" + s + "," + a + "]")))
                .Where(k => !keys.Contains(k)).ToArray();
        }

        // The shipped files are listed, each fills every caption and action, and switching changes them.
        [Fact]
        public void ShippedLanguagesFillEveryCaptionAndSwitch()
        {
            // Starting on 1049 means the final check shows that the loop's last switch, to 1033,
            // took effect.
            cLanguage.LanguageID = 1049;
            cLanguage.LoadLanguageList();
            Assert.Equal(new uint[] { 1033, 1049 }, cLanguage.LanguageList.Select(l => l.ID));
            Assert.Equal("Русский", cLanguage.LanguageList[1].Description);
            foreach (uint id in new uint[] { 1049, 1033 })
            {
                Assert.True(cLanguage.SetLanguage(id));
                // SetLanguage on its own leaves cConst's captions as they were; they change only
                // after this reload.
                cConst.LoadMainModuleLanguage();
                Assert.Empty(MissingCaptions(id));
                Assert.Equal(id == 1049 ? "Ошибка" : "Error", cConst.ERROR_CAPTION);
                Assert.Equal(id == 1049 ? "Чтение" : "Read", cConst.ACTION_DESC[1, 0]);
            }
            Assert.Equal(1033u, cLanguage.LanguageID);
        }

        // A broken file is not listed and cannot be chosen; a missing text stays English.
        [Fact]
        public void BrokenOrMissingFileKeepsTheLanguage()
        {
            // A temporary program folder holds a copy of the English file, a 1049 file with no
            // LANGUAGE line, and a 1034 file with a LANGUAGE line but only one caption.
            TmpFolder = Path.Combine(Path.GetTempPath(), "lang" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(TmpFolder, "LANG"));
            File.Copy(cLanguage.GetLanguageFileName(1033), Path.Combine(TmpFolder, "LANG", "1033.lng"));
            File.WriteAllText(Path.Combine(TmpFolder, "LANG", "1049.lng"), "ERROR_CAPTION=Ошибка\n");
            File.WriteAllText(Path.Combine(TmpFolder, "LANG", "1034.lng"), "LANGUAGE=Español\nERROR_CAPTION=Error de programa\n");
            cMain.PROG_FOLDER = TmpFolder;

            cLanguage.LanguageID = 1049;
            cLanguage.LoadLanguageList();
            // The 1049 file has no LANGUAGE line, so it is left out of the list.
            Assert.Equal(new uint[] { 1033, 1034 }, cLanguage.LanguageList.Select(l => l.ID));
            // The chosen ID 1049 is not in the list, so the language falls back to 1033.
            Assert.Equal(1033u, cLanguage.LanguageID);
            Assert.False(cLanguage.SetLanguage(1049));
            // No file exists for 1036.
            Assert.False(cLanguage.SetLanguage(1036));
            Assert.Equal(1033u, cLanguage.LanguageID);

            Assert.True(cLanguage.SetLanguage(1034));
            cConst.LoadMainModuleLanguage();
            Assert.Equal("Error de programa", cConst.ERROR_CAPTION);
            // WARNING_CAPTION is absent from the 1034 file and keeps its English text.
            Assert.Equal("Warning", cConst.WARNING_CAPTION);
        }

        // FillActionItemList gives each action its image and shortcut key; rights grow with the user type.
        [Fact]
        public void ActionTablesFitTheActionMenu()
        {
            // Fifteen blank images cover every index used in ActionImages; an index out of range
            // makes the indexer throw.
            ImageList Images = new ImageList();
            for (int i = 0; i < 15; i++) Images.Images.Add(new System.Drawing.Bitmap(16, 16));
            for (int s = 0; s < 10; s++)
                for (int a = 0; a < cConst.ActionCount[s]; a++)
                {
                    ToolStripMenuItem Item = new ToolStripMenuItem();
                    Item.Image = Images.Images[cConst.ActionImages[s, a]];
                    // The ShortcutKeys setter throws for a combination that is not a valid
                    // shortcut.
                    Item.ShortcutKeys = cConst.ActionShortcutKeys[s, a];
                    // Each right implies the next: user access requires operator access, operator
                    // access requires admin access, and admin access requires super-admin access.
                    // The message names the section and action that fail.
                    Assert.True((!cConst.ActionUserAccess[s, a] || cConst.ActionOperatorAccess[s, a]) && (!cConst.ActionOperatorAccess[s, a] || cConst.ActionAdminAccess[s, a])
                        && (!cConst.ActionAdminAccess[s, a] || cConst.ActionSAdminAccess[s, a]), s + "," + a);
                }
        }
    }
}
