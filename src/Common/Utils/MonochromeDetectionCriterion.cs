/*
 * Two criteria for monochrome detection; Grayscale is zero, so it is the default value.
 */
namespace AdminTools.Common.Utils;

public enum MonochromeDetectionCriterion
{
    Grayscale,
    SingleHue
}
