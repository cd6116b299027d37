/*
 * Two text-conversion modes, GroupParam and Group, fixed at explicit values 0 and 1.
 */
namespace AdminTools.Common.Convertors
{
    public enum ExecStateAndTimeToTextConverterTypes
    {
        GroupParam = 0,
        Group = 1,
    }
}
