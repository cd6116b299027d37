namespace AdminTools.Controls;
/// <summary>
/// Value type: it is copied on assignment and when returned.
/// </summary>
public struct TableCell
{
    public string? Text;
}
