using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public static partial class cLanguage
    {
        public static uint LanguageID;
        public static LANGUAGE[] LanguageList;
        public static void LoadLanguageList() => throw new NotImplementedException();
        public static bool SetLanguage(uint p0) => throw new NotImplementedException();
        public partial struct LANGUAGE
        {
            public string Description;
            public uint ID;
        }
    }
}
