namespace AdminTools.Common;

public static class CommonVisual
{
    /// <summary>The icon of an expand/collapse button: what a press will do.</summary>
    public static string ExpandButtonPathGet(bool expanded) => Main.SvgPathGet(expanded ? "Collapse" : "Expand", "Operations");
}
