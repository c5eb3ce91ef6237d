/*
 * Turns clicks on the toolbar buttons and format menu into LiveviewToolbarArgs events raised
 * through Events, each carrying one Btn_E value. The Show ROI and Hide ROI buttons act as an
 * exclusive pair, the ID button reports its new checked state, and the JPG and BMP items are kept
 * opposite to each other.
 */
using IDManager.Common;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace IDManager.Midware.UImageViewer
{
    public partial class UCLiveviewToolBar : UserControl
    {
        public EventHandler<LiveviewToolbarArgs> Events;
        public UCLiveviewToolBar()
        {
            InitializeComponent();
            // This runs the Show ROI handler so Show starts checked and Hide unchecked; Events has
            // no subscriber yet, so no listener receives this event.
            this._btnShowROIs.PerformClick();
            this.SetLanControl();
        }

        /// <summary>
        /// Only the "en" setting changes anything; any other value keeps the designer texts and
        /// fonts.
        /// </summary>
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                this._btnShowROIs.Text = "Show ROI";
                this._btnShowID.Text = "Show ROI ID";
                this._btnScale.Text = "Original Image";

             
                // This loop reaches only direct child controls, here the tool strip.
                foreach (Control c in this.Controls)
                {
                    c.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }              
            }
        }

        private void _btnHideROIs_Click(object sender, EventArgs e)
        {
            this._btnShowROIs.Checked = false;
            this._btnHideROIs.Checked = true;
            Events?.Invoke(this, new LiveviewToolbarArgs(LiveviewToolbarArgs.Btn_E.Btn_HideROI));
        }

        private void _btnShowROIs_Click(object sender, EventArgs e)
        {
            this._btnShowROIs.Checked = true;
            this._btnHideROIs.Checked = false;
            Events?.Invoke(this, new LiveviewToolbarArgs(LiveviewToolbarArgs.Btn_E.Btn_ShowROI));
        }

        private void _btnShowID_Click(object sender, EventArgs e)
        {
            // With CheckOnClick set, Checked has already toggled before Click fires, so a first
            // click reports Btn_ShowROIId.
            Events?.Invoke(this, new LiveviewToolbarArgs(this._btnShowID.Checked ? LiveviewToolbarArgs.Btn_E.Btn_ShowROIId : LiveviewToolbarArgs.Btn_E.Btn_HideROIId));
            
        }

        private void _btnScale_Click(object sender, EventArgs e)
        {
            Events?.Invoke(this, new LiveviewToolbarArgs(LiveviewToolbarArgs.Btn_E.Btn_Scale));
        }

        private void _btnFitImg_Click(object sender, EventArgs e)
        {
            Events?.Invoke(this, new LiveviewToolbarArgs(LiveviewToolbarArgs.Btn_E.Btn_FitImg));
        }

        /// <summary>
        /// This also fires when the BMP handler sets JPG, so every format change is raised here.
        /// </summary>
        private void jPEGToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            this.bMPToolStripMenuItem.Checked = !this.jPEGToolStripMenuItem.Checked;
            Events?.Invoke(this, new LiveviewToolbarArgs(this.bMPToolStripMenuItem.Checked? LiveviewToolbarArgs.Btn_E.Btn_BMP: LiveviewToolbarArgs.Btn_E.Btn_JPG));
        }

        private void bMPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // For example, clicking a checked BMP unchecks it, then sets JPG to checked, which
            // raises Btn_JPG.
            this.jPEGToolStripMenuItem.Checked = !this.bMPToolStripMenuItem.Checked;
        }
    }

    public class LiveviewToolbarArgs : EventArgs
    {
        public enum Btn_E
        {
            Btn_ShowROI = 0,
            Btn_HideROI = 1,
            Btn_ShowROIId = 2,
            Btn_HideROIId = 3,
            Btn_Scale = 4,
            Btn_FitImg = 5,//不使用，暂时保留
            Btn_JPG = 6,
            Btn_BMP = 7
        }
        public LiveviewToolbarArgs.Btn_E BtnEvent;
        public LiveviewToolbarArgs(Btn_E btn_E)
        {
            this.BtnEvent = btn_E;
        }

    }
}
