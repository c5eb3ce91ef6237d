/*
 * Builds the main window of a device manager for reader devices and keeps its menus and toolbar in
 * step with the selected device. The device list control raises select, remove and clear events,
 * and the core manager and global events raise connect, disconnect and value-change events; each
 * handler turns these into calls to SetMainReaderVisible and UpdateConnectStatus, which swap a
 * per-device settings panel into the right-hand cell of the layout and enable, disable, show or
 * hide items. `_DevSn2MainReader` caches one panel per serial number, and `_lastUCMainReader` is
 * the one on screen. Toolbar handlers send configuration, defaults and version requests either as
 * Ethernet commands or as COM/HID writes for USB devices, and the form sends pending USB changes
 * on close before ending the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using IDManager.View.Main;
using IDManager.DAL;
using IDManager.View.Main.Menu;
using IDManager.View.Toolbar;
using IDManager.View.Update;
using IDManager.DAL.Storage;
using IDManager.DAL.Storage.Configuration;
using IDManager.View.Main.VideoViewer;
using IDManager.View.Main.PictureViewer;
using IDManager.View.Terminal;
using IDManager.View.Common;
using IDManager.DAL.Communicate;
using Ixtelin.Reader.Ctrl;
using IDManager.CommonUtility;
using System.Diagnostics;
using System.Timers;
using System.Drawing;
using IDManager.View.PicCode;
using System.Security.Cryptography;
using Ixtelin.Reader.Dev;
using IDManager.Common;
using IDManager.Properties;
using IDManager.View.Main.AiPic;
using IDManager.View.Reading.VS300;
using IDManager.View.Reading.DPM;
using ZTools;
using IDManager.DAL.Protocol.Base;
using SuperSimpleTcp;

namespace IDManager.View {
    public partial class FormMain : Form {
        #region PARAM
        /// <summary>
        /// Created anew on each Ethernet configuration send and shown while the form is disabled;
        /// being public and static, it can be reached from outside this class.
        /// </summary>
        public static FrmWait frm = null;
        /// <summary>
        /// Set to true just before an Ethernet SaveConfig command is issued; it is public and
        /// static, so it can be read without a FormMain reference, and nothing in this class resets
        /// it.
        /// </summary>
        public static bool _isSend;
        /// <summary>
        /// Caches one settings panel per device serial number, so reselecting a device reuses its
        /// panel instead of building and wiring a new one. Entries are removed on device removal
        /// and all of them on list clear.
        /// </summary>
        private Dictionary<string, UCMainReader> _DevSn2MainReader = new Dictionary<string, UCMainReader>();
        /// <summary>
        /// The panel currently placed in cell (1,0) of tableLayoutPanel1, or null when no device is
        /// shown; SetMainReaderVisible replaces it and OnDeviceRemove and OnDeviceListClear reset
        /// it.
        /// </summary>
        private UCMainReader _lastUCMainReader = null;
        /// <summary>
        /// True only while the constructor sets the language combo from saved settings, so that
        /// _comboLanguage_SelectedIndexChanged ignores that programmatic change and does not prompt
        /// for a restart.
        /// </summary>
        private bool _isNoise = false;
        /// <summary>
        /// Cleared while the language handler reverts the combo after a cancelled restart, so the
        /// re-entrant SelectedIndexChanged it triggers returns at once instead of prompting again.
        /// </summary>
        private bool validate = true;
        #endregion

        /// <summary>
        /// The window's creation parameters are read when the handle is created, so the extra style
        /// bit set here applies from the first paint; changing it later has no effect unless the
        /// handle is recreated.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extra extended window style bit into whatever the base form already
                // requested, keeping all existing bits.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Order matters here: the designer controls must exist before any of them is touched,
        /// event subscriptions come before the first UpdateConnectStatus, and the language combo is
        /// set under the _isNoise guard so startup does not trigger the restart prompt.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            // SaveMode is the combo index minus one, so the four items map to -1, 0, 1 and 2;
            // index 0 here gives -1. The change handler is attached further down, so this initial
            // assignment is done by hand.
            saveModeComboBox.SelectedIndex = 0;
            AppConfig.Instance.SaveMode = saveModeComboBox.SelectedIndex - 1;
            // Connect and disconnect events may arrive off the UI thread; the handlers marshal
            // their layout changes through BeginInvoke.
            CoreUIManager.Instance.Events.DeviceConnected += OnDeviceConnect;
            CoreUIManager.Instance.Events.DeviceDisconnected += OnDeviceDisconnect;
            GlobalEvents.Instance.Disconnect += Instance_Disconnect;
            GlobalEvents.Instance.HidRecValueChange += Instance_HidRecValueChange;
            ucDeviceList1.OnSelectDevice += OnSelectDevice;
            ucDeviceList1.OnDeviceRemove += OnDeviceRemove;
            ucDeviceList1.OnDeviceListClear += OnDeviceListClear;
            // Starts in the disconnected layout, which disables every device-dependent button and
            // menu item until a device connects.
            UpdateConnectStatus(false);
            fileToolStripMenuItem.DropDownItemClicked += FileToolStripMenuItem_DropDownItemClicked;
            systemToolStripMenuItem.DropDownItemClicked += SystemToolStripMenuItem_DropDownItemClicked;
            helpToolStripMenuItem.DropDownItemClicked += HelpToolStripMenuItem_DropDownItemClicked;
            toolsToolStripMenuItem.DropDownItemClicked += ToolsToolStripMenuItem_DropDownItemClicked;
            transferToolStripMenuItem.DropDownItemClicked += TransferToolStripMenuItem_DropDownItemClicked;
            saveMenuItem.Enabled = false;
            saveAsMenuItem.Enabled = false;
            tempIPMenuItem.Enabled = false;
            fwVersionMenuItem.Enabled = false;
            switchCfgMenuItem.Enabled = false;
            // Disables every item of the Tools menu by index, so any item added to that menu in
            // the designer starts disabled too.
            for (int i = 0; i < toolsToolStripMenuItem.DropDownItems.Count; i++)
            {
                toolsToolStripMenuItem.DropDownItems[i].Enabled = false;
            }
            rs232SettingMenuItem.Enabled = false;
            optionMenuItem.Enabled = false;
            this.Focus();
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // With this off, touching a control from a worker thread no longer raises the
            // debugger's cross-thread exception; the handlers below still marshal their layout
            // changes onto the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Publishes this list control through a static property so other forms can reach the
            // device list without a reference to FormMain.
            UCDeviceList.Instance = ucDeviceList1;
            // Builds the path of a logo image in a res folder next to the executing assembly; the
            // path is only logged here.
            string LogoPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\res\\logo.png";
            Logger.Debug("LogoPath:" + LogoPath);
            _picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            // Attached after SelectedIndex was set above, so the initial selection does not run
            // the handler.
            saveModeComboBox.SelectedIndexChanged += saveModeComboBox_SelectedIndexChanged;
            devloperToolStripMenuItem.Visible = false;
            // The persisted flag maps to the combo as true to index 0 and false to index 1, the
            // inverse of the mapping in _readTestPic_SelectedIndexChanged.
            _readTestPic.SelectedIndex = AppConfig.Instance.ReadTestPic ? 0 : 1;
            // While this is true the language handler returns immediately, so setting
            // SelectedIndex from the saved "zh" or "en" value is not taken as a user choice.
            _isNoise = true;
            // A saved value of "en" selects index 1; "zh" and any other or missing value select
            // index 0.
            if (Settings.Default.lan == "zh")
            {
                _comboLanguage.SelectedIndex = 0;
            }
            else if (Settings.Default.lan == "en")
            {
                _comboLanguage.SelectedIndex = 1;
            }
            else
            {
                _comboLanguage.SelectedIndex = 0;
            }
            _isNoise = false;
            // Reads AppConfig.Instance.Lan, not Settings.Default.lan, so the font tweak follows
            // whatever AppConfig was loaded with.
            SetLanControl();
        }

        /// <summary>
        /// Marks the send-configuration button yellow while the event reports a change, and
        /// restores the default colour otherwise, giving a visible hint that settings are waiting
        /// to be sent.
        /// </summary>
        private void Instance_HidRecValueChange(object sender, GlobalEvents.HidDataValueChangeEventArgs e)
        {
            if (e.isChange)
            {
                toolBtnSendCfg.BackColor = Color.Yellow;
            }
            else
            {
                toolBtnSendCfg.BackColor = Control.DefaultBackColor;
            }
        }

        /// <summary>
        /// Only the top-level controls get the new font; child controls that never set their own
        /// font inherit it from their parent through the WinForms ambient font.
        /// </summary>
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                // 字符串过长对字体大小进行修正
                foreach (Control child in this.Controls)
                {
                    child.Font = new Font("Arial", 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }
        }

        /// <summary>
        /// Keeps AppConfig.SaveMode equal to the selected index minus one; selecting the fourth
        /// item, index 3, stores 2.
        /// </summary>
        private void saveModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppConfig.Instance.SaveMode = saveModeComboBox.SelectedIndex - 1;
        }



        /// <summary>
        /// Tools menu entries reuse the toolbar buttons through PerformClick, so each action has a
        /// single handler. The AI picture item has its own Click handler wired in the designer, so
        /// nothing is done for it here.
        /// </summary>
        private void ToolsToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == imageViewMenuItem)
            {
                tsBtnViewPicture.PerformClick();
            }
            else if (e.ClickedItem == fileViewMenuItem)
            {
                tsBtnDeviceFile.PerformClick();
            }
            else if (e.ClickedItem == liveviewMenuItem)
            {
                tsBtnLiveview.PerformClick();
            }
            else if (e.ClickedItem == terminalMenuItem)
            {
                tsBtnTerminal.PerformClick();
            }
            else if (e.ClickedItem == AiPicMenuItem)
            {

            }
        }

        /// <summary>
        /// The transfer menu forwards to the retrieve and send toolbar buttons, so loading and
        /// sending configuration share one code path whichever control is used.
        /// </summary>
        private void TransferToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == loadConfigMenuItem)
            {
                toolBtnRetrive.PerformClick();
            }
            else if (e.ClickedItem == sendConfigMenuItem)
            {
                toolBtnSendCfg.PerformClick();
            }
        }
        /// <summary>
        /// 清空设备列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeviceListClear(object sender, EventArgs e)
        {
            // Only the panel currently shown is hidden and disposed; the other cached panels are
            // dropped from the map by the Clear below.
            _lastUCMainReader?.Hide();
            _lastUCMainReader?.Dispose();
            _lastUCMainReader = null;
            _DevSn2MainReader.Clear();
        }

        /// <summary>
        /// Shows or hides the settings panel for serial number sn, using the connection type of the
        /// device list to decide how. Showing builds the panel on first use, caches it and places
        /// it in cell (1,0); hiding only clears Visible on a cached panel and leaves it in the
        /// layout.
        /// </summary>
        private void SetMainReaderVisible(string sn, bool visible)
        {
            // Connection types other than USB and Ethernet fall through the switch and do nothing.
            switch (ucDeviceList1.connType)
            {
                case DeviceConnections.ConnType_E.USB:
                    {
                        if (visible)
                        {
                            // TryGetValue writes its out value straight into _lastUCMainReader, so
                            // on a miss the field becomes null before the new panel is assigned.
                            if (!_DevSn2MainReader.TryGetValue(sn, out _lastUCMainReader))
                            {
                                // The USB panel is built with the list's current USB name and USB
                                // type, so those must be set on the list before a USB device is
                                // shown.
                                _lastUCMainReader = new UCMainReader(CoreUIManager.Instance.ReaderOfSerialNum(sn), ucDeviceList1.usbName, ucDeviceList1.connType, ucDeviceList1.usbType);
                                // Every upload-style event from the panel is routed to
                                // OnUploadEventHandler, so any panel section reporting a change
                                // flips the send button's icon and colour.
                                _lastUCMainReader.FreeUIEventHandler += OnFreeUIEventHandler;
                                _lastUCMainReader.UploadEventHandler += OnUploadEventHandler;
                                _lastUCMainReader.UpdatePreviewHandler += OnupdatePreviewUIStatus;
                                _lastUCMainReader.UploadBankHandler += OnUploadEventHandler;
                                _lastUCMainReader.UploadRSHandler += OnUploadEventHandler;
                                _lastUCMainReader.UploadImageSaveHandler += OnUploadEventHandler;
                                _lastUCMainReader.UploadOtherHandler += OnUploadEventHandler;
                                _lastUCMainReader.UploadOModeHandler += OnUploadEventHandler;
                                _lastUCMainReader.UploadMasterSlaveHandler += OnUploadEventHandler;
                                _lastUCMainReader.UploadVerificationHandler += OnUploadEventHandler;
                                _lastUCMainReader.UploadDataEditHandler += OnUploadEventHandler;
                                _lastUCMainReader.UploadIOHandler += OnUploadEventHandler;
                                _lastUCMainReader.UploadConfigHandler += OnUploadEventHandler;
                                _lastUCMainReader.Dock = DockStyle.Fill;
                                _DevSn2MainReader.Add(sn, _lastUCMainReader);
                            }
                            // Switches the toolbar and menus to the reduced USB layout before the
                            // panel is shown.
                            updateUsbUIStatus(true);
                            // Column 1, row 0 sits beside the device list, which the designer
                            // placed in column 0, row 0.
                            tableLayoutPanel1.Controls.Add(_lastUCMainReader, 1, 0);
                            _lastUCMainReader.Visible = true;
                        }
                        else
                        {
                            UCMainReader rd = null;
                            if (_DevSn2MainReader.TryGetValue(sn, out rd))
                                rd.Visible = visible;
                        }
                    }
                    break;
                // The Ethernet branch swaps panels: the old one is hidden and removed from the
                // layout before the new one is added, so only one Ethernet panel sits in the cell
                // at a time.
                case DeviceConnections.ConnType_E.Ethernet:
                    {
                        if (visible)
                        {
                            // Reselecting the device already on screen only makes its panel
                            // visible and skips the reload and layout work below.
                            if (_lastUCMainReader != null && _lastUCMainReader.DeviceSN == sn)
                            {
                                _lastUCMainReader.Visible = visible;
                                return;
                            }
                            // This block runs only when switching from another panel, not for the
                            // first device shown. It reads the device version string of the newly
                            // selected reader to decide which command refreshes its settings.
                            if (_lastUCMainReader != null)
                            {
                                // The version check is a substring test, so a version such as
                                // "xxV300yy" matches; a missing reader or null version goes to the
                                // else branch.
                                if (CoreUIManager.Instance.ReaderOfSerialNum(sn) != null &&
                                   CoreUIManager.Instance.ReaderOfSerialNum(sn)._DeviceVer != null &&
                                   (CoreUIManager.Instance.ReaderOfSerialNum(sn)._DeviceVer.Contains("V090100FBS")
                                   || CoreUIManager.Instance.ReaderOfSerialNum(sn)._DeviceVer.Contains("DPM")
                                   || CoreUIManager.Instance.ReaderOfSerialNum(sn)._DeviceVer.Contains("V300")
                                   || CoreUIManager.Instance.ReaderOfSerialNum(sn)._DeviceVer.Contains("V400")))
                                {
                                    // _isVS95 is static on UCMainReader, so this flag is shared by
                                    // all panels and reflects the most recently selected device.
                                    UCMainReader._isVS95 = true;
                                    // 切换时重新获取强弱光阈值
                                    CoreUIManager.Instance.ExecCommand(CommandBank.getAllParam());
                                    // config_state is reset to 0 before the connected layout is
                                    // applied; it is static on CoreUIManager and shared with the
                                    // rest of the program.
                                    CoreUIManager.config_state = 0;
                                    UpdateConnectStatus(true);
                                    // Blocks the UI thread for 15 ms after the refresh command is
                                    // queued.
                                    Thread.Sleep(15);
                                }
                                else
                                {
                                    // Other versions reload the full configuration with LoadConfig
                                    // instead of requesting all parameters.
                                    UCMainReader._isVS95 = false;
                                    CoreUIManager.Instance.ExecCommand(CommandBank.LoadConfig());
                                    UpdateConnectStatus(true);
                                }
                                _lastUCMainReader.Visible = false;
                                tableLayoutPanel1.Controls.Remove(_lastUCMainReader);
                            }
                            // As in the USB branch, a cache miss leaves _lastUCMainReader null
                            // before the new panel replaces it.
                            if (!_DevSn2MainReader.TryGetValue(sn, out _lastUCMainReader))
                            {
                                // Ethernet panels always get an empty USB name and the Unknown USB
                                // type.
                                _lastUCMainReader = new UCMainReader(CoreUIManager.Instance.ReaderOfSerialNum(sn), "", DeviceConnections.ConnType_E.Ethernet, DeviceConnections.USBType_E.Unknown);
                                // The panel's events are subscribed only when the reader has no
                                // version string yet; a panel created for a reader that already
                                // reports a version does not update the toolbar through these
                                // events.
                                if (CoreUIManager.Instance.ReaderOfSerialNum(sn)._DeviceVer == null)
                                {
                                    _lastUCMainReader.FreeUIEventHandler                += OnFreeUIEventHandler;
                                    _lastUCMainReader.UploadEventHandler                += OnUploadEventHandler;
                                    _lastUCMainReader.UpdatePreviewHandler              += OnupdatePreviewUIStatus;
                                    _lastUCMainReader.UploadBankHandler                 += OnUploadEventHandler;
                                    _lastUCMainReader.UploadRSHandler                   += OnUploadEventHandler;
                                    _lastUCMainReader.UploadImageSaveHandler            += OnUploadEventHandler;
                                    _lastUCMainReader.UploadOtherHandler                += OnUploadEventHandler;
                                    // The Ethernet branch also subscribes UploadEthernetHandler,
                                    // which the USB branch does not.
                                    _lastUCMainReader.UploadEthernetHandler             += OnUploadEventHandler;
                                    _lastUCMainReader.UploadOModeHandler                += OnUploadEventHandler;
                                    _lastUCMainReader.UploadMasterSlaveHandler          += OnUploadEventHandler;
                                    _lastUCMainReader.UploadVerificationHandler         += OnUploadEventHandler;
                                    _lastUCMainReader.UploadDataEditHandler             += OnUploadEventHandler;
                                    _lastUCMainReader.UploadIOHandler                   += OnUploadEventHandler;
                                    _lastUCMainReader.UploadConfigHandler               += OnUploadEventHandler;
                                }
                                _lastUCMainReader.Dock = DockStyle.Fill;
                                _DevSn2MainReader.Add(sn, _lastUCMainReader);
                            }
                            // Adding the panel again after the earlier Remove places it back in
                            // the same cell.
                            tableLayoutPanel1.Controls.Add(_lastUCMainReader, 1, 0);
                            _lastUCMainReader.Visible = true;
                        }
                        else
                        {
                            UCMainReader rd = null;
                            if (_DevSn2MainReader.TryGetValue(sn, out rd))
                                rd.Visible = visible;
                        }
                    }
                    break;
            }
        }

        #region Eventhandler

        /// <summary>
        /// Called with true while a panel is busy, disabling every action that sends to or resets
        /// the device; false re-enables them. Only Enabled is changed, so items hidden by the
        /// layout methods stay hidden.
        /// </summary>
        private void OnFreeUIEventHandler(bool bFreeze)
        {
            toolBtnDefault.Enabled = !bFreeze;
            toolBtnRetrive.Enabled = !bFreeze;
            toolBtnSendCfg.Enabled = !bFreeze;
            registerMenuItem.Enabled = !bFreeze;
            deleteDeviceMenuItem.Enabled = !bFreeze;
            upgradeMenuItem.Enabled = !bFreeze;
            sendConfigMenuItem.Enabled = !bFreeze;
            loadConfigMenuItem.Enabled = !bFreeze;
            picCodeToolStripMenuItem.Enabled = !bFreeze;
        }

        /// <summary>
        /// true shows the pending-changes look, a different icon on a yellow background; false
        /// restores the normal upload icon and the default background. The send handler calls this
        /// with false after sending.
        /// </summary>
        private void OnUploadEventHandler(bool update)
        {
            if (update)
            {
                toolBtnSendCfg.Image = Resources.Slide_Up_128px;
                toolBtnSendCfg.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                toolBtnSendCfg.Image = Resources.upload_60px;
                System.Drawing.Color defColor = Control.DefaultBackColor;
                toolBtnSendCfg.BackColor = defColor;
            }
        }

        #endregion

        #region ToolStripMenu ClickedItem's

        /// <summary>
        /// Both dialogs are modal. The developer menu is shown only after the developer dialog
        /// closes with OK; any other result hides the menu again and clears isDevelop in the
        /// settings object.
        /// </summary>
        private void HelpToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == aboutMenuItem)
            {
                FrmAbout frm = new FrmAbout();
                frm.ShowDialog();
            }
            else if (e.ClickedItem == Devloper)
            {
                FrmDevloper frmDevloper = new FrmDevloper();
                if (frmDevloper.ShowDialog() == DialogResult.OK)
                {
                    devloperToolStripMenuItem.Visible = true;
                    Logger.Debug("success");
                }
                else
                {
                    devloperToolStripMenuItem.Visible = false;
                    // Only the in-memory setting is cleared here; this method does not call
                    // Settings.Default.Save.
                    Settings.Default.isDevelop = false;
                    Logger.Debug("fail");
                }
            }
        }

        /// <summary>
        /// Register, switch, delete and temporary-IP entries delegate to the device list's own
        /// buttons through PerformClick, so those actions keep a single implementation.
        /// </summary>
        private void SystemToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == registerMenuItem)
            {
                ucDeviceList1.PerformClick(UCDeviceList.ClickBtn_E.Register);
            }
            else if (e.ClickedItem == switchCfgMenuItem)
            {
                ucDeviceList1.PerformClick(UCDeviceList.ClickBtn_E.SwitchCfg);
            }
            else if (e.ClickedItem == deleteDeviceMenuItem)
            {
                ucDeviceList1.PerformClick(UCDeviceList.ClickBtn_E.DeleteDevice);
            }
            else if (e.ClickedItem == tempIPMenuItem)
            {
                ucDeviceList1.PerformClick(UCDeviceList.ClickBtn_E.TempIP);
            }
            else if (e.ClickedItem == fwVersionMenuItem)
            {
                // For Ethernet the version is shown in a dialog built from the selected reader;
                // for USB a version request is written to the device and the reply is handled
                // wherever that data is read.
                switch (ucDeviceList1.connType)
                {
                    case DeviceConnections.ConnType_E.Ethernet:
                        {
                            DlgDeviceInfo dlg = new DlgDeviceInfo(CoreUIManager.Instance.SelectedReader());
                            dlg.ShowDialog();
                        }
                        break;
                    case DeviceConnections.ConnType_E.USB:
                        // Only COM and keyboard USB types send a request; any other USB type does
                        // nothing.
                        switch (ucDeviceList1.usbType)
                        {
                            case DeviceConnections.USBType_E.Com:
                                CoreUIManager.Instance.WriteComData(CommandBank.HidVersion(), true);
                                break;
                            case DeviceConnections.USBType_E.Keyboard:
                                CoreUIManager.Instance.WriteHidData(CommandBank.HidVersion());
                                break;
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Open and Save choose between two loading or saving methods using the same config test as
        /// elsewhere in this form: a configuration with no DeviceInfo and no GlobalCfg but with
        /// Info is handled by the alternative method.
        /// </summary>
        private void FileToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == openCfgMenuItem)
            {
                OpenFileDialog ofd = new OpenFileDialog();
                // The filter limits the dialog to files with the .idmcfg extension.
                ofd.Filter = "配置文件 (*.idmcfg)|*.idmcfg";
                ofd.Title = "选择配置文件";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string filepath = ofd.FileName;
                    // The existence check guards against a file removed between choosing it and
                    // loading it; nothing is reported in that case.
                    if (File.Exists(filepath))
                    {
                        try
                        {
                            string err;
                            bool s;
                            // ChangingConfig is read before loading so the file is parsed the same
                            // way as the configuration currently being edited.
                            var config = CoreUIManager.Instance.DeviceManager.ChangingConfig();
                            if (config.DeviceInfo == null && config.GlobalCfg == null && config.Info != null)
                            {
                                s = CoreUIManager.Instance.LoadConfig1(filepath, out err);
                            }
                            else
                            {
                                s = CoreUIManager.Instance.LoadConfig(filepath, out err);
                            }
                            // err carries the message text for both outcomes, so it is shown as
                            // information on success and as an error on failure.
                            if (s)
                                ShowMessage.Information(err, "打开配置");
                            else
                                ShowMessage.Error(err, "打开配置");
                        }
                        catch (Exception ex)
                        {
                            // Any exception from loading is shown in a plain message box instead
                            // of ending the handler with an error.
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
            else if (e.ClickedItem == saveMenuItem)
            {
                DlgSaveOption frm = new DlgSaveOption();
                var config = CoreUIManager.Instance.DeviceManager.ChangingConfig();
                if (config.DeviceInfo == null && config.GlobalCfg == null && config.Info != null)
                {
                    // DlgSave_File and DlgSave_file are two different methods whose names differ
                    // only in letter case; the first is used for the Info-only configuration.
                    frm.DlgSave_File();
                }
                else
                {
                    frm.DlgSave_file();
                }
            }
            else if (e.ClickedItem == saveAsMenuItem)
            {
                // Save As always goes through the full save dialog instead of saving directly.
                DlgSaveOption frm = new DlgSaveOption();
                frm.ShowDialog();
            }
            else if (e.ClickedItem == exitMenuItem)
            {
                // Close raises FormClosed (queued USB changes, then the process ends) on every
                // runtime; Mono's Application.Exit closes the forms without it
                Close();
            }
        }

        #endregion

        #region UI Function

        /// <summary>
        /// Sets one of three layouts: disconnected disables every device action; connected with an
        /// Info-only configuration hides the file and transfer buttons; connected with a full
        /// configuration shows and enables everything. The device configuration is read before the
        /// branch, but only the connected branch uses it.
        /// </summary>
        private void updateUIStatus(bool bConnect)
        {
            DeviceConfig device = CoreUIManager.Instance.DeviceManager.ChangingConfig();
            // The disconnected branch only disables items; visibility set by an earlier connected
            // or USB layout stays as it was.
            if (!bConnect)
            {
                upgradeMenuItem.Enabled = bConnect;
                toolBtnRetrive.Enabled = bConnect;
                toolBtnSendCfg.Enabled = bConnect;
                toolBtnDefault.Enabled = bConnect;
                tsBtnTerminal.Enabled = bConnect;
                tsBtnDeviceFile.Enabled = bConnect;
                loadConfigMenuItem.Enabled = bConnect;
                sendConfigMenuItem.Enabled = bConnect;
                terminalMenuItem.Enabled = bConnect;
                picCodeToolStripMenuItem.Enabled = bConnect;
                liveviewMenuItem.Enabled = bConnect;
                AiPicMenuItem.Enabled = bConnect;
                fileViewMenuItem.Enabled = bConnect;
                imageViewMenuItem.Enabled = bConnect;
                openCfgMenuItem.Enabled = bConnect;
                saveAsMenuItem.Enabled = bConnect;
                saveMenuItem.Enabled = bConnect;
                fwVersionMenuItem.Enabled = bConnect;
                switchCfgMenuItem.Enabled = bConnect;
                tempIPMenuItem.Enabled = bConnect;
            }
            else
            {
                // When connected but ChangingConfig returns null, nothing is changed and the
                // previous layout stays.
                if (device != null)
                {
                    // Info-only configurations get a reduced toolbar: send, retrieve, open, save
                    // and device-file buttons are hidden while terminal, default and upgrade
                    // remain usable.
                    if (device.DeviceInfo == null && device.GlobalCfg == null && device.Info != null)
                    {
                        toolBtnSendCfg.Visible = false;
                        toolBtnRetrive.Visible = false;
                        tsBtnOpen.Visible = false;
                        tsBtnSave.Visible = false;
                        tsBtnDeviceFile.Visible = false;
                        upgradeMenuItem.Enabled = bConnect;
                        toolBtnRetrive.Enabled = bConnect;
                        toolBtnSendCfg.Enabled = bConnect;
                        toolBtnDefault.Enabled = bConnect;
                        tsBtnTerminal.Enabled = bConnect;
                        openCfgMenuItem.Enabled = bConnect;
                        saveMenuItem.Enabled = bConnect;
                        loadConfigMenuItem.Enabled = bConnect;
                        sendConfigMenuItem.Enabled = bConnect;
                        terminalMenuItem.Enabled = bConnect;
                        fwVersionMenuItem.Enabled = bConnect;
                        tempIPMenuItem.Enabled = bConnect;
                    }
                    else
                    {
                        // Everything the USB layout hid is made visible again here, so switching
                        // from a USB device to an Ethernet device with a full configuration
                        // restores the complete toolbar.
                        toolBtnSendCfg.Visible = true;
                        toolBtnRetrive.Visible = true;
                        toolBtnDefault.Visible = true;
                        tsBtnOpen.Visible = true;
                        tsBtnSave.Visible = true;
                        tsBtnDeviceFile.Visible = true;
                        tsBtnLiveview.Visible = true;
                        tsBtnViewPicture.Visible = true;
                        upgradeMenuItem.Enabled = bConnect;
                        toolBtnRetrive.Enabled = bConnect;
                        toolBtnSendCfg.Enabled = bConnect;
                        toolBtnDefault.Enabled = bConnect;
                        tsBtnTerminal.Enabled = bConnect;
                        transferToolStripMenuItem.Visible = bConnect;
                        tsBtnDeviceFile.Enabled = bConnect;
                        loadConfigMenuItem.Enabled = bConnect;
                        sendConfigMenuItem.Enabled = bConnect;
                        terminalMenuItem.Enabled = bConnect;
                        liveviewMenuItem.Enabled = bConnect;
                        AiPicMenuItem.Enabled = bConnect;
                        fileViewMenuItem.Enabled = bConnect;
                        imageViewMenuItem.Enabled = bConnect;
                        openCfgMenuItem.Enabled = bConnect;
                        saveAsMenuItem.Enabled = bConnect;
                        saveMenuItem.Enabled = bConnect;
                        fwVersionMenuItem.Enabled = bConnect;
                        switchCfgMenuItem.Enabled = bConnect;
                        tempIPMenuItem.Enabled = bConnect;
                        sendConfigMenuItem.Visible = bConnect;
                        picCodeToolStripMenuItem.Visible = bConnect;
                        liveviewMenuItem.Visible = bConnect;
                        AiPicMenuItem.Visible = bConnect;
                        fileViewMenuItem.Visible = bConnect;
                        imageViewMenuItem.Visible = bConnect;
                        openCfgMenuItem.Visible = bConnect;
                        saveAsMenuItem.Visible = bConnect;
                        saveMenuItem.Visible = bConnect;
                        fwVersionMenuItem.Visible = bConnect;
                        switchCfgMenuItem.Visible = bConnect;
                        tempIPMenuItem.Visible = bConnect;
                        tsBtnSave.Visible = bConnect;
                        tsBtnOpen.Visible = bConnect;
                        transferToolStripMenuItem.Visible = bConnect;
                        configMenuItem.Visible = bConnect;
                        Devloper.Visible = bConnect;
                        // The AI picture menu appears only for devices whose DevInfo reports
                        // DtypeVs600; every other device type hides it.
                        if (device.DeviceInfo.DevInfo.DevType != DeviceType_E.DtypeVs600)
                        {
                            AiPicMenuItem.Visible = false;
                        }
                        else
                        {
                            AiPicMenuItem.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// BeginInvoke queues the update on the device list's UI thread without waiting, so when
        /// called from a worker thread the layout may change after this method has returned.
        /// </summary>
        private void UpdateConnectStatus(bool bConnect)
        {
            if (ucDeviceList1.InvokeRequired)
            {
                ucDeviceList1.BeginInvoke((MethodInvoker)delegate
                {
                    updateUIStatus(bConnect);
                });
            }
            else
            {
                updateUIStatus(bConnect);
            }
        }
        /// <summary>
        /// Fixed layout for USB devices: most file, picture and transfer items are hidden, while
        /// default, send and terminal stay enabled. bConnect affects only the upgrade and terminal
        /// menu items.
        /// </summary>
        private void updateUsbUIStatus(bool bConnect)
        {
            upgradeMenuItem.Enabled = bConnect;
            toolBtnRetrive.Visible = false;
            toolBtnDefault.Enabled = true;
            toolBtnSendCfg.Visible = true;
            toolBtnSendCfg.Enabled = true;
            tsBtnTerminal.Enabled = true;
            tsBtnLiveview.Visible = false;
            tsBtnDeviceFile.Visible = false;
            tsBtnViewPicture.Visible = false;
            loadConfigMenuItem.Visible = false;
            sendConfigMenuItem.Visible = false;
            terminalMenuItem.Enabled = bConnect;
            picCodeToolStripMenuItem.Visible = false;
            liveviewMenuItem.Visible = false;
            AiPicMenuItem.Visible = false;
            fileViewMenuItem.Visible = false;
            imageViewMenuItem.Visible = false;
            openCfgMenuItem.Visible = false;
            saveAsMenuItem.Visible = false;
            saveMenuItem.Visible = false;
            fwVersionMenuItem.Enabled = true;
            switchCfgMenuItem.Visible = false;
            tempIPMenuItem.Visible = false;
            tsBtnSave.Visible = false;
            tsBtnOpen.Visible = false;
            transferToolStripMenuItem.Visible = false;
            configMenuItem.Visible = false;
            Devloper.Visible = false;
        }

        /// <summary>
        /// Enables or disables the tools that would use the device while a preview changes state;
        /// visibility is left as the current layout set it.
        /// </summary>
        private void OnupdatePreviewUIStatus(bool enable)
        {
            tsBtnDeviceFile.Enabled = enable;
            tsBtnTerminal.Enabled = enable;
            loadConfigMenuItem.Enabled = enable;
            sendConfigMenuItem.Enabled = enable;
            terminalMenuItem.Enabled = enable;
            picCodeToolStripMenuItem.Enabled = enable;
            liveviewMenuItem.Enabled = enable;
            AiPicMenuItem.Enabled = enable;
            fileViewMenuItem.Enabled = enable;
            imageViewMenuItem.Enabled = enable;
            openCfgMenuItem.Enabled = enable;
            saveAsMenuItem.Enabled = enable;
            saveMenuItem.Enabled = enable;
            switchCfgMenuItem.Enabled = enable;
            tempIPMenuItem.Enabled = enable;
            upgradeMenuItem.Enabled = enable;
            Logger.Debug("OnupdatePreviewUIStatus: " + enable);
        }

        #endregion UI Function

        #region Events handler

        /// <summary>
        /// Only the device currently selected in the list changes the layout; events for other
        /// serial numbers are logged and ignored.
        /// </summary>
        private void OnDeviceConnect(object sender, DeviceInfoEventArgs e)
        {
            Logger.Debug("OnDeviceConnect: " + CoreUIManager.Instance.DeviceSN);
            if (e.SerialNum.Equals(CoreUIManager.Instance.DeviceSN))
            {
                UpdateConnectStatus(true);
                // InvokeRequired is checked on the form but the call is queued on ucDeviceList1,
                // which was created on the same UI thread.
                if (this.InvokeRequired)
                {
                    ucDeviceList1.BeginInvoke((MethodInvoker)delegate { SetMainReaderVisible(e.SerialNum, true); });
                }
                else
                    SetMainReaderVisible(e.SerialNum, true);
            }
        }

        /// <summary>
        /// Mirrors OnDeviceConnect: only the selected device switches the layout to disconnected
        /// and hides its panel.
        /// </summary>
        private void OnDeviceDisconnect(object sender, DeviceInfoEventArgs e)
        {
            Logger.Debug("OnDeviceDisconnect");
            if (e.SerialNum.Equals(CoreUIManager.Instance.DeviceSN))
            {
                UpdateConnectStatus(false);
                if (this.InvokeRequired)
                {
                    ucDeviceList1.BeginInvoke((MethodInvoker)delegate { SetMainReaderVisible(e.SerialNum, false); });
                }
                else
                    SetMainReaderVisible(e.SerialNum, false);
            }
        }


        /// <summary>
        /// Unlike OnDeviceDisconnect, this handler does not compare the serial number with the
        /// selected device; every global disconnect applies the disconnected layout and hides the
        /// panel for e.Sn.
        /// </summary>
        private void Instance_Disconnect(object sender, GlobalEvents.DisconnectEventArgs e)
        {
            UpdateConnectStatus(false);
            if (this.InvokeRequired)
            {
                ucDeviceList1.BeginInvoke((MethodInvoker)delegate { SetMainReaderVisible(e.Sn, false); });
            }
            else
                SetMainReaderVisible(e.Sn, false);
        }

        /// <summary>
        /// DeviceSN is set first so that the connect and disconnect handlers, which compare against
        /// it, match this device from now on.
        /// </summary>
        private void OnSelectDevice(object sender, DeviceInfoEventArgs e)
        {
            CoreUIManager.Instance.DeviceSN = e.SerialNum;
            SetMainReaderVisible(e.SerialNum, true);
        }
        private void OnDeviceRemove(object sender, DeviceInfoEventArgs e)
        {
            // If the removed reader is the selected one, the selection is cleared and the current
            // panel is taken out of the layout. The map entry is dropped either way.
            if (CoreUIManager.Instance.DeviceSN == e.SerialNum)
            {
                if (this.InvokeRequired)
                {
                    ucDeviceList1.BeginInvoke((MethodInvoker)delegate { SetMainReaderVisible(e.SerialNum, false); });
                }
                else
                    SetMainReaderVisible(e.SerialNum, false);
                // An empty DeviceSN means no device is selected, so later connect and disconnect
                // events match no device.
                CoreUIManager.Instance.DeviceSN = "";
                tableLayoutPanel1.Controls.Remove(_lastUCMainReader);
                _lastUCMainReader = null;
            }
            Logger.Debug("Remove Device:" + e.SerialNum);
            // Removing a key that is not in the map does nothing, so removing an unselected or
            // never-shown device is harmless.
            _DevSn2MainReader.Remove(e.SerialNum);
        }
        #endregion
        /// <summary>
        /// Shows the device creation dialog modally and reads its SelectedDevice once it has
        /// closed.
        /// </summary>
        private void tsBtnNew_Click(object sender, EventArgs e)
        {
            FrmCreateDevice frm = new FrmCreateDevice();
            frm.ShowDialog();
            if (frm.SelectedDevice == DeviceType_E.DtypeVs200)
            {
            }
        }

        /// <summary>
        /// Unlike the File &gt; Save menu entry, this button always calls DlgSave_file without
        /// checking for an Info-only configuration.
        /// </summary>
        private void tsBtnSave_Click(object sender, EventArgs e)
        {
            DlgSaveOption frm = new DlgSaveOption();
            frm.DlgSave_file();
        }

        /// <summary>
        /// Unlike the File &gt; Open menu entry, the toolbar button always uses LoadConfig,
        /// whatever the shape of the current configuration.
        /// </summary>
        private void tsBtnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "配置文件 (*.idmcfg)|*.idmcfg";
            ofd.Title = "选择配置文件";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string filepath = ofd.FileName;
                if (File.Exists(filepath))
                {
                    try
                    {
                        string err;
                        bool s = CoreUIManager.Instance.LoadConfig(filepath, out err);
                        if (s)
                            ShowMessage.Information(err, "打开配置");
                        else
                            ShowMessage.Error(err, "打开配置");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The viewer gets whatever SelectedReader returns; this method does not check it for null.
        /// </summary>
        private void tsBtnLiveview_Click(object sender, EventArgs e)
        {
            LiveviewerForm frmPictureViewer = new LiveviewerForm(CoreUIManager.Instance.SelectedReader());
            frmPictureViewer.ShowDialog();
        }

        private void tsBtnViewPicture_Click(object sender, EventArgs e)
        {
            PictureViewerForm frmPictureViewer = new PictureViewerForm(CoreUIManager.Instance.SelectedReader());
            ((Form)frmPictureViewer).ShowDialog();
        }

        /// <summary>
        /// The file viewer opens only when a reader is selected; otherwise the click does nothing.
        /// </summary>
        private void tsBtnDeviceFile_Click(object sender, EventArgs e)
        {
            if (CoreUIManager.Instance.SelectedReader() != null)
            {
                FrmFileViewer frmFileViewer = new FrmFileViewer(CoreUIManager.Instance.SelectedReader());
                frmFileViewer.ShowDialog();
            }
        }

        /// <summary>
        /// Ethernet devices use the data terminal, USB devices a terminal that also needs the USB
        /// type; other connection types open nothing.
        /// </summary>
        private void tsBtnTerminal_Click(object sender, EventArgs e)
        {
            switch (ucDeviceList1.connType)
            {
                case DeviceConnections.ConnType_E.Ethernet:
                    {
                        FrmDataTerminal frm = new FrmDataTerminal(CoreUIManager.Instance.SelectedReader());
                        frm.ShowDialog();
                    }
                    break;
                case DeviceConnections.ConnType_E.USB:
                    {
                        FrmUsbTerminal frm = new FrmUsbTerminal(CoreUIManager.Instance.SelectedReader(), ucDeviceList1.usbType);
                        frm.ShowDialog();
                    }
                    break;
            }
        }



        /// <summary>
        /// Runs when the window is closed. For USB devices it offers any parameters changed in the
        /// reading panels, then always sends the finish command. It then disposes the core manager
        /// and ends the process with exit code 0. Exceptions are logged.
        /// </summary>
        private void FormMain_FormClosed(Object sender, FormClosedEventArgs e)
        {
            try
            {
                if (ucDeviceList1.connType == DeviceConnections.ConnType_E.USB)
                {
                    Logger.Debug("FormMain_FormClosed");
                    // Snapshots the static changed-parameter collections of the two reading panels
                    // into lists, so the code below works on fixed copies.
                    List<KeyValuePair<string, string>> param1 = Reading.VS300.UCReading._ChangedParam.ToList();
                    List<KeyValuePair<string, string>> param2 = Reading.DPM.UCReading._ChangedParam.ToList();
                    // When neither panel has changes, the send dialog is skipped and only the
                    // finish command below is written.
                    if (param1.Count <= 0 && param2.Count <= 0)
                    {
                    }
                    else
                    {
                        string[] newData;
                        // When both collections hold changes, only the first is used.
                        if (param1.Count > 0)
                        {
                            newData = new string[param1.Count];
                            for (int i = 0; i < param1.Count; i++)
                            {
                                // Key and value are joined with no separator, so key "K" with
                                // value "3" becomes "K3".
                                newData[i] = param1[i].Key + param1[i].Value;
                            }
                        }
                        else
                        {
                            newData = new string[param2.Count];
                            for (int i = 0; i < param2.Count; i++)
                            {
                                newData[i] = param2[i].Key + param2[i].Value;
                            }
                        }
                        // Packs the entries into groups of up to seven; FrmUsbSend is given these
                        // groups.
                        string[] result = CreateStringArray(newData, 7);
                        FrmUsbSend f5 = new FrmUsbSend(result, ucDeviceList1.usbType);
                        if (f5.ShowDialog() == DialogResult.OK)
                        {
                            switch (ucDeviceList1.usbType)
                            {
                                case DeviceConnections.USBType_E.Com:
                                    // On confirmation this writes "SendCfg" without a trailing
                                    // dot, while the toolbar send path writes "SendCfg.".
                                    CoreUIManager.Instance.WriteComData(System.Text.Encoding.UTF8.GetBytes("SendCfg"), true);
                                    break;
                                case DeviceConnections.USBType_E.Keyboard:
                                    CoreUIManager.Instance.WriteHidData(System.Text.Encoding.UTF8.GetBytes("SendCfg"));
                                    break;
                            }
                        }
                    }
                    // The finish command is written for every USB device on close, whether or not
                    // changes were sent.
                    switch (ucDeviceList1.usbType)
                    {
                        case DeviceConnections.USBType_E.Com:
                            CoreUIManager.Instance.WriteComData(CommandBank.HidFinish(), true);
                            break;
                        case DeviceConnections.USBType_E.Keyboard:
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidFinish());
                            break;
                    }
                    toolBtnSendCfg.BackColor = Control.DefaultBackColor;
                }
                // ConnectionManager.tcp is reset to 0 before the core manager is disposed.
                ConnectionManager.tcp = 0;
                CoreUIManager.Instance.Dispose();
                // Environment.Exit ends the process from inside the close handler, so any code
                // after Application.Run in the caller does not run.
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the network adaptor selection dialog modally.
        /// </summary>
        private void SelAdaptorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmNwkAdaptor dlg = new FrmNwkAdaptor();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Upgrades use a separate dialog per connection type. When either dialog reports a
        /// successful update for a serial number, that device is removed from the device list.
        /// </summary>
        private void UpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switch (ucDeviceList1.connType)
            {
                case DeviceConnections.ConnType_E.Ethernet:
                    {
                        FrmUpdate frm = new FrmUpdate(CoreUIManager.Instance.SelectedReader());
                        frm.EvtUpdateSucc += sn => { ucDeviceList1.RemoveDevice(sn); };
                        frm.ShowDialog();
                        break;
                    }
                case DeviceConnections.ConnType_E.USB:
                    {
                        FrmUsbUpdate frm = new FrmUsbUpdate(CoreUIManager.Instance.SelectedReader(), ucDeviceList1.usbType);
                        frm.EvtUpdateSucc += sn => { ucDeviceList1.RemoveDevice(sn); };
                        frm.ShowDialog();
                        break;
                    }
            }
        }

        private bool _ctlEtherIPAddress_IsValid()
        {
            var nDevice = CoreUIManager.Instance.DeviceManager.ChangingConfig();

            if (nDevice != null)
            {
                // The helper turns each dotted address string into a 32-bit unsigned value so the
                // mask can be applied with bitwise AND.
                uint nIP = ZTools.NetworkAdaptorHelper.IpToInt(nDevice.GlobalCfg.EthernetOpt.LocalNwkOpt.IpAddress);
                uint nNetMask = ZTools.NetworkAdaptorHelper.IpToInt(nDevice.GlobalCfg.EthernetOpt.LocalNwkOpt.Submask);
                uint nGateWay = ZTools.NetworkAdaptorHelper.IpToInt(nDevice.GlobalCfg.EthernetOpt.LocalNwkOpt.Gateway);
                Logger.Debug("nIP:" + nIP + "nNetMask:" + nNetMask + "nGateWay:" + nGateWay);
                if ((nIP & nNetMask) != (nGateWay & nNetMask))
                {
                    MessageBox.Show("IP地址/网关地址不在同一网段");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Ethernet devices are sent the edited configuration as one SaveConfig command and
        /// reloaded two seconds later. USB devices are sent the changed reading parameters as text
        /// groups followed by a "SendCfg." trigger.
        /// </summary>
        private void toolBtnSendCfg_Click(object sender, EventArgs e)
        {
            switch (ucDeviceList1.connType)
            {
                case DeviceConnections.ConnType_E.Ethernet:
                    {
                        if (CoreUIManager.Instance.IsConnected())
                        {
                            var nDevice = CoreUIManager.Instance.DeviceManager.ChangingConfig();
                            // A configuration with neither DeviceInfo nor GlobalCfg is only logged
                            // here and not sent.
                            if (nDevice.DeviceInfo == null && nDevice.GlobalCfg == null)
                            {
                                Logger.Debug("SendCfg");
                            }
                            else
                            {

                                if (nDevice != null)
                                {
                                    Logger.Debug(nDevice.ToString());
                                    // Sending stops before anything is written when the IP address
                                    // and gateway do not share a subnet.
                                    if (!_ctlEtherIPAddress_IsValid())
                                        return;
                                    _isSend = true;
                                    // NormalCfg and GlobalCfg go out together in a single command.
                                    CoreUIManager.Instance.ExecCommand(CommandBank.SaveConfig(nDevice.NormalCfg, nDevice.GlobalCfg));
                                    frm = new FrmWait();
                                    // 禁止当期窗体操作直到FrmWait关闭
                                    this.Enabled = false;
                                    frm.FormClosed += delegate (object s, FormClosedEventArgs args) { this.Enabled = true; };
                                    // Show is non-modal, so this handler continues and schedules
                                    // the reload while the wait form is on screen.
                                    frm?.Show();
                                    IDManager.DAL.Reader reader = CoreUIManager.Instance.SelectedReader();
                                    if (reader != null)
                                    {
                                        // The one-shot timer fires once after 2000 ms on a
                                        // thread-pool thread, not the UI thread, so LoadConfig and
                                        // the reader flag change run off the UI thread.
                                        System.Timers.Timer t = new System.Timers.Timer(2000);
                                        t.AutoReset = false;
                                        t.Elapsed += (timerSender, timerArgs) =>
                                        {
                                            CoreUIManager.Instance.ExecCommand(CommandBank.LoadConfig());
                                            reader.IsAutoLoadAfterSendConfig = false;
                                        };
                                        t.Start();
                                    }
                                    // The pending-changes indicator is cleared straight after the
                                    // send is queued, without waiting for the device to confirm.
                                    OnUploadEventHandler(false);
                                }
                                else
                                    Logger.Error("Config is null");
                            }
                        }
                    }
                    break;
                case DeviceConnections.ConnType_E.USB:
                    List<KeyValuePair<string, string>> param1 = Reading.VS300.UCReading._ChangedParam.ToList();
                    List<KeyValuePair<string, string>> param2 = Reading.DPM.UCReading._ChangedParam.ToList();
                    // With no changed parameters in either reading panel, nothing is written for
                    // USB.
                    if (param1.Count <= 0 && param2.Count <= 0)
                    {
                        return;
                    }
                    else
                    {
                        string[] newData;
                        if (param1.Count > 0)
                        {
                            newData = new string[param1.Count];
                            for (int i = 0; i < param1.Count; i++)
                            {
                                newData[i] = param1[i].Key + param1[i].Value;
                            }
                        }
                        else
                        {
                            newData = new string[param2.Count];
                            for (int i = 0; i < param2.Count; i++)
                            {
                                newData[i] = param2[i].Key + param2[i].Value;
                            }
                        }
                        // Groups of at most seven entries, each group ending with a dot; every
                        // group becomes one write before the "SendCfg." trigger.
                        string[] result = CreateStringArray(newData, 7);
                        Logger.Debug("result:" + result.Length);
                        switch (ucDeviceList1.usbType)
                        {
                            case DeviceConnections.USBType_E.Com:
                                for (int i = 0; i < result.Length; i++)
                                {
                                    CoreUIManager.Instance.WriteComData(System.Text.Encoding.UTF8.GetBytes(result[i]), true);
                                }
                                CoreUIManager.Instance.WriteComData(System.Text.Encoding.UTF8.GetBytes("SendCfg."), true);
                                break;
                            case DeviceConnections.USBType_E.Keyboard:
                                // Keyboard HID writes are spaced 5 ms apart on the UI thread; COM
                                // writes above go out back to back.
                                for (int i = 0; i < result.Length; i++)
                                {
                                    byte[] par = System.Text.Encoding.UTF8.GetBytes(result[i]);
                                    CoreUIManager.Instance.WriteHidData(par);
                                    Logger.Debug("par:" + par.Length);
                                    Thread.Sleep(5);
                                }
                                CoreUIManager.Instance.WriteHidData(System.Text.Encoding.UTF8.GetBytes("SendCfg."));
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Packs strings into groups joined by ";" with a "." after the last entry of each group.
        /// Null or empty input returns null. Example: nine strings with groupSize 7 give
        /// Ceiling(9/7) = 2 groups: "s0;s1;s2;s3;s4;s5;s6." and "s7;s8.". Exactly seven give one
        /// group.
        /// </summary>
        public static string[] CreateStringArray(string[] inputStrings, int groupSize = 7)
        {
            if (inputStrings == null || inputStrings.Length == 0)
            {
                return null;
            }

            int totalStrings = inputStrings.Length;
            // The double division and Ceiling round up, so a partial final group still gets its
            // own slot.
            int totalGroups = (int)Math.Ceiling((double)totalStrings / groupSize);

            string[] result = new string[totalGroups];

            for (int i = 0; i < totalGroups; i++)
            {
                List<string> currentGroup = new List<string>();
                int startIndex = i * groupSize;
                // Math.Min stops the last group at the end of the input instead of running past
                // it.
                int endIndex = Math.Min(startIndex + groupSize, totalStrings);

                for (int j = startIndex; j < endIndex; j++)
                {
                    // The dot goes on the last entry of the group, so a one-entry group is just
                    // that entry followed by ".".
                    if (j == endIndex - 1)
                    {
                        currentGroup.Add(inputStrings[j] + ".");
                    }
                    else
                    {
                        currentGroup.Add(inputStrings[j]);
                    }
                }

                result[i] = string.Join(";", currentGroup);
            }

            return result;
        }

        /// <summary>
        /// Retrieves the device configuration with LoadConfig only when connected and the
        /// configuration is not Info-only; in the other cases the click does nothing.
        /// </summary>
        private void toolBtnRetrive_Click(object sender, EventArgs e)
        {
            if (CoreUIManager.Instance.IsConnected())
            {
                var device = CoreUIManager.Instance.DeviceManager.ChangingConfig();
                if (device.DeviceInfo == null && device.GlobalCfg == null && device.Info != null)
                {

                }
                else
                {
                    CoreUIManager.Instance.ExecCommand(CommandBank.LoadConfig());
                }
            }
        }

        /// <summary>
        /// Restores device defaults. Info-only Ethernet configurations are reset and disconnected,
        /// full Ethernet configurations are reset by chosen parts and reloaded, and USB devices get
        /// a single default command over COM or HID.
        /// </summary>
        private void toolBtnDefault_Click(object sender, EventArgs e)
        {
            switch (ucDeviceList1.connType)
            {
                case DeviceConnections.ConnType_E.Ethernet:
                    {
                        var device = CoreUIManager.Instance.DeviceManager.ChangingConfig();
                        if (device.DeviceInfo == null && device.GlobalCfg == null && device.Info != null)
                        {
                            // After the default command the UI thread waits 500 ms and then
                            // disconnects the selected device by its serial number.
                            CoreUIManager.Instance.ExecCommand(CommandBank.SetDefaultConfig());
                            Thread.Sleep(500);
                            CoreUIManager.Instance.Disconnect(CoreUIManager.Instance.DeviceSN);
                        }
                        else
                        {
                            // RestoreSelect fills the DevReset instance passed to it, and that
                            // same instance is then turned into the reset command.
                            DevReset reset = new DevReset();
                            RestoreSelect frm = new RestoreSelect(reset);
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                // Connection is checked again after the dialog closes, because the
                                // device may have gone away while the dialog was open.
                                if (CoreUIManager.Instance.IsConnected())
                                {
                                    CoreUIManager.Instance.ExecCommand(CommandBank.Reset2Default(reset));
                                    // The UI thread blocks for 1500 ms between the reset and the
                                    // reload, so the form does not respond during that time.
                                    Thread.Sleep(1500);
                                    CoreUIManager.Instance.ExecCommand(CommandBank.LoadConfig());
                                }
                            }
                        }

                        break;
                    }
                case DeviceConnections.ConnType_E.USB:
                    switch (ucDeviceList1.usbType)
                    {
                        case DeviceConnections.USBType_E.Com:
                            CoreUIManager.Instance.WriteComData(CommandBank.HidDefault(), true);
                            break;
                        case DeviceConnections.USBType_E.Keyboard:
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidDefault());
                            break;
                    }
                    Logger.Debug("Default");
                    break;
            }
        }

        /// <summary>
        /// Unlike the other tool windows, this one is shown non-modally with Show, so the main
        /// window stays usable while it is open.
        /// </summary>
        private void picCodeMenuItem_Click(object sender, EventArgs e)
        {
            FrmPIC frm = new FrmPIC(CoreUIManager.Instance.SelectedReader());
            frm.Show();
        }

        /// <summary>
        /// Index 0 stores true and index 1 false, matching how the constructor sets the index from
        /// AppConfig.ReadTestPic.
        /// </summary>
        private void _readTestPic_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppConfig.Instance.ReadTestPic = _readTestPic.SelectedIndex == 0;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Has the ElapsedEventHandler signature of System.Timers.Timer and writes a line with the
        /// current time to the console.
        /// </summary>
        private static void test(Object source, ElapsedEventArgs e)
        {
            Console.WriteLine("OK, test event is fired at: " + DateTime.Now.ToString());
        }

        /// <summary>
        /// Persists the chosen language and offers a restart. On OK a new instance of the
        /// executable is started and this process is killed; otherwise the previous language is
        /// saved back and the combo is flipped to match.
        /// </summary>
        private void _comboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isNoise)
            {
                return;
            }
            if (validate == false)
            {
                return;
            }
            // Index 0 maps to "zh", index 1 to "en"; this is written to AppConfig and saved to
            // settings before the restart question, so the choice survives even if the process
            // ends.
            AppConfig.Instance.Lan = (_comboLanguage.SelectedIndex == 0) ? "zh" : "en";
            // 保存语言类型
            Settings.Default.lan = AppConfig.Instance.Lan;
            Settings.Default.Save();
            FrmRestart frm = new FrmRestart();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                validate = true;
                // The new instance starts first; killing the current process then skips FormClosed
                // and the USB finish logic there.
                Process.Start(Application.ExecutablePath);    // to start new instance of application
                Process.GetCurrentProcess().Kill();
            }
            else
            {
                validate = false;
                // The mapping is inverted here, storing the language that was selected before this
                // change: if the user picked index 0 ("zh") and cancelled, "en" is saved again.
                AppConfig.Instance.Lan = (_comboLanguage.SelectedIndex == 0) ? "en" : "zh";
                // 保存语言类型
                Settings.Default.lan = AppConfig.Instance.Lan;
                Settings.Default.Save();
                // Changing SelectedIndex raises this handler again; validate is false at that
                // moment, so the nested call returns without a second prompt.
                if (_comboLanguage.SelectedIndex == 0)
                {
                    _comboLanguage.SelectedIndex = 1;
                }
                else
                {
                    _comboLanguage.SelectedIndex = 0;
                }
                validate = true;
            }
        }

        /// <summary>
        /// The training dialog is modal and receives whatever SelectedReader returns; this method
        /// does not check it for null.
        /// </summary>
        private void AiPicMenuItem_Click(object sender, EventArgs e)
        {
            FrmPicTrain frm = new FrmPicTrain(CoreUIManager.Instance.SelectedReader());
            frm.ShowDialog();
        }
    }
}
