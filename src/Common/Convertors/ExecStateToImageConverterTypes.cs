/*
 * Two image modes, Normall and Small, fixed at values 0 and 1, so Normall is the default value.
 */
namespace AdminTools.Common.Convertors
{
    public enum ExecStateToImageConverterTypes
    {
        Normall = 0,
        Small = 1,
    }
}
