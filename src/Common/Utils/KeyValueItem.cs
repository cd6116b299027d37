namespace AdminTools.Common.Utils;

/// <summary>A value with the key it stands for, e.g. an enum value and its caption.</summary>
public class KeyValueItem<TKey, TValue>
{
    public TKey Key { get; set; } = default!;

    public TValue Value { get; set; } = default!;
}
