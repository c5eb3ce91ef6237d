using IDManager.Midware.UImageViewer;

namespace IDManager.View.Main.VideoViewer
{
    partial class LiveviewerForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveviewerForm));
            this.ucliveViewThumbnail1 = new IDManager.View.Main.VideoViewer.UCLiveViewThumbnail();
            this.ucLiveViewer1 = new IDManager.Midware.UImageViewer.UCLiveViewer();
            this._btnTrigger = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ucLiveViewer1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucliveViewThumbnail1
            // 
            resources.ApplyResources(this.ucliveViewThumbnail1, "ucliveViewThumbnail1");
            this.ucliveViewThumbnail1.IgnoreUpdate = false;
            this.ucliveViewThumbnail1.Name = "ucliveViewThumbnail1";
            // 
            // ucLiveViewer1
            // 
            resources.ApplyResources(this.ucLiveViewer1, "ucLiveViewer1");
            this.ucLiveViewer1.DrawMask = false;
            this.ucLiveViewer1.IsFit = false;
            this.ucLiveViewer1.IsScale = false;
            this.ucLiveViewer1.Name = "ucLiveViewer1";
            this.ucLiveViewer1.SensorSize = new System.Drawing.Size(0, 0);
            this.ucLiveViewer1.ShowCodeIdx = false;
            this.ucLiveViewer1.ShowROI = true;
            this.ucLiveViewer1.ShowROIId = false;
            this.ucLiveViewer1.TabStop = false;
            // 
            // _btnTrigger
            // 
            resources.ApplyResources(this._btnTrigger, "_btnTrigger");
            this._btnTrigger.Name = "_btnTrigger";
            this._btnTrigger.UseVisualStyleBackColor = true;
            this._btnTrigger.Click += new System.EventHandler(this._btnTrigger_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._btnTrigger, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucliveViewThumbnail1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucLiveViewer1, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // LiveviewerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LiveviewerForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Events_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.ucLiveViewer1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private UCLiveViewThumbnail ucliveViewThumbnail1;
        private UCLiveViewer ucLiveViewer1;
        private System.Windows.Forms.Button _btnTrigger;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
