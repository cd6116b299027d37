namespace AdminTools
{
    /// <summary>
    /// Digit key chars '0'..'9' (VisLib.ControlCharNum).
    /// </summary>
    public enum DigitKeyChar : ushort
    {
        num0 = '0', num1, num2, num3, num4, num5, num6, num7, num8, num9
    }
}
