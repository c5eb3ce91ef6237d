using ICSharpCode.TextEditor.Document;
using System;
using System.Collections.Generic;

namespace IDManager.View.Javascript
{
    /// <summary>
    /// Folds #region/#endregion pairs and lines starting with { or }, matching each closer to the
    /// most recent unmatched opener.
    /// </summary>
    public class RegionFoldingStrategy : IFoldingStrategy
    {
        public List<FoldMarker> GenerateFoldMarkers(IDocument document, string fileName, object parseInformation)
        {
            List<FoldMarker> list = new List<FoldMarker>();
            // One stack serves both kinds, so an #endregion pops the latest open line even if that
            // line opened a brace.
            Stack<int> list2 = new Stack<int>();
            for (int i = 0; i < document.TotalNumberOfLines; i++)
            {
                LineSegment lineSegment = document.GetLineSegment(i);
                int num = document.TextLength;
                int num2;
                // Scans from the line start across spaces and tabs through to the end of the
                // document, not just this line.
                for (num2 = lineSegment.Offset; num2 < num; num2++)
                {
                    char charAt = document.GetCharAt(num2);
                    if (charAt != ' ' && charAt != '\t')
                    {
                        break;
                    }
                }
                // Only whitespace remains in the document, so no later line can open or close a
                // fold.
                if (num2 == num)
                {
                    break;
                }
                int num3 = num2 - lineSegment.Offset;
                if (document.GetCharAt(num2) == '#')
                {
                    var str = document.GetText(num2, lineSegment.Length - num3);
                    if (str.StartsWith("#region")) list2.Push(i);
                    if (str.StartsWith("#endregion") && list2.Count > 0)
                    {
                        int num7 = list2.Pop();
                        // The fold ends just after the #endregion word, measured from the line's
                        // indentation.
                        list.Add(new FoldMarker(document, num7, document.GetLineSegment(num7).Length, i, num3 + "#endregion".Length));
                    }
                }
                var text = document.GetText(lineSegment.Offset, lineSegment.Length).Trim();
                if (text.StartsWith("{"))
                {
                    list2.Push(i);
                }
                if (text.StartsWith("}"))
                {
                    if (list2.Count > 0)
                    {
                        var index = list2.Pop();
                        list.Add(new FoldMarker(document, index, document.GetLineSegment(index).Length, i, '9', FoldType.TypeBody, "...}"));

                    }
                }
            }
            return list;
        }
    }
}
