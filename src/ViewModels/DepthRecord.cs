/*
 * An immutable pairing of a measurement period kind with its display caption, set only through the
 * constructor.
 */
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels;

public class DepthRecord
{
    public DepthRecord(MeasurementDateTimePeriodKind value, string displayName)
    {
        Value = value;
        Caption = displayName;
    }
    public MeasurementDateTimePeriodKind Value { get; }
    public string Caption { get; }
}
