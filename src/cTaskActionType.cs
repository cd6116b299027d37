namespace AdminTools
{
    /// <summary>
    /// Kinds of task actions; each equals the section of the device page that the action runs.
    /// </summary>
    public static class cTaskActionType
    {
        public const byte Session = 0, DT = 1, Info = 2, Command = 3, Config = 4, State = 5, Data = 6, Journal = 7;
    }
}
