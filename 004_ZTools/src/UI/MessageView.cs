using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZTools.UI.MessageView
{
    /// <summary>A read-only view of timestamped messages, each line in its own colour.</summary>
    public class MsgView : RichTextBox
    {
        public MsgView()
        {
            ReadOnly = true;
        }

        public void AddMessage(string message, Color color)
        {
            SelectionStart = TextLength;
            SelectionColor = color;
            AppendText(DateTime.Now.ToString("HH:mm:ss.fff") + " " + message + Environment.NewLine);
            ScrollToCaret();
        }
    }
}
