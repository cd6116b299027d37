/*
 * Represents one selectable language as an observable item with an SVG icon, name and visibility
 * flag, plus a generated command for choosing it. Running the command asks the tab context to
 * switch to the stored culture id, then posts an information status message. Any exception is
 * passed to the shared exception handler.
 */
using System;
using AdminTools.Common.Core;
using AdminTools.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Avalonia.Svg.Skia;
using ResourceLanguage = AdminTools.Language.Resources;

namespace AdminTools.DataModels
{
    public partial class DmLanguage(AtTabContext context, string name, string cultureId, string image) : ObservableObject
    {
        [ObservableProperty]
        private SvgSource _Image = Main.SvgImageGet(image, "Language");

        [ObservableProperty]
        private string _Name = name;

        [ObservableProperty]
        private bool _Visible = true;

        public readonly string CultureId = cultureId;

        private readonly AtTabContext _context = context;

        [RelayCommand]
        public void Execute()
        {
            try
            {
                // When no context was given, the null-conditional skips the culture change, but
                // the status message is still shown.
                _context?.SetCulture(CultureId);
                Main.ShowStatus(ResourceLanguage.LanguageChangeMessage, StatusTypes.Information);
            }
            catch (Exception e)
            {
                Main.ExceptionCommonProc(e);
            }
        }
    }
}
