// Stand-in for the ICSharpCode.TextEditor control, which no package registry serves here: a plain
// script editor (monospaced text box) whose Document follows the text, re-runs the document's
// folding strategy on each change, and marks each fold range in a gutter on the left.
using System;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
    public class TextEditorControl : UserControl
    {
        private const int GutterWidth = 14;
        private readonly RichTextBox _box;
        private readonly Panel _gutter;

        public TextEditorControl()
        {
            Document = new DefaultDocument();
            _box = new RichTextBox
            {
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.None,
                WordWrap = false,
                AcceptsTab = true,
                DetectUrls = false,
                Font = new Font(FontFamily.GenericMonospace, 10F),
            };
            _gutter = new Panel { Dock = DockStyle.Left, Width = GutterWidth, BackColor = Color.WhiteSmoke };
            _box.TextChanged += (s, e) => OnTextChanged(e);
            _box.VScroll += (s, e) => _gutter.Invalidate();
            _gutter.Paint += PaintGutter;
            Document.FoldingManager.FoldingsChanged += (s, e) => _gutter.Invalidate();
            Controls.Add(_box);
            Controls.Add(_gutter);
        }

        public IDocument Document { get; }

        public override string Text
        {
            get => _box.Text;
            set => _box.Text = value ?? string.Empty;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Document.TextContent = _box.Text;
            Document.FoldingManager.UpdateFoldings(null, null);
            base.OnTextChanged(e);
        }

        private void PaintGutter(object sender, PaintEventArgs e)
        {
            int lineHeight = _box.Font.Height;
            foreach (FoldMarker marker in Document.FoldingManager.FoldMarkers)
            {
                if (marker.EndLine >= Document.TotalNumberOfLines) continue;
                int top = _box.GetPositionFromCharIndex(Document.GetLineSegment(marker.StartLine).Offset).Y;
                int bottom = _box.GetPositionFromCharIndex(Document.GetLineSegment(marker.EndLine).Offset).Y + lineHeight / 2;
                var box = new Rectangle(2, top + lineHeight / 2 - 4, 8, 8);
                e.Graphics.DrawLine(Pens.Gray, 6, box.Bottom, 6, bottom);
                e.Graphics.DrawLine(Pens.Gray, 6, bottom, GutterWidth - 2, bottom);
                e.Graphics.FillRectangle(Brushes.White, box);
                e.Graphics.DrawRectangle(Pens.Gray, box);
                e.Graphics.DrawLine(Pens.Black, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
            }
        }
    }
}
