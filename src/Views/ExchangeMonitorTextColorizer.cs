/*
 * Colors a log view in the editor by traffic direction. Colorize rescans the whole document only
 * when a SHA-256 hash of its text differs from the previous one, rebuilds a map from line start
 * offset to brush, and then applies that map to the visual line being rendered. The hash and the
 * map persist across calls. ColorizeLine instead colors each whitespace-framed marker using a
 * regex rule.
 */
using Avalonia.Media;
using Avalonia.Media.Immutable;
using AvaloniaEdit.Document;
using AvaloniaEdit.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace AdminTools.Views
{
    internal class ExchangeMonitorTextColorizer : DocumentColorizingTransformer
    {
        private static readonly IBrush _emptyBrush = new ImmutableSolidColorBrush(Color.Parse("#FFFFFF"));

        private static readonly IBrush RXBrush = new ImmutableSolidColorBrush(Color.Parse("#0089CF"));
        private static readonly IBrush TXBrush = new ImmutableSolidColorBrush(Color.Parse("#DD6767"));

        /// <summary>
        /// Keyed by the document offset of a line start, and holds entries only for lines at or
        /// after the first marker.
        /// </summary>
        private Dictionary<int, IBrush> _colorizeSettings = new Dictionary<int, IBrush>();

        private SHA256 SHA = SHA256.Create();

        /// <summary>
        /// Null until the first scan, so the first call always rebuilds the map.
        /// </summary>
        private byte[]? _lastHash;
        protected override void Colorize(ITextRunConstructionContext context)
        {
            ColorizeState colorizeState = ColorizeState.none;
            var documentChanged = false;
            byte[]? hash = null;

            // The full text is hashed on every call so that edits are caught and the cached
            // offsets are not stale.
            if (_lastHash != null)
            {
                hash = SHA.ComputeHash(Encoding.UTF8.GetBytes(context.Document.Text));
                documentChanged = !hash.SequenceEqual(_lastHash);
            }
            else
            {
                documentChanged = true;
            }

            var elements = context.VisualLine.Elements;

            if (documentChanged)
            {
                _colorizeSettings.Clear();
                _lastHash = hash ?? SHA.ComputeHash(Encoding.UTF8.GetBytes(context.Document.Text));

                for (int i = 0; i < context.Document.LineCount; i++)
                {
                    var line = context.Document.Lines[i];
                    var text = context.Document.GetText(line);

                    // A marker sets the state for its own line and every later line until the
                    // other marker appears. For example, lines "a", "[RX] x", "b", "[TX]" get no
                    // entry, blue, blue, red.
                    if (text.Contains("[RX]"))
                    {
                        colorizeState = ColorizeState.RX;
                    }
                    else if (text.Contains("[TX]"))
                    {
                        colorizeState = ColorizeState.TX;
                    }

                    var brush = colorizeState switch
                    {
                        ColorizeState.RX => RXBrush,
                        ColorizeState.TX => TXBrush,
                        _ => null
                    };

                    if (brush != null)
                    {
                        _colorizeSettings[line.Offset] = brush;
                    }
                }
            }

            // Adding the first document line's offset turns element-relative offsets into the
            // absolute offsets used as keys.
            var start = context.VisualLine.FirstDocumentLine.Offset;

            foreach (var visualElement in elements)
            {
                var offset = visualElement.RelativeTextOffset + start;
                // Only an element that starts exactly at a line start matches, and the brush
                // covers just that element's columns.
                if (_colorizeSettings.TryGetValue(offset, out var brush))
                {
                    ChangeVisualElements(visualElement.VisualColumn, visualElement.VisualColumn + visualElement.VisualLength, (el) =>
                    {
                        el.TextRunProperties.SetForegroundBrush(brush);
                    });
                }
            }
        }

        private static readonly IList<(Regex regex, IBrush brush)> _rules =
            new List<(Regex regex, IBrush brush)>
            {
                ( new Regex(@"(\s)\[(RX)\](\s)"), new ImmutableSolidColorBrush(Color.Parse("#0089CF")) ),
                ( new Regex(@"(\s)\[(TX)\](\s)"), new ImmutableSolidColorBrush(Color.Parse("#DD6767")) )
            };

        protected override void ColorizeLine(DocumentLine line)
        {
            string text = CurrentContext.Document.GetText(line);

            foreach (var rule in _rules)
            {
                // Whitespace is required on both sides, so a marker at the start or end of a line
                // does not match, and the colored span includes both whitespace characters.
                var matches = rule.regex.Matches(text);
                foreach (Match match in matches)
                {
                    int startOffset = line.Offset + match.Index;
                    int endOffset = startOffset + match.Length;
                    ChangeLinePart(startOffset, endOffset, el =>
                    {
                        el.TextRunProperties.SetForegroundBrush(rule.brush);
                    });
                }
            }
        }
        /// <summary>
        /// none is the starting state, so lines before any marker stay uncolored.
        /// </summary>
        enum ColorizeState
        {
            none,
            RX,
            TX
        }
    }
}
