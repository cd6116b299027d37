/*
 * Tariff options: None is zero, then T1 through T8 take values 1 to 8.
 */
namespace AdminTools.ViewModels.DevicePages;

public enum TariffAvailable
{
    None,
    T1,
    T2,
    T3,
    T4,
    T5,
    T6,
    T7,
    T8
}
