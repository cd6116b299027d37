namespace AdminTools
{
    /// <summary>
    /// Detail view of the task action dialog (fTaskAction.ChangeViewType).
    /// </summary>
    public enum ucTaskActionView
    {
        COUNTER, DATA
    }
}
