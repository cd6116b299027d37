/*
 * Builds an Avalonia control from a source object, with a generic variant that takes a typed
 * source instead.
 */
using Avalonia.Controls;

namespace AdminTools.Common.Factories.Controls;

public interface IControlFactory
{
    Control Create(object source);    
}

/// <summary>
/// The in modifier makes this contravariant, so a factory for a base source type also serves
/// derived source types.
/// </summary>
public interface IControlFactory<in TSource>: IControlFactory
{
    Control Create(TSource source);    
}
