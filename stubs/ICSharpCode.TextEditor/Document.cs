// Stand-in for the ICSharpCode.TextEditor document model, which no package registry serves here:
// the document, line and fold-marker types RegionFoldingStrategy implements and reads, and the
// folding manager that runs a folding strategy over the document's text.
using System;
using System.Collections.Generic;

namespace ICSharpCode.TextEditor.Document
{
    public enum FoldType
    {
        Unspecified,
        TypeBody,
    }

    /// <summary>One line of a document: where it starts and how many characters it has, line break excluded.</summary>
    public class LineSegment
    {
        public LineSegment(int offset, int length)
        {
            Offset = offset;
            Length = length;
        }

        public int Offset { get; }

        public int Length { get; }
    }

    /// <summary>A foldable range, from a line and column to a line and column.</summary>
    public class FoldMarker
    {
        public FoldMarker(IDocument document, int startLine, int startColumn, int endLine, int endColumn)
            : this(document, startLine, startColumn, endLine, endColumn, FoldType.Unspecified, "...")
        {
        }

        // The editor marks whole lines, so the columns and the fold text are not kept.
        public FoldMarker(IDocument document, int startLine, int startColumn, int endLine, int endColumn, FoldType foldType, string foldText)
        {
            StartLine = startLine;
            EndLine = endLine;
            FoldType = foldType;
        }

        public int StartLine { get; }

        public int EndLine { get; }

        public FoldType FoldType { get; }
    }

    public interface IFoldingStrategy
    {
        List<FoldMarker> GenerateFoldMarkers(IDocument document, string fileName, object parseInformation);
    }

    public interface IDocument
    {
        string TextContent { get; set; }

        int TextLength { get; }

        int TotalNumberOfLines { get; }

        LineSegment GetLineSegment(int lineNumber);

        char GetCharAt(int offset);

        string GetText(int offset, int length);

        FoldingManager FoldingManager { get; }
    }

    /// <summary>Holds the fold markers of a document, made by its folding strategy.</summary>
    public class FoldingManager
    {
        private readonly IDocument _document;

        public FoldingManager(IDocument document) { _document = document; }

        public IFoldingStrategy FoldingStrategy { get; set; }

        public List<FoldMarker> FoldMarkers { get; private set; } = new List<FoldMarker>();

        public event EventHandler FoldingsChanged;

        /// <summary>Runs the folding strategy over the document again.</summary>
        public void UpdateFoldings(string fileName, object parseInformation)
        {
            FoldMarkers = FoldingStrategy?.GenerateFoldMarkers(_document, fileName, parseInformation) ?? new List<FoldMarker>();
            FoldingsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A document over a string; lines end at "\n", a "\r" before it not counted in the line.</summary>
    public class DefaultDocument : IDocument
    {
        private string _text = string.Empty;
        private readonly List<LineSegment> _lines = new List<LineSegment>();

        public DefaultDocument()
        {
            FoldingManager = new FoldingManager(this);
            Split();
        }

        public FoldingManager FoldingManager { get; }

        public string TextContent
        {
            get => _text;
            set
            {
                _text = value ?? string.Empty;
                Split();
            }
        }

        public int TextLength => _text.Length;

        public int TotalNumberOfLines => _lines.Count;

        public LineSegment GetLineSegment(int lineNumber) => _lines[lineNumber];

        public char GetCharAt(int offset) => _text[offset];

        public string GetText(int offset, int length) => _text.Substring(offset, length);

        private void Split()
        {
            _lines.Clear();
            int start = 0;
            for (int i = 0; i <= _text.Length; i++)
            {
                if (i < _text.Length && _text[i] != '\n') continue;
                int end = i > start && _text[i - 1] == '\r' ? i - 1 : i;
                _lines.Add(new LineSegment(start, end - start));
                start = i + 1;
            }
        }
    }
}
