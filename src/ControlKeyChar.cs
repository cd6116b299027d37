namespace AdminTools
{
    /// <summary>
    /// Control key chars that the input filters let through (ComFunc, VisLib, DigitTextBox).
    /// </summary>
    public enum ControlKeyChar : ushort
    {
        ctr_c = 3,          // Ctrl+C
        backSpace = 8,
        ctr_v = 22          // Ctrl+V
    }
}
