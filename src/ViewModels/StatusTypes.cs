/*
 * Status message severities; the trailing N is 3, the count of severities before it.
 */
namespace AdminTools.ViewModels;

public enum StatusTypes
{
    Information,
    Error,
    Warning,
    N
}
