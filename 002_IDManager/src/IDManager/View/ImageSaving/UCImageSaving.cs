/*
 * Edits a reader's image-saving options held in one shared ImageSavingOpt object: where OK, NG,
 * error, unstable and captured images go (not saved, RAM or FTP), save mode and count, format,
 * JPEG quality, binning, FTP login and whether the file name comes from a script. The constructor
 * builds the layout and fills the localized combo items, and Initialize adds the numeric items and
 * text limits. OnLoadSucc then takes the option object from Reader and pushes its values into the
 * controls. Each control handler writes its value straight back into that object and calls
 * OnValueChanged, so the handlers need OnLoadSucc to have set _ImageSavingOpt first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.View.ImageSaving
{
    internal partial class UCImageSaving : DAL.IBaseCtrl, IBindingView
    {
        /// <summary>
        /// 图像保存设置 
        /// </summary>
        private Ixtelin.Reader.Imgsaving.ImageSavingOpt _ImageSavingOpt;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds an extended style to the parameters used when the window handle is created. The
        /// composited style makes Windows paint this control and its children double-buffered,
        /// which cuts flicker when the many nested group boxes redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Both events start with an empty handler, so they are never null; TabControlManaging is
        /// invoked without a null check and relies on this.
        /// </summary>
        public event EventHandler ValueChanged = (a, c) => { };

        public event EventHandler TabControlManaging = (a, c) => { };

        /// <summary>
        /// InitializeComponent must run first because it creates every control used below.
        /// SetLanControl runs last so that its English texts and items replace the resource texts
        /// set here.
        /// </summary>
        public UCImageSaving()
        {
            InitializeComponent();

            //语言加载
            _comboBoxSaveMode.Items.Clear();
            // The order of these three items matters: index i stands for SavingMode_E value i + 1
            // when loading and when saving, so the second item (index 1) is enum value 2.
            _comboBoxSaveMode.Items.AddRange(
                new string[] {
          Properties.Resources.IMGSAVE_MODE_NEW,
          Properties.Resources.IMGSAVE_MODE_TIMING_ON,
          Properties.Resources.IMGSAVE_MODE_TIMING_OFF});
            _groupBoxImageSave.Text = Properties.Resources.ALL_RH0_SAVEIMG;
            _groupBoxOkImage.Text = Properties.Resources.ALL_RH0_SAVEIMG_SUCCESS;
            _groupBoxNgImage.Text = Properties.Resources.ALL_RH0_SAVEIMG_CHECKNG;
            _groupBoxErrorImage.Text = Properties.Resources.ALL_RH0_SAVEIMG_ERROR;
            _groupBoxUnstableImage.Text = Properties.Resources.ALL_RH0_SAVEIMG_UNSTABLE;
            _groupBoxCaptureImage.Text = Properties.Resources.ALL_RH0_SAVEIMG_CAPTURE;
            _groupBoxFtpClient.Text = Properties.Resources.ALL_RH0_SAVEIMG_FTP;
            _checkBoxPasv.Text = Properties.Resources.ALL_RH0_SAVEIMG_PASV;
            _lbFormat.Text = Properties.Resources.ALL_RH0_SAVEIMG_FORMAT;
            _lbJpegQuality.Text = Properties.Resources.ALL_RH0_SAVEIMG_JPEG;
            _lbBining.Text = Properties.Resources.ALL_RH0_SAVEIMG_BINING;
            // The chained assignment gives every button in the same column the same caption; the
            // capture group has no "not saved" button, so it is left out of this line.
            _rbOkImageNone.Text = _rbNgImageNone.Text = _rbErrorImageNone.Text = _rbUnstableNone.Text =
                Properties.Resources.IMGSAVE_NOSAVE;
            _rbOkImageRam.Text = _rbNgImageRam.Text = _rbErrorImageRam.Text = _rbCaptureRam.Text = _rbUnstableRam.Text =
                Properties.Resources.IMGSAVE_RAM;
            _rbOkImageFtp.Text = _rbNgImageFtp.Text = _rbErrorImageFtp.Text = _rbCaptureFtp.Text = _rbUnstableFtp.Text =
                Properties.Resources.IMGSAVE_FTP;

            // Index + 1 is cast to ImageFormat_E, so the first item, bitmap, is format value 1 and
            // JPEG is 2.
            _cmbFormat.Items.AddRange(new string[]{
          Properties.Resources.IMGSAVE_BMP,
          Properties.Resources.IMGSAVE_JPG
                });
            // Five binning choices; index + 1 is cast to Binning_E, so "none" at index 0 is value
            // 1 and the 1/64 entry at index 4 is value 5.
            _cmbBining.Items.AddRange(new string[]{
          Properties.Resources.IMGSAVE_BINING_NONE,
          Properties.Resources.IMGSAVE_BINING_4,
          Properties.Resources.IMGSAVE_BINING_9,
          Properties.Resources.IMGSAVE_BINING_16,
          Properties.Resources.IMGSAVE_BINING_64});

            SetLanControl();
        }

        /// <summary>
        /// Runs only when the configured language is exactly "en"; any other value keeps the
        /// resource texts from the constructor. The English combo items keep the same order and
        /// count, so the index-to-enum mappings still hold.
        /// </summary>
        private void SetLanControl()
        {
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                //多语言修改
                _groupBoxImageNameEdit.Text = "Edit Image File Name";
                _btnEditJS.Text = "Edit script";
                _checkBoxUseScript.Text = "Use script";
                _groupBoxFtpClient.Text = "FTP Settings";
                _checkBoxPasv.Text = "Passive mode";
                _groupBoxFtpPass.Text = "Password (16 chars max)";
                _groupBoxFtpUser.Text = "User Account (16 chars max)";
                _groupBoxFtpAddress.Text = "IP Address (FTP server)";
                _groupBoxImageSave.Text = "Saving Images";
                _groupBoxImageQuality.Text = "Image quality settings";
                _lbBining.Text = "Binning";
                _lbJpegQuality.Text = "Quality(JPEG)";
                _lbFormat.Text = "Format";
                _groupBoxUnstableImage.Text = "Unstable Image";
                _lbSaveCount.Text = "Number of images saved";
                _lbSaveMode.Text = "Image save mode";
                _groupBoxCaptureImage.Text = "Captured Image";
                _groupBoxErrorImage.Text = "Error Image";
                _groupBoxNgImage.Text = "NG Image";
                _groupBoxOkImage.Text = "OK Image";
                // Clearing first keeps the lists at three, two and five items instead of appending
                // English entries after the resource ones.
                _comboBoxSaveMode.Items.Clear();
                _cmbFormat.Items.Clear();
                _cmbBining.Items.Clear();
                _comboBoxSaveMode.Items.AddRange(
                    new string[] {
                        "Save the latest image",
                        "Save images after Trigger input on",
                        "Save images before Trigger input off"});
                _rbOkImageNone.Text = _rbNgImageNone.Text = _rbErrorImageNone.Text = _rbUnstableNone.Text =
                    "Disable";
                _rbOkImageRam.Text = _rbNgImageRam.Text = _rbErrorImageRam.Text = _rbCaptureRam.Text = _rbUnstableRam.Text =
                    "Save to RAM";
                _rbOkImageFtp.Text = _rbNgImageFtp.Text = _rbErrorImageFtp.Text = _rbCaptureFtp.Text = _rbUnstableFtp.Text =
                    "Send by FTP";

                _cmbFormat.Items.AddRange(new string[]{"Bitmap", "JPEG"});
                _cmbBining.Items.AddRange(new string[]{"No setting", "1/4", "1/9", "1/16", "1/64" });

                //Font
                var ctrls = this.Controls;
                // Only the direct children, the three outer group boxes, get the Arial font.
                // Nested controls pick it up by inheriting their parent's font, except
                // _ftpAddress, whose font the designer sets explicitly.
                foreach (Control ctrl in ctrls)
                {
                    ctrl.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
                }
            }
        }

        /// 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Initialize(DAL.Reader setting)
        {
            // The base setup runs first, then the item lists that OnLoadSucc selects from are
            // filled, so Initialize has to be called before OnLoadSucc.
            base.Initialize(setting);

            // Items are boxed ints 1 to 32, so the item at index i has value i + 1. OnLoadSucc
            // selects an item by its value, and the handler writes back SelectedIndex + 1.
            for (int i = 1; i <= 32; i++)
            {
                _cmbSaveCount.Items.Add(i);
            }

            // Both limits are 16, matching the 16-character maximum shown in the group box
            // captions.
            _tbFtpUser.MaxLength = 16;
            _tbFtpPass.MaxLength = 16;

            // JPEG quality items are ints 1 to 10; the handler reads the choice back by parsing
            // the combo's Text rather than using its index.
            for (int i = 1; i <= 10; i++)
            {
                _cmbJpegQuality.Items.Add(i);
            }
        }

        /// 加载设定文件通知
        /// <summary>
        /// 加载设定文件通知
        /// </summary>
        public override void OnLoadSucc()
        {
            // The null-conditional chain gives null if Reader or any level of the configuration is
            // missing, and the control is then disabled.
            _ImageSavingOpt = Reader?.NormalConfig()?.ImageOpt?.ImageSavingOpt;

            if (_ImageSavingOpt != null) //数据是否加载完成
            {
                // _ImageSavingOpt is already assigned here, so most of the assignments below fire
                // their change handlers. Those handlers write the same value back and call
                // OnValueChanged during loading.
                Enabled = true;      //设置成可以操作的状态
                // Each button is checked only when the stored enum equals its value. A stored
                // value outside the three cases leaves every button in that group unchecked.
                _rbOkImageNone.Checked = _ImageSavingOpt.OkImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingDisable;
                _rbOkImageRam.Checked = _ImageSavingOpt.OkImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingRam;
                _rbOkImageFtp.Checked = _ImageSavingOpt.OkImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp;
                _rbNgImageNone.Checked = _ImageSavingOpt.NgImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingDisable;
                _rbNgImageRam.Checked = _ImageSavingOpt.NgImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingRam;
                _rbNgImageFtp.Checked = _ImageSavingOpt.NgImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp;
                _rbErrorImageNone.Checked = _ImageSavingOpt.ErrImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingDisable;
                _rbErrorImageRam.Checked = _ImageSavingOpt.ErrImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingRam;
                _rbErrorImageFtp.Checked = _ImageSavingOpt.ErrImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp;
                _rbUnstableNone.Checked = _ImageSavingOpt.UnstableImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingDisable;
                _rbUnstableRam.Checked = _ImageSavingOpt.UnstableImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingRam;
                _rbUnstableFtp.Checked = _ImageSavingOpt.UnstableImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp;
                // The capture group has only RAM and FTP buttons, so a stored disable value leaves
                // both of them unchecked.
                _rbCaptureRam.Checked = _ImageSavingOpt.CamImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingRam;
                _rbCaptureFtp.Checked = _ImageSavingOpt.CamImageSaving == Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp;
                // The enum value minus one becomes the combo index. SavingMode 1 selects index 0,
                // "save the latest image", and the next line then disables the save count.
                _comboBoxSaveMode.SelectedIndex = ((int)_ImageSavingOpt.SavingMode) - 1;
                _cmbSaveCount.SelectedItem = _ImageSavingOpt.TrgSaveCount.Value;
                // The save count can be chosen only for modes other than the first one.
                _cmbSaveCount.Enabled = _comboBoxSaveMode.SelectedIndex == 0 ? false : true;    // Mode 1:常時保存新しい画像にする 
                if (System.Net.IPAddress.TryParse(_ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress, out System.Net.IPAddress ftpipAdd))
                {
                    _ftpAddress.IPAddress = ftpipAdd;
                }
                else
                {
                    _ftpAddress.IPAddress = System.Net.IPAddress.Parse("0.0.0.0");
                }
                _tbFtpUser.Text = _ImageSavingOpt.FtpImageSavingOpt.Opt.User;
                _tbFtpPass.Text = _ImageSavingOpt.FtpImageSavingOpt.Opt.Password;
                _checkBoxPasv.Checked = _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive.Value;
                // Format and binning use the same enum-minus-one mapping as the save mode; their
                // handlers reverse it with + 1.
                _cmbFormat.SelectedIndex = ((int)_ImageSavingOpt.ImageFormat) - 1;
                _cmbJpegQuality.SelectedItem = _ImageSavingOpt.ImageQuality.Value;
                _cmbBining.SelectedIndex = ((int)_ImageSavingOpt.Binning) - 1;
                _checkBoxUseScript.Checked = _ImageSavingOpt.BUsingScript.Value;
            }
            else
            {
                Enabled = false;     // 数据未加载完成，禁止操作
            }
        }

        /// <summary>
        /// Has nothing to commit, because every handler writes its value into _ImageSavingOpt at
        /// the moment it changes.
        /// </summary>
        public void EndEdit() { }

        /// <summary>
        /// The upload callback is invoked first, then listeners are told about the change; the ?.
        /// lets the upload callback be null.
        /// </summary>
        private void OnValueChanged()
        {
            UploadImageSaveHandler?.Invoke(true);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// 验证NG则跳出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericTextBox_Validating(object sender, CancelEventArgs e)
        {
            // Acts only when validation has already failed, passing the failing control on as the
            // sender of TabControlManaging.
            if (e.Cancel)
            {
                TabControlManaging.Invoke(sender, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Ok图片保存选项 变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkImage_CheckedChanged(object sender, EventArgs e)
        {
            // All three OK buttons share this handler. Switching the choice fires it once for the
            // button that turns off and once for the one that turns on; the Checked guard makes
            // only the newly checked button write the value and raise one change.
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                if (_rbOkImageNone.Checked)
                {
                    _ImageSavingOpt.OkImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingDisable;
                }
                else if (_rbOkImageRam.Checked)
                {
                    _ImageSavingOpt.OkImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingRam;
                }
                else if (_rbOkImageFtp.Checked)
                {
                    _ImageSavingOpt.OkImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp;
                }

                OnValueChanged();
            }
        }

        /// <summary>
        /// Ng图片保存选项 变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NgImage_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the OK handler, applied to the NG setting.
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                if (_rbNgImageNone.Checked)
                {
                    _ImageSavingOpt.NgImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingDisable;
                }
                else if (_rbNgImageRam.Checked)
                {
                    _ImageSavingOpt.NgImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingRam;
                }
                else if (_rbNgImageFtp.Checked)
                {
                    _ImageSavingOpt.NgImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp;
                }

                OnValueChanged();
            }
        }

        /// <summary>
        /// Error图片保存选择项变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrorImage_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the OK handler, applied to the error-image setting.
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                if (_rbErrorImageNone.Checked)
                {
                    _ImageSavingOpt.ErrImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingDisable;
                }
                else if (_rbErrorImageRam.Checked)
                {
                    _ImageSavingOpt.ErrImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingRam;
                }
                else if (_rbErrorImageFtp.Checked)
                {
                    _ImageSavingOpt.ErrImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp;
                }

                OnValueChanged();
            }
        }

        /// <summary>
        /// 图像抖动时图像保存设置变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnstableImage_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the OK handler, applied to the unstable-image setting.
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                if (_rbUnstableNone.Checked)
                {
                    _ImageSavingOpt.UnstableImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingDisable;
                }
                else if (_rbUnstableRam.Checked)
                {
                    _ImageSavingOpt.UnstableImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingRam;
                }
                else if (_rbUnstableFtp.Checked)
                {
                    _ImageSavingOpt.UnstableImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp;
                }

                OnValueChanged();
            }
        }

        /// <summary>
        /// 捕获图写图像保存设置变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CaptureImage_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                // Only RAM or FTP can be chosen here, because the capture group has no button for
                // the disabled value.
                if (_rbCaptureRam.Checked)
                {
                    _ImageSavingOpt.CamImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingRam;
                }
                else if (_rbCaptureFtp.Checked)
                {
                    _ImageSavingOpt.CamImageSaving = Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp;
                }

                OnValueChanged();
            }
        }

        /// <summary>
        /// 图像保存模式选项变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _comboBoxSaveMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index + 1 becomes the enum value, so the third item (index 2) stores SavingMode_E 3;
            // the save count is then enabled because the index is not 0.
            _ImageSavingOpt.SavingMode = (Ixtelin.Reader.Imgsaving.SavingMode_E)((_comboBoxSaveMode.SelectedIndex)+ 1);
            _cmbSaveCount.Enabled = _comboBoxSaveMode.SelectedIndex == 0 ?false : true;//模式1:常时保存新图时,保存数量不可选,否则为可选值
            OnValueChanged();
        }


        /// <summary>
        /// LargeImageSet.ImageSaveSettingImageSaveSaveCount 	図像 Image part     图像保存数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cmbSaveCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Because the items are 1 to 32 in order, index + 1 equals the chosen item, so index 4
            // stores a count of 5.
            _ImageSavingOpt.TrgSaveCount = _cmbSaveCount.SelectedIndex+1;
            OnValueChanged();
        }

        /// <summary>
        /// LargeImageSet.ImageSaveSettingImageSaveFtpIpAddress	図像 Image part  Ftp图像保存IpAddress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ftpAddress_ValueChanged(object sender, EventArgs e)
        {
            // The address is stored as its text form, which OnLoadSucc parses back with
            // IPAddress.TryParse.
            _ImageSavingOpt.FtpImageSavingOpt.Opt.IpAddress = _ftpAddress.IPAddress.ToString();
            OnValueChanged();
        }

        /// <summary>
        /// LargeImageSet.ImageSaveSettingImageSaveFtpUser	図像 Image part   Ftp图像保存FtpUser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbFtpUser_TextChanged(object sender, EventArgs e)
        {
            // The user name is copied on every text change, so each keystroke calls
            // OnValueChanged.
            _ImageSavingOpt.FtpImageSavingOpt.Opt.User = _tbFtpUser.Text;
            OnValueChanged();
        }

        /// <summary>
        /// LargeImageSet.ImageSaveSettingImageSaveFtpPassword	図像 Image part    Ftp图像保存file part
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbFtpPass_TextChanged(object sender, EventArgs e)
        {
            // The password is copied on every text change, the same way as the user name.
            _ImageSavingOpt.FtpImageSavingOpt.Opt.Password = _tbFtpPass.Text;
            OnValueChanged();
        }

        /// <summary>
        /// LargeImageSet.ImageSaveSettingFtpPassive	図像 Image part FtpPassive mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _checkBoxPasv_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is written directly into the FTP option's passive flag.
            _ImageSavingOpt.FtpImageSavingOpt.Opt.BPassive = _checkBoxPasv.Checked;
            OnValueChanged();
        }

        /// <summary>
        /// LargeImageSet.ImageSaveSettingFileType File function     ImageFormat
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cmbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reverses the load mapping: index 0 stores format 1 and index 1 stores format 2.
            _ImageSavingOpt.ImageFormat = (Ixtelin.Reader.Imgsaving.ImageFormat_E)(_cmbFormat.SelectedIndex + 1);
            OnValueChanged();
        }

        /// <summary>
        /// LargeImageSet.ImageSaveSettingFileQuality File function JPEG画质 JPEG quality
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cmbJpegQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the Text does not parse, for example when nothing is selected, the stored quality
            // is kept as it was, but OnValueChanged is still raised.
            if (int.TryParse(_cmbJpegQuality.Text, out int quality)) _ImageSavingOpt.ImageQuality = quality;
            OnValueChanged();
        }

        /// <summary>
        /// LargeImageSet.ImageSaveSettingFileBining	File function Specifies the function binning
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cmbBining_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index + 1 gives the Binning_E value, so the "none" entry stores 1.
            _ImageSavingOpt.Binning = (Ixtelin.Reader.Imgsaving.Binning_E)(_cmbBining.SelectedIndex+1);
            OnValueChanged();
        }

        /// <summary>
        /// LargeImageSet.ImageSaveSettingImageSaveScriptEdit 图像文件名数据文件名编辑　使用脚本 File name data File name editing Use the script
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _checkBoxUseScript_CheckedChanged(object sender, EventArgs e)
        {
            // Only the flag is stored here; the script text itself is set through the editor
            // opened by _btnEditJS_Click.
            _ImageSavingOpt.BUsingScript = _checkBoxUseScript.Checked;
            OnValueChanged();
        }
    }
}
