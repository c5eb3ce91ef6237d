/*
 * A thumbnail strip of sixteen image boxes in a scrolling panel, each showing one bank's latest
 * image and the code outlines found in it. SetImage and SetCodes pick the box whose position in
 * _pictureBoxList equals the incoming BankId, take the _syncData lock, and pass the update on
 * through InvokeIfRequired. While IgnoreUpdate is true, both of these drop every update.
 * Selections made in any box are raised again as this control's own ImageSelected event.
 * InvalidateAlternateWithWait redraws one box chosen by the same zero-based index and then blocks
 * the caller for a set time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using IDManager.Midware.UImageViewer.ROI;
using ZTools;

namespace IDManager.View.Main.VideoViewer
{
    public class UCLiveViewThumbnail : UserControl
    {
        /// <summary>
        /// The empty default handler means raising the event needs no subscriber.
        /// </summary>
        public event EventHandler<ImageEventArgs> ImageSelected = (a, c) => { };
        #region field
        private IContainer components;
        private Panel _panelAlternate;
        private Label _label8;
        private Label _label7;
        private Label _label6;
        private Label _label5;
        private Label _label4;
        private Label _label3;
        private Label _label2;
        private Label _label10;
        private Label _label9;
        private Label _label1;
        private UCImagePictureBox _pictureBox8;
        private UCImagePictureBox _pictureBox7;
        private UCImagePictureBox _pictureBox6;
        private UCImagePictureBox _pictureBox5;
        private UCImagePictureBox _pictureBox4;
        private UCImagePictureBox _pictureBox3;
        private UCImagePictureBox _pictureBox10;
        private UCImagePictureBox _pictureBox2;
        private UCImagePictureBox _pictureBox9;
        private UCImagePictureBox _pictureBox1;
        private Label _lbAlternate;
        private Label _label14;
        private Label _label13;
        private Label _label12;
        private Label _label11;
        private Label _label16;
        private Label _label15;
        private UCImagePictureBox _pictureBox14;
        private UCImagePictureBox _pictureBox13;
        private UCImagePictureBox _pictureBox12;
        private UCImagePictureBox _pictureBox11;
        private UCImagePictureBox _pictureBox16;
        private UCImagePictureBox _pictureBox15;
        /// <summary>
        /// Slot N holds the box for BankId N, so slot 0 is _pictureBox1 and slot 15 is
        /// _pictureBox16.
        /// </summary>
        private readonly UCImagePictureBox[] _pictureBoxList;
        /// <summary>
        /// Serialises SetImage and SetCodes so that their IgnoreUpdate check and dispatch run one
        /// call at a time.
        /// </summary>
        private object _syncData = new object();
        #endregion

        #region contructor
        public UCLiveViewThumbnail()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because until then every box field is null.
            _pictureBoxList = new UCImagePictureBox[]
            {
               _pictureBox1, _pictureBox2, _pictureBox3, _pictureBox4, _pictureBox5, _pictureBox6, _pictureBox7, _pictureBox8, _pictureBox9, _pictureBox10, _pictureBox11, _pictureBox12, _pictureBox13, _pictureBox14, _pictureBox15, _pictureBox16
            };

            // Each box's selection is forwarded through item_ImageSelected; Dispose removes the
            // same handlers.
            foreach (var item in _pictureBoxList)
            {
                if (null != item)
                {
                    item.ImageSelected += item_ImageSelected;
                }
            }

            // For any other Lan value, the label keeps the text set in InitializeComponent.
            if (AppConfig.Instance.Lan == "en")
            {
                _lbAlternate.Text = "Alternate";
            }
        }
        #endregion

        #region event
        /// <summary>
        /// Re-raises a child box's selection, keeping the child box as sender so listeners can tell
        /// which thumbnail was picked.
        /// </summary>
        private void item_ImageSelected(object sender, ImageEventArgs e)
        {
            if (null != ImageSelected)
            {
                ImageSelected(sender, e);
            }
        }
        #endregion

        #region public func
        #region image&code
        public void SetImage(ZImage image)
        {
            lock (_syncData)
            {
                // The check sits inside the lock, so a concurrent change to IgnoreUpdate takes
                // effect at the next call.
                if (this.IgnoreUpdate) { return; }

                // A BankId outside 0 to 15 is dropped silently, with no error.
                if (image.BankId >= 0 && image.BankId < _pictureBoxList.Length)
                {
                    var c = _pictureBoxList[image.BankId];
                    c.InvokeIfRequired(r => r.SetImage(image, false));
                }
            }
        }

        /// <summary>
        /// Groups code outlines by bank so that each box gets a single SetCodes call holding all of
        /// its codes.
        /// </summary>
        internal void SetCodes(Ixtelin.Reader.RptCode codes)
        {
            lock (_syncData)
            {
                if (this.IgnoreUpdate) { return; }
                if (codes.Codes.Count < 0) { return; }
                var dic = new Dictionary<int, List<ZCode>>();

                foreach (var code in codes.Codes)
                {
                    // BankId is nullable; a null BankId makes the lifted comparison false, so such
                    // codes are skipped before .Value is read.
                    if (code.BankId >= 0 && code.BankId < _pictureBoxList.Length)
                    {
                        // Codes with no position, or with an empty point list, draw nothing and
                        // are left out.
                        if (code.CodePosition != null && code.CodePosition.Points.Count > 0)
                        {
                            Point[] p = new Point[code.CodePosition.Points.Count];
                            for (int i = 0; i < p.Length; i++)
                            {
                                p[i] = new Point(code.CodePosition.Points[i].X, code.CodePosition.Points[i].Y);
                            }
                            if (!dic.ContainsKey(code.BankId.Value))
                            {
                                dic.Add(code.BankId.Value, new List<ZCode>());

                            }

                            List<ZCode> codelist = dic[code.BankId.Value];
                            // Example: a code on bank 3 with four corner points adds a ZCode whose
                            // CodeRect holds those four points to the list for key 3, which is
                            // later drawn on _pictureBox4.
                            codelist.Add(new ZCode() { CodeIndex = 1, CodeRect = p });

                        }
                    }
                }

                // Only banks that received at least one usable code are updated, so the other
                // boxes keep whatever outlines they already had.
                foreach (var bankID in dic.Keys)
                {
                    _pictureBoxList[bankID].InvokeIfRequired(c => c.SetCodes(dic[bankID]));
                }
            }
        }

        /// <summary>
        /// Unlike SetImage, this takes no lock and ignores IgnoreUpdate; the null-conditional skips
        /// any empty slot.
        /// </summary>
        public void ClearImage()
        {
            foreach (var c in _pictureBoxList)
            {
                c?.Clear();
            }
        }

        private void Image_DoubleClick(object sender, MouseEventArgs e)
        {
            if (sender is UCImagePictureBox)
            {
            }
        }

        /// <summary>
        /// Gives the clicked panel input focus.
        /// </summary>
        private void Panel_Click(object sender, EventArgs e)
        {
            Panel contanier = sender as Panel;
            if (contanier != null)
                contanier.Focus();
        }

        /// <summary>
        /// Index is zero-based with the same mapping as _pictureBoxList; any other value returns
        /// false at once. The result is true only when the box reports an update, and in that case
        /// the calling thread sleeps waitTime milliseconds before returning.
        /// </summary>
        public bool InvalidateAlternateWithWait(int index, int waitTime)
        {
            UCImagePictureBox ctl;

            switch (index)
            {
                case 0:
                    ctl = this._pictureBox1;
                    break;
                case 1:
                    ctl = this._pictureBox2;
                    break;
                case 2:
                    ctl = this._pictureBox3;
                    break;
                case 3:
                    ctl = this._pictureBox4;
                    break;
                case 4:
                    ctl = this._pictureBox5;
                    break;
                case 5:
                    ctl = this._pictureBox6;
                    break;
                case 6:
                    ctl = this._pictureBox7;
                    break;
                case 7:
                    ctl = this._pictureBox8;
                    break;
                case 8:
                    ctl = this._pictureBox9;
                    break;
                case 9:
                    ctl = this._pictureBox10;
                    break;
                case 10:
                    ctl = this._pictureBox11;
                    break;
                case 11:
                    ctl = this._pictureBox12;
                    break;
                case 12:
                    ctl = this._pictureBox13;
                    break;
                case 13:
                    ctl = this._pictureBox14;
                    break;
                case 14:
                    ctl = this._pictureBox15;
                    break;
                case 15:
                    ctl = this._pictureBox16;
                    break;
                default:
                    return false;
            }
            // When InvalidateOnlyUpdate returns false, there is no wait and the method returns
            // false.
            if (ctl.InvalidateOnlyUpdate())
            {
                Thread.Sleep(waitTime);
                return true;
            }
            return false;
        }
        #endregion

        #endregion

        #region override
        /// <summary>
        /// Frees the designer container first, then unhooks the forwarding handlers attached in the
        /// constructor, and only does so when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            foreach (var item in this._pictureBoxList)
            {
                if (disposing && (item != null))
                {
                    item.ImageSelected -= item_ImageSelected;
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region designer
        private void InitializeComponent()
        {
            this._panelAlternate = new Panel();
            this._label14 = new Label();
            this._label13 = new Label();
            this._label12 = new Label();
            this._label11 = new Label();
            this._label16 = new Label();
            this._label15 = new Label();
            this._pictureBox14 = new UCImagePictureBox();
            this._pictureBox13 = new UCImagePictureBox();
            this._pictureBox12 = new UCImagePictureBox();
            this._pictureBox11 = new UCImagePictureBox();
            this._pictureBox16 = new UCImagePictureBox();
            this._pictureBox15 = new UCImagePictureBox();
            this._label8 = new Label();
            this._label7 = new Label();
            this._label6 = new Label();
            this._label5 = new Label();
            this._label4 = new Label();
            this._label3 = new Label();
            this._label2 = new Label();
            this._label10 = new Label();
            this._label9 = new Label();
            this._label1 = new Label();
            this._pictureBox8 = new UCImagePictureBox();
            this._pictureBox7 = new UCImagePictureBox();
            this._pictureBox6 = new UCImagePictureBox();
            this._pictureBox5 = new UCImagePictureBox();
            this._pictureBox4 = new UCImagePictureBox();
            this._pictureBox3 = new UCImagePictureBox();
            this._pictureBox10 = new UCImagePictureBox();
            this._pictureBox2 = new UCImagePictureBox();
            this._pictureBox9 = new UCImagePictureBox();
            this._pictureBox1 = new UCImagePictureBox();
            this._lbAlternate = new Label();
            this._panelAlternate.SuspendLayout();
            ((ISupportInitialize)(this._pictureBox14)).BeginInit();
            ((ISupportInitialize)(this._pictureBox13)).BeginInit();
            ((ISupportInitialize)(this._pictureBox12)).BeginInit();
            ((ISupportInitialize)(this._pictureBox11)).BeginInit();
            ((ISupportInitialize)(this._pictureBox16)).BeginInit();
            ((ISupportInitialize)(this._pictureBox15)).BeginInit();
            ((ISupportInitialize)(this._pictureBox8)).BeginInit();
            ((ISupportInitialize)(this._pictureBox7)).BeginInit();
            ((ISupportInitialize)(this._pictureBox6)).BeginInit();
            ((ISupportInitialize)(this._pictureBox5)).BeginInit();
            ((ISupportInitialize)(this._pictureBox4)).BeginInit();
            ((ISupportInitialize)(this._pictureBox3)).BeginInit();
            ((ISupportInitialize)(this._pictureBox10)).BeginInit();
            ((ISupportInitialize)(this._pictureBox2)).BeginInit();
            ((ISupportInitialize)(this._pictureBox9)).BeginInit();
            ((ISupportInitialize)(this._pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelAlternate
            // 
            this._panelAlternate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._panelAlternate.AutoScroll = true;
            this._panelAlternate.Controls.Add(this._label14);
            this._panelAlternate.Controls.Add(this._label13);
            this._panelAlternate.Controls.Add(this._label12);
            this._panelAlternate.Controls.Add(this._label11);
            this._panelAlternate.Controls.Add(this._label16);
            this._panelAlternate.Controls.Add(this._label15);
            this._panelAlternate.Controls.Add(this._pictureBox14);
            this._panelAlternate.Controls.Add(this._pictureBox13);
            this._panelAlternate.Controls.Add(this._pictureBox12);
            this._panelAlternate.Controls.Add(this._pictureBox11);
            this._panelAlternate.Controls.Add(this._pictureBox16);
            this._panelAlternate.Controls.Add(this._pictureBox15);
            this._panelAlternate.Controls.Add(this._label8);
            this._panelAlternate.Controls.Add(this._label7);
            this._panelAlternate.Controls.Add(this._label6);
            this._panelAlternate.Controls.Add(this._label5);
            this._panelAlternate.Controls.Add(this._label4);
            this._panelAlternate.Controls.Add(this._label3);
            this._panelAlternate.Controls.Add(this._label2);
            this._panelAlternate.Controls.Add(this._label10);
            this._panelAlternate.Controls.Add(this._label9);
            this._panelAlternate.Controls.Add(this._label1);
            this._panelAlternate.Controls.Add(this._pictureBox8);
            this._panelAlternate.Controls.Add(this._pictureBox7);
            this._panelAlternate.Controls.Add(this._pictureBox6);
            this._panelAlternate.Controls.Add(this._pictureBox5);
            this._panelAlternate.Controls.Add(this._pictureBox4);
            this._panelAlternate.Controls.Add(this._pictureBox3);
            this._panelAlternate.Controls.Add(this._pictureBox10);
            this._panelAlternate.Controls.Add(this._pictureBox2);
            this._panelAlternate.Controls.Add(this._pictureBox9);
            this._panelAlternate.Controls.Add(this._pictureBox1);
            this._panelAlternate.Location = new Point(2, 24);
            this._panelAlternate.Name = "_panelAlternate";
            this._panelAlternate.Size = new Size(208, 410);
            this._panelAlternate.TabIndex = 6;
            this._panelAlternate.Click += new EventHandler(this.Panel_Click);
            // 
            // _label14
            // 
            this._label14.AutoSize = true;
            this._label14.ImeMode = ImeMode.NoControl;
            this._label14.Location = new Point(105, 312);
            this._label14.Name = "_label14";
            this._label14.Size = new Size(23, 15);
            this._label14.TabIndex = 2;
            this._label14.Text = "14";
            // 
            // _label13
            // 
            this._label13.AutoSize = true;
            this._label13.ImeMode = ImeMode.NoControl;
            this._label13.Location = new Point(1, 312);
            this._label13.Name = "_label13";
            this._label13.Size = new Size(23, 15);
            this._label13.TabIndex = 2;
            this._label13.Text = "13";
            // 
            // _label12
            // 
            this._label12.AutoSize = true;
            this._label12.ImeMode = ImeMode.NoControl;
            this._label12.Location = new Point(105, 261);
            this._label12.Name = "_label12";
            this._label12.Size = new Size(23, 15);
            this._label12.TabIndex = 2;
            this._label12.Text = "12";
            // 
            // _label11
            // 
            this._label11.AutoSize = true;
            this._label11.ImeMode = ImeMode.NoControl;
            this._label11.Location = new Point(1, 261);
            this._label11.Name = "_label11";
            this._label11.Size = new Size(23, 15);
            this._label11.TabIndex = 2;
            this._label11.Text = "11";
            // 
            // _label16
            // 
            this._label16.AutoSize = true;
            this._label16.ImeMode = ImeMode.NoControl;
            this._label16.Location = new Point(105, 363);
            this._label16.Name = "_label16";
            this._label16.Size = new Size(23, 15);
            this._label16.TabIndex = 2;
            this._label16.Text = "16";
            // 
            // _label15
            // 
            this._label15.AutoSize = true;
            this._label15.ImeMode = ImeMode.NoControl;
            this._label15.Location = new Point(1, 363);
            this._label15.Name = "_label15";
            this._label15.Size = new Size(23, 15);
            this._label15.TabIndex = 2;
            this._label15.Text = "15";
            // 
            // _pictureBox14
            // 
            this._pictureBox14.BackColor = Color.White;
            this._pictureBox14.CodeFrameLineWidth = 2F;
            this._pictureBox14.ImeMode = ImeMode.NoControl;
            this._pictureBox14.Index = 8;
            this._pictureBox14.Location = new Point(126, 312);
            this._pictureBox14.Name = "_pictureBox14";
            this._pictureBox14.Size = new Size(60, 45);
            this._pictureBox14.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox14.TabIndex = 5;
            this._pictureBox14.TabStop = false;
            this._pictureBox14.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox13
            // 
            this._pictureBox13.BackColor = Color.White;
            this._pictureBox13.CodeFrameLineWidth = 2F;
            this._pictureBox13.ImeMode = ImeMode.NoControl;
            this._pictureBox13.Index = 7;
            this._pictureBox13.Location = new Point(22, 312);
            this._pictureBox13.Name = "_pictureBox13";
            this._pictureBox13.Size = new Size(60, 45);
            this._pictureBox13.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox13.TabIndex = 4;
            this._pictureBox13.TabStop = false;
            this._pictureBox13.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox12
            // 
            this._pictureBox12.BackColor = Color.White;
            this._pictureBox12.CodeFrameLineWidth = 2F;
            this._pictureBox12.ImeMode = ImeMode.NoControl;
            this._pictureBox12.Index = 6;
            this._pictureBox12.Location = new Point(126, 261);
            this._pictureBox12.Name = "_pictureBox12";
            this._pictureBox12.Size = new Size(60, 45);
            this._pictureBox12.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox12.TabIndex = 3;
            this._pictureBox12.TabStop = false;
            this._pictureBox12.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox11
            // 
            this._pictureBox11.BackColor = Color.White;
            this._pictureBox11.CodeFrameLineWidth = 2F;
            this._pictureBox11.ImeMode = ImeMode.NoControl;
            this._pictureBox11.Index = 5;
            this._pictureBox11.Location = new Point(22, 261);
            this._pictureBox11.Name = "_pictureBox11";
            this._pictureBox11.Size = new Size(60, 45);
            this._pictureBox11.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox11.TabIndex = 6;
            this._pictureBox11.TabStop = false;
            this._pictureBox11.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox16
            // 
            this._pictureBox16.BackColor = Color.White;
            this._pictureBox16.CodeFrameLineWidth = 2F;
            this._pictureBox16.ImeMode = ImeMode.NoControl;
            this._pictureBox16.Index = 10;
            this._pictureBox16.Location = new Point(126, 363);
            this._pictureBox16.Name = "_pictureBox16";
            this._pictureBox16.Size = new Size(60, 45);
            this._pictureBox16.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox16.TabIndex = 8;
            this._pictureBox16.TabStop = false;
            this._pictureBox16.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox15
            // 
            this._pictureBox15.BackColor = Color.White;
            this._pictureBox15.CodeFrameLineWidth = 2F;
            this._pictureBox15.ImeMode = ImeMode.NoControl;
            this._pictureBox15.Index = 9;
            this._pictureBox15.Location = new Point(22, 363);
            this._pictureBox15.Name = "_pictureBox15";
            this._pictureBox15.Size = new Size(60, 45);
            this._pictureBox15.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox15.TabIndex = 7;
            this._pictureBox15.TabStop = false;
            this._pictureBox15.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _label8
            // 
            this._label8.AutoSize = true;
            this._label8.ImeMode = ImeMode.NoControl;
            this._label8.Location = new Point(111, 159);
            this._label8.Name = "_label8";
            this._label8.Size = new Size(15, 15);
            this._label8.TabIndex = 2;
            this._label8.Text = "8";
            // 
            // _label7
            // 
            this._label7.AutoSize = true;
            this._label7.ImeMode = ImeMode.NoControl;
            this._label7.Location = new Point(7, 159);
            this._label7.Name = "_label7";
            this._label7.Size = new Size(15, 15);
            this._label7.TabIndex = 2;
            this._label7.Text = "7";
            // 
            // _label6
            // 
            this._label6.AutoSize = true;
            this._label6.ImeMode = ImeMode.NoControl;
            this._label6.Location = new Point(111, 108);
            this._label6.Name = "_label6";
            this._label6.Size = new Size(15, 15);
            this._label6.TabIndex = 2;
            this._label6.Text = "6";
            // 
            // _label5
            // 
            this._label5.AutoSize = true;
            this._label5.ImeMode = ImeMode.NoControl;
            this._label5.Location = new Point(7, 108);
            this._label5.Name = "_label5";
            this._label5.Size = new Size(15, 15);
            this._label5.TabIndex = 2;
            this._label5.Text = "5";
            // 
            // _label4
            // 
            this._label4.AutoSize = true;
            this._label4.ImeMode = ImeMode.NoControl;
            this._label4.Location = new Point(111, 57);
            this._label4.Name = "_label4";
            this._label4.Size = new Size(15, 15);
            this._label4.TabIndex = 2;
            this._label4.Text = "4";
            // 
            // _label3
            // 
            this._label3.AutoSize = true;
            this._label3.ImeMode = ImeMode.NoControl;
            this._label3.Location = new Point(7, 57);
            this._label3.Name = "_label3";
            this._label3.Size = new Size(15, 15);
            this._label3.TabIndex = 2;
            this._label3.Text = "3";
            // 
            // _label2
            // 
            this._label2.AutoSize = true;
            this._label2.ImeMode = ImeMode.NoControl;
            this._label2.Location = new Point(111, 6);
            this._label2.Name = "_label2";
            this._label2.Size = new Size(15, 15);
            this._label2.TabIndex = 2;
            this._label2.Text = "2";
            // 
            // _label10
            // 
            this._label10.AutoSize = true;
            this._label10.ImeMode = ImeMode.NoControl;
            this._label10.Location = new Point(105, 210);
            this._label10.Name = "_label10";
            this._label10.Size = new Size(23, 15);
            this._label10.TabIndex = 2;
            this._label10.Text = "10";
            // 
            // _label9
            // 
            this._label9.AutoSize = true;
            this._label9.ImeMode = ImeMode.NoControl;
            this._label9.Location = new Point(7, 210);
            this._label9.Name = "_label9";
            this._label9.Size = new Size(15, 15);
            this._label9.TabIndex = 2;
            this._label9.Text = "9";
            // 
            // _label1
            // 
            this._label1.AutoSize = true;
            this._label1.ImeMode = ImeMode.NoControl;
            this._label1.Location = new Point(7, 6);
            this._label1.Name = "_label1";
            this._label1.Size = new Size(15, 15);
            this._label1.TabIndex = 2;
            this._label1.Text = "1";
            // 
            // _pictureBox8
            // 
            this._pictureBox8.BackColor = Color.White;
            this._pictureBox8.CodeFrameLineWidth = 2F;
            this._pictureBox8.ImeMode = ImeMode.NoControl;
            this._pictureBox8.Index = 8;
            this._pictureBox8.Location = new Point(126, 159);
            this._pictureBox8.Name = "_pictureBox8";
            this._pictureBox8.Size = new Size(60, 45);
            this._pictureBox8.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox8.TabIndex = 0;
            this._pictureBox8.TabStop = false;
            this._pictureBox8.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox7
            // 
            this._pictureBox7.BackColor = Color.White;
            this._pictureBox7.CodeFrameLineWidth = 2F;
            this._pictureBox7.ImeMode = ImeMode.NoControl;
            this._pictureBox7.Index = 7;
            this._pictureBox7.Location = new Point(22, 159);
            this._pictureBox7.Name = "_pictureBox7";
            this._pictureBox7.Size = new Size(60, 45);
            this._pictureBox7.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox7.TabIndex = 0;
            this._pictureBox7.TabStop = false;
            this._pictureBox7.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox6
            // 
            this._pictureBox6.BackColor = Color.White;
            this._pictureBox6.CodeFrameLineWidth = 2F;
            this._pictureBox6.ImeMode = ImeMode.NoControl;
            this._pictureBox6.Index = 6;
            this._pictureBox6.Location = new Point(126, 108);
            this._pictureBox6.Name = "_pictureBox6";
            this._pictureBox6.Size = new Size(60, 45);
            this._pictureBox6.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox6.TabIndex = 0;
            this._pictureBox6.TabStop = false;
            this._pictureBox6.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox5
            // 
            this._pictureBox5.BackColor = Color.White;
            this._pictureBox5.CodeFrameLineWidth = 2F;
            this._pictureBox5.ImeMode = ImeMode.NoControl;
            this._pictureBox5.Index = 5;
            this._pictureBox5.Location = new Point(22, 108);
            this._pictureBox5.Name = "_pictureBox5";
            this._pictureBox5.Size = new Size(60, 45);
            this._pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox5.TabIndex = 0;
            this._pictureBox5.TabStop = false;
            this._pictureBox5.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox4
            // 
            this._pictureBox4.BackColor = Color.White;
            this._pictureBox4.CodeFrameLineWidth = 2F;
            this._pictureBox4.ImeMode = ImeMode.NoControl;
            this._pictureBox4.Index = 4;
            this._pictureBox4.Location = new Point(126, 57);
            this._pictureBox4.Name = "_pictureBox4";
            this._pictureBox4.Size = new Size(60, 45);
            this._pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox4.TabIndex = 0;
            this._pictureBox4.TabStop = false;
            this._pictureBox4.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox3
            // 
            this._pictureBox3.BackColor = Color.White;
            this._pictureBox3.CodeFrameLineWidth = 2F;
            this._pictureBox3.ImeMode = ImeMode.NoControl;
            this._pictureBox3.Index = 3;
            this._pictureBox3.Location = new Point(22, 57);
            this._pictureBox3.Name = "_pictureBox3";
            this._pictureBox3.Size = new Size(60, 45);
            this._pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox3.TabIndex = 0;
            this._pictureBox3.TabStop = false;
            this._pictureBox3.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox10
            // 
            this._pictureBox10.BackColor = Color.White;
            this._pictureBox10.CodeFrameLineWidth = 2F;
            this._pictureBox10.ImeMode = ImeMode.NoControl;
            this._pictureBox10.Index = 10;
            this._pictureBox10.Location = new Point(126, 210);
            this._pictureBox10.Name = "_pictureBox10";
            this._pictureBox10.Size = new Size(60, 45);
            this._pictureBox10.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox10.TabIndex = 0;
            this._pictureBox10.TabStop = false;
            this._pictureBox10.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox2
            // 
            this._pictureBox2.BackColor = Color.White;
            this._pictureBox2.CodeFrameLineWidth = 2F;
            this._pictureBox2.ImeMode = ImeMode.NoControl;
            this._pictureBox2.Index = 2;
            this._pictureBox2.Location = new Point(126, 6);
            this._pictureBox2.Name = "_pictureBox2";
            this._pictureBox2.Size = new Size(60, 45);
            this._pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox2.TabIndex = 0;
            this._pictureBox2.TabStop = false;
            this._pictureBox2.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox9
            // 
            this._pictureBox9.BackColor = Color.White;
            this._pictureBox9.CodeFrameLineWidth = 2F;
            this._pictureBox9.ImeMode = ImeMode.NoControl;
            this._pictureBox9.Index = 9;
            this._pictureBox9.Location = new Point(22, 210);
            this._pictureBox9.Name = "_pictureBox9";
            this._pictureBox9.Size = new Size(60, 45);
            this._pictureBox9.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox9.TabIndex = 0;
            this._pictureBox9.TabStop = false;
            this._pictureBox9.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _pictureBox1
            // 
            this._pictureBox1.BackColor = Color.White;
            this._pictureBox1.CodeFrameLineWidth = 2F;
            this._pictureBox1.ImeMode = ImeMode.NoControl;
            this._pictureBox1.Index = 1;
            this._pictureBox1.Location = new Point(22, 6);
            this._pictureBox1.Name = "_pictureBox1";
            this._pictureBox1.Size = new Size(60, 45);
            this._pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this._pictureBox1.TabIndex = 0;
            this._pictureBox1.TabStop = false;
            this._pictureBox1.MouseDoubleClick += new MouseEventHandler(this.Image_DoubleClick);
            // 
            // _lbAlternate
            // 
            this._lbAlternate.AutoSize = true;
            this._lbAlternate.ImeMode = ImeMode.NoControl;
            this._lbAlternate.Location = new Point(9, 6);
            this._lbAlternate.Name = "_lbAlternate";
            this._lbAlternate.Size = new Size(37, 15);
            this._lbAlternate.TabIndex = 7;
            this._lbAlternate.Text = "交替";
            // 
            // UCLiveViewThumbnail
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._lbAlternate);
            this.Controls.Add(this._panelAlternate);
            this.DoubleBuffered = true;
            this.Font = new Font("MS UI Gothic", 9F);
            this.Name = "UCLiveViewThumbnail";
            this.Size = new Size(211, 435);
            this._panelAlternate.ResumeLayout(false);
            this._panelAlternate.PerformLayout();
            ((ISupportInitialize)(this._pictureBox14)).EndInit();
            ((ISupportInitialize)(this._pictureBox13)).EndInit();
            ((ISupportInitialize)(this._pictureBox12)).EndInit();
            ((ISupportInitialize)(this._pictureBox11)).EndInit();
            ((ISupportInitialize)(this._pictureBox16)).EndInit();
            ((ISupportInitialize)(this._pictureBox15)).EndInit();
            ((ISupportInitialize)(this._pictureBox8)).EndInit();
            ((ISupportInitialize)(this._pictureBox7)).EndInit();
            ((ISupportInitialize)(this._pictureBox6)).EndInit();
            ((ISupportInitialize)(this._pictureBox5)).EndInit();
            ((ISupportInitialize)(this._pictureBox4)).EndInit();
            ((ISupportInitialize)(this._pictureBox3)).EndInit();
            ((ISupportInitialize)(this._pictureBox10)).EndInit();
            ((ISupportInitialize)(this._pictureBox2)).EndInit();
            ((ISupportInitialize)(this._pictureBox9)).EndInit();
            ((ISupportInitialize)(this._pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// When true, SetImage and SetCodes return without touching any box; it has no effect on
        /// ClearImage or InvalidateAlternateWithWait.
        /// </summary>
        public bool IgnoreUpdate
        {
            get;
            set;
        }
    }
}
