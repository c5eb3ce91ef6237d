/*
 * Builds editor fold markers by scanning each line once, pairing "#region"/"#endregion" lines and
 * lines that start with "{"/"}". Both kinds push their opening line number onto one shared stack,
 * so a closing line pairs with the most recent open entry of either kind.
 */
using ICSharpCode.TextEditor.Document;
using System;
using System.Collections.Generic;

namespace IDManager.View.Javascript
{
    public class RegionFoldingStrategy : IFoldingStrategy
    {
        public List<FoldMarker> GenerateFoldMarkers(IDocument document, string fileName, object parseInformation)
        {
            List<FoldMarker> markers = new List<FoldMarker>();
            Stack<int> openLines = new Stack<int>();
            for (int i = 0; i < document.TotalNumberOfLines; i++)
            {
                LineSegment lineSegment = document.GetLineSegment(i);
                int textLength = document.TextLength;
                int pos;
                // The bound is the whole text length, not the line end, so a blank line lets this
                // scan run on into later lines.
                for (pos = lineSegment.Offset; pos < textLength; pos++)
                {
                    char charAt = document.GetCharAt(pos);
                    if (charAt != ' ' && charAt != '\t')
                    {
                        break;
                    }
                }
                if (pos == textLength)
                {
                    // Reaching the end of the text means only whitespace remains, so scanning
                    // stops.
                    break;
                }
                int indent = pos - lineSegment.Offset;
                if (document.GetCharAt(pos) == '#')
                {
                    var str = document.GetText(pos, lineSegment.Length - indent);
                    if (str.StartsWith("#region")) openLines.Push(i);
                    if (str.StartsWith("#endregion") && openLines.Count > 0)
                    {
                        int startLine = openLines.Pop();
                        // The fold ends just after "#endregion"; with an indent of 4 the end
                        // column is 4 + 10 = 14.
                        markers.Add(new FoldMarker(document, startLine, document.GetLineSegment(startLine).Length, i, indent + "#endregion".Length));
                    }
                }
                var text = document.GetText(lineSegment.Offset, lineSegment.Length).Trim();
                if (text.StartsWith("{"))
                {
                    openLines.Push(i);
                }
                if (text.StartsWith("}"))
                {
                    // A "}" with nothing open is ignored.
                    if (openLines.Count > 0)
                    {
                        var index = openLines.Pop();
                        markers.Add(new FoldMarker(document, index, document.GetLineSegment(index).Length, i, '9', FoldType.TypeBody, "...}"));

                    }
                }
            }
            return markers;
        }
    }
}
