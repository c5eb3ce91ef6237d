using System.Linq;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;
using IDManager.View.Javascript;
using Xunit;

namespace IDManager.Tests.Stubs
{
    public class TextEditorTests
    {
        // The script editor re-runs RegionFoldingStrategy on each edit: a #region pair and a brace
        // block each give a fold from their opening line to their closing line.
        [Fact]
        public void EditorFoldsRegionsAndBraceBlocksOfTheScript()
        {
            using (var form = new Form())
            {
                var editor = new TextEditorControl { Dock = DockStyle.Fill };
                editor.Document.FoldingManager.FoldingStrategy = new RegionFoldingStrategy();
                form.Controls.Add(editor);
                form.Show();
                editor.Text = "#region main\r\nfunction f()\r\n{\r\n  return 1;\r\n}\r\n#endregion\r\n";
                Application.DoEvents();

                var folds = editor.Document.FoldingManager.FoldMarkers
                    .Select(m => (m.StartLine, m.EndLine, m.FoldType)).OrderBy(f => f.StartLine).ToArray();
                Assert.Equal(new[] { (0, 5, FoldType.Unspecified), (2, 4, FoldType.TypeBody) }, folds);
            }
        }
    }
}
