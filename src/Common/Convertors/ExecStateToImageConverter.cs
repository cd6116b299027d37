/*
 * Maps a ParameterExecutionState to an image path string built by SvgPathGet. Two static lookup
 * tables hold the paths: a full table for five states, and a small table of ball images that is
 * used only when the parameter is ExecStateToImageConverterTypes.Small. A state missing from the
 * chosen table, or a value that is not a ParameterExecutionState, gives
 * AvaloniaProperty.UnsetValue.
 */
using Avalonia;
using Avalonia.Media.Imaging;
using Oblatia.AdminTools.DataModel;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using static AdminTools.Common.Main;

namespace AdminTools.Common.Convertors
{
    public class ExecStateToImageConverter : Avalonia.Data.Converters.IValueConverter
    {
        private static Dictionary<ParameterExecutionState, string> ImagePaths = new()
        {
            { ParameterExecutionState.Undefined, SvgPathGet("Undefined", "ParExecStates") },
            { ParameterExecutionState.Success, SvgPathGet("Success", "ParExecStates") },
            { ParameterExecutionState.Failure, SvgPathGet("Error", "ParExecStates") } ,
            { ParameterExecutionState.Changed, SvgPathGet("Changed", "ParExecStates") },
            { ParameterExecutionState.Absent, SvgPathGet("Absent", "ParExecStates") }
        };

        /// <summary>
        /// The small table has no Undefined or Absent entry, so those states yield no image in
        /// small mode.
        /// </summary>
        private static Dictionary<ParameterExecutionState, string> ImageSmallPaths = new()
        {
            { ParameterExecutionState.Success, SvgPathGet("BallGreen", "Balls") },
            { ParameterExecutionState.Failure, SvgPathGet("BallRed", "Balls") },
            { ParameterExecutionState.Changed, SvgPathGet("BallPurple", "Balls") }
        };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is ParameterExecutionState pes))
                return AvaloniaProperty.UnsetValue;

            string path;
            // Any other parameter, including null, falls through to the full table.
            if (parameter is ExecStateToImageConverterTypes ptype && ptype == ExecStateToImageConverterTypes.Small)
                path = ImageSmallPaths.GetValueOrDefault(pes);
            else
                path = ImagePaths.GetValueOrDefault(pes);

            if (string.IsNullOrEmpty(path))
                return AvaloniaProperty.UnsetValue;

            return path;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => AvaloniaProperty.UnsetValue;

        
    }
}
