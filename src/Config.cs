namespace AdminTools
{
    /// <summary>
    /// Codes of the configuration editor. They are the same bytes as cMain.EDITOR.EditorType,
    /// cMain.EditorTypeEnum and the literals 5 (number), 7 (string) and 8 (password), and as the
    /// parameter states cMain.ConfigStateEnum and fMain.EnumConfigParam_State.
    /// </summary>
    public static class Config
    {
        public enum EditorType : byte
        {
            CHECKBOX = 0,
            ALL = 1,
            COMBO = 2,
            COMBO_INDEX = 3,
            COMBO_LIST = 4,
            INT64 = 5,
            DOUBLE = 6,
            STRING = 7,
            PASSWORD = 8,
            DATETIME = 9,
            LIST = 10,
            R1100 = 11,
            SB_INDICATION_WORK = 12,
            SK_STATUS_WORK = 13
        }

        public enum PStates : byte
        {
            UNCHANGED = 0,
            CHANGED = 1
        }
    }
}
