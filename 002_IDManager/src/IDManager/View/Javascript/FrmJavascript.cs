using System;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using IDManager.Common;

namespace IDManager.View.Javascript
{
    /// <summary>
    /// Script editor for the reader's JavaScript: the data-format script (DataEditView) or the
    /// image-saving file-name script (UCImageSaving). OK hands the edited text back in Script.
    /// </summary>
    public class FrmJavascript : Form
    {
        public enum JSFileType
        {
            JsDataFormat,
            JsImageSaving,
        }

        private readonly TextEditorControl _editor = new TextEditorControl();

        public JSFileType FileType { get; }

        /// <summary>
        /// The text in the editor.
        /// </summary>
        public string Script
        {
            get => _editor.Text;
            set => _editor.Text = value;
        }

        public FrmJavascript(JSFileType fileType, string script)
        {
            FileType = fileType;
            bool en = AppConfig.Instance.Lan == "en";
            Text = fileType == JSFileType.JsDataFormat
                ? (en ? "Data format script" : "数据格式脚本")
                : (en ? "Image file name script" : "图像文件名脚本");
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 480);
            MinimizeBox = false;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = en ? "Cancel" : "取消", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = en ? "OK" : "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            CancelButton = cancel;

            _editor.Dock = DockStyle.Fill;
            _editor.Document.FoldingManager.FoldingStrategy = new RegionFoldingStrategy();
            Controls.Add(_editor);
            Controls.Add(buttons);
            Script = script ?? string.Empty;
        }
    }
}
