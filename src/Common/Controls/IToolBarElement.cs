namespace AdminTools.Common.Controls;

/// <summary>
/// Width hints the host sets on the element and reads from it. DesireWidth is read-only, so the
/// element reports its own preferred size.
/// </summary>
public interface IToolBarElement
{
    // Признак того, что необходимо отрисовывать ограниченное количество информации об Item
    bool IsCompact { get; set; }

    // Признак появление Item в секции Overlow
    bool IsOverflow { get; set; }

    // Желаемая ширина при отсутсвии ограничений
    double DesireWidth { get; }
}
