using System.Drawing;
using System.Windows.Forms;
using IDManager.Common;

namespace IDManager.View.Main.Menu
{
    /// <summary>
    /// The gate of the developer menu: a plain confirmation. OK shows the Developer menu,
    /// Cancel keeps it hidden.
    /// </summary>
    public class FrmDevloper : Form
    {
        public FrmDevloper()
        {
            bool en = AppConfig.Instance.Lan == "en";
            Text = en ? "Developer" : "开发者";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 110);
            Controls.Add(new Label
            {
                Text = en ? "Show the developer menu (PIC code test, image save mode)?" : "是否显示开发者菜单（PIC解码测试、图片保存模式）？",
                Location = new Point(12, 15), Size = new Size(296, 40),
            });
            ConfirmButtons.Add(this, en ? "OK" : "确定", en ? "Cancel" : "取消");
        }
    }
}
