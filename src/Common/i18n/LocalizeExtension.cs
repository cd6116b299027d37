using System;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using CommunityToolkit.Mvvm.ComponentModel;
using AdminTools.Language;

namespace AdminTools.Common.i18n;

/// <summary>
/// {i18n:Localize Key}: the string of the key in the program's resources, in the current
/// language; it changes when the language does. A key with no string shows the key itself.
/// </summary>
public class LocalizeExtension : MarkupExtension
{
    public LocalizeExtension()
    {
    }

    public LocalizeExtension(string key)
    {
        Key = key;
    }

    public string Key { get; set; } = "";

    public override object ProvideValue(IServiceProvider serviceProvider)
        => new Binding(nameof(LocalizedString.Value)) { Source = new LocalizedString(Key), Mode = BindingMode.OneWay };

    private sealed class LocalizedString : ObservableObject
    {
        private readonly string _key;

        public LocalizedString(string key)
        {
            _key = key;
            Main.LanguageChanged += () => OnPropertyChanged(nameof(Value));
        }

        public string Value => Resources.ResourceManager.GetString(_key, Resources.Culture) ?? _key;
    }
}
