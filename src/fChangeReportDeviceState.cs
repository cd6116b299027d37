namespace AdminTools
{
    /// <summary>
    /// Tells the report form that the exchange state of a network device changed.
    /// </summary>
    public delegate void fChangeReportDeviceState(int ObjectIndex, int DeviceIndex);
}
