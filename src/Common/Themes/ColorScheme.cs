/*
 * Color scheme choices; Default is value zero, so an unset scheme reads as Default.
 */
namespace AdminTools.Common.Themes;

public enum ColorScheme
{
    Default,
    Light,
    Dark
}
