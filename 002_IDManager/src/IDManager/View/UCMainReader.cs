/*
 * Hosts a reader's configuration pages in one tab control and picks which page controls to build
 * from the connection type, the reader's version string and its device type. The constructor
 * builds one of three layouts: an Ethernet reader whose version contains "V090100FBS" keeps only
 * the reading and image-saving tabs, other Ethernet readers get a full set of per-device-type
 * panels, and a null reader over USB gets a single reading panel chosen by USB name. Child panels'
 * freeze, upload and preview events are relayed through private handlers to this control's own
 * events. When the reader reports a loaded configuration, the refresh moves to the UI thread and
 * the pages' OnLoadSucc methods run. Tab selection also refreshes pages, and clicks or mouse leave
 * compare the changing config with the current one before raising the upload event.
 */
using IDManager.DAL;
using IDManager.DAL.Communicate;
using static IDManager.DAL.Communicate.DeviceConnections;
using IDManager.DAL.Storage.Configuration;
using IDManager.View.Bank;
using IDManager.View.ConfigTable;
using IDManager.View.Reading;
using Ixtelin.Reader;
using Ixtelin.Reader.Dev;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZTools;
using Point = System.Drawing.Point;

namespace IDManager.View
{
    /// <summary>
    /// 读卡器配置显示
    /// </summary>
    public partial class UCMainReader : DAL.IBaseCtrl
    {
        /// <summary>
        /// Raised only by UCMainReader__FreezeUI, which passes the reading panel's bool through
        /// unchanged.
        /// </summary>
        public event IUCReading.FreezeUI FreeUIEventHandler;
        /// <summary>
        /// Raised only by UCMainReader__UploadUI. Upload events from every child panel, tab clicks,
        /// mouse leave and config loads all arrive here, so a listener cannot tell which page
        /// raised it.
        /// </summary>
        public event IUCReading.UploadUI UploadEventHandler;
        /// <summary>
        /// Raised only by UCMainReader__UpdatePreview. That relay is attached only in the
        /// per-device-type Ethernet layout.
        /// </summary>
        public event IUCReading.UpdatePreviewUI UpdatePreviewHandler;

        public event IUCBank.UploadBank UploadBankHandler;
        public event UploadImageSave UploadImageSaveHandler;
        public event UploadIO UploadIOHandler;
        public event UploadRS UploadRSHandler;
        public event UploadEthernet UploadEthernetHandler;
        public event UploadResult UploadResultHandler;
        public event UploadOperationMode UploadOModeHandler;
        public event UploadMasterSlave UploadMasterSlaveHandler;
        public event UploadVerification UploadVerificationHandler;
        public event UploadDataEdit UploadDataEditHandler;
        public event ConfigTable.IConfigTable.UploadConfig UploadConfigHandler;

        /// <summary>
        /// Created in every constructor path that reaches the layout code. With a null reader and
        /// the Ethernet connection type, nothing assigns it and it stays null.
        /// </summary>
        IUCReading ucReading1;

        /// <summary>
        /// Used only in the "V090100FBS" layout. Other layouts show the designer's ucImageSaving1
        /// instead, and TabControl_Selecting chooses between the two by the version string.
        /// </summary>
        private ImageSaving.VS95.UCImgSaving ucImgSaving1;

        /// <summary>
        /// Created only in the per-device-type Ethernet layout. In every other layout it stays
        /// null.
        /// </summary>
        IUCBank ucBank1;

        /// <summary>
        /// Each device type's Ethernet panel is held through IBaseCtrl, so Initialize, OnLoadSucc
        /// and the upload event are reached through that type.
        /// </summary>
        IBaseCtrl ucEthernet1;

        /// <summary>
        /// Same as the Ethernet field: the device type's operation panel is held through IBaseCtrl.
        /// </summary>
        IBaseCtrl ucOperation1;

        /// <summary>
        /// The config table view is also cast to Control for layout and to DataGridView when the
        /// constructor turns editing on.
        /// </summary>
        IConfigTable ucTable1;

        private UCDeviceList ucDeviceList1;

        IUCBank ucLib1;
        /// <summary>
        /// Static, so one value is shared by every UCMainReader instance. The constructor, the
        /// mouse-leave handler and the config-load handler each overwrite it from the reader's
        /// version string.
        /// </summary>
        public static bool _isVS95 = false;

        /// <summary>
        /// USB names that select the first USB reading panel. Array.Exists compares whole strings,
        /// so an entry with a trailing space matches only a name that has the same space.
        /// </summary>
        private static string[] DeviceNameList = new string[]
        {
            "7733XP", "NT4010G", "5X30S", "NT7733S", "USB HID Device ", "7810SP", "4010E", "5X30SP", "7840XP",
            "5X30", "7733L", "NT8100HP", "NT4600SS", "NT4610SS", "NT4620SS", "NT4600J1", "NT8600", "5X30HD", "HHS-1C-CDD"
        };

        /// <summary>
        /// The tab shown before the selection change in progress. It is set at the end of the
        /// Ethernet layouts and after each Selecting event, and it lets a reselected config table
        /// skip its reload.
        /// </summary>
        private TabPage _CurTabPage = null;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extended window style bit into the parameters the base class builds,
                // each time the handle is created, and leaves the rest unchanged.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// The defaults are an empty USB name, the Ethernet connection type and an unknown USB
        /// type. The unknown-device-type case and an unmatched USB name both return early, so
        /// SetLanControl does not run for them.
        /// </summary>
        public UCMainReader(DAL.Reader reader, string usbName = "", ConnType_E connType = ConnType_E.Ethernet, USBType_E uType = USBType_E.Unknown) : base()
        {
            // Turns on double-buffered user painting before InitializeComponent creates the child
            // controls.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Must run before any branch below, because the branches add panels to, and remove
            // tabs from, the pages the designer creates.
            InitializeComponent();
            ZTools.Logger.Debug();
            // A non-null reader with the USB connection type builds no panel; only SetLanControl
            // runs afterwards.
            if (reader != null)
            {
                if (connType == ConnType_E.Ethernet)
                {
                    // A null version string skips this reduced layout and falls through to the
                    // device-type switch.
                    if (reader._DeviceVer != null && reader._DeviceVer.Contains("V090100FBS"))
                    {
                        _isVS95 = true;
                        // In this layout a config load refreshes only the reading panel; see
                        // Events_LoadConfigSucc.
                        reader.Events.LoadConfigSucc += Events_LoadConfigSucc;
                        // MouseLeave is wired only in this layout. The handler checks the version
                        // string again to decide whether to compare configs.
                        MouseLeave += UCMainReader_MouseLeave;
                        if (reader._DeviceVer.Contains("V090100FBS"))
                        {
                            ucReading1 = new Reading.VS95.UCReading();

                        }

                        // In every layout, base initialization runs before the panels' own
                        // Initialize calls.
                        base.Initialize(reader);
                        ucReading1.Initialize(reader);
                        // The image-saving panel built here replaces the designer's panel, which
                        // is hidden on the next line but stays on the same tab page.
                        ucImgSaving1 = new ImageSaving.VS95.UCImgSaving();
                        ucImgSaving1.Visible = true; ucImgSaving1.Initialize(reader);
                        ucImageSaving1.Visible = false;
                        // 
                        // ucReading1
                        // 
                        ucReading1.BackColor = SystemColors.Control;
                        ucReading1.Dock = DockStyle.Fill;
                        // Dock = Fill resizes the control to its parent's client area during
                        // layout, so this Location and the Size below are overridden.
                        ucReading1.Location = new Point(4, 4);
                        ucReading1.Margin = new Padding(5);
                        ucReading1.Name = "ucReading1";
                        ucReading1.Size = new Size(1181, 862);
                        ucReading1.TabIndex = 0;
                        //                
                        this.tabPageReading.Controls.Add((System.Windows.Forms.Control)ucReading1);
                        // 
                        // ucImgSaving1
                        // 
                        ucImgSaving1.BackColor = SystemColors.Control;
                        ucImgSaving1.Dock = DockStyle.Fill;
                        ucImgSaving1.Location = new Point(4, 4);
                        ucImgSaving1.Margin = new Padding(5);
                        ucImgSaving1.Name = "ucImgSaving1";
                        ucImgSaving1.Size = new Size(1181, 862);
                        ucImgSaving1.TabIndex = 0;
                        this.tabPageImgSaving.Controls.Add((System.Windows.Forms.Control)ucImgSaving1);

                        // Only the reading and image-saving tabs remain. The removed pages keep
                        // their designer panels, but in this layout those panels are not
                        // initialized and their events are not relayed.
                        this.tabControl.Controls.Remove(this.tabPageBank);
                        this.tabControl.Controls.Remove(this.tabPageCfgTable);
                        this.tabControl.Controls.Remove(this.tabPageEthernet);
                        this.tabControl.Controls.Remove(this.tabPageIO);
                        this.tabControl.Controls.Remove(this.tabPageMisc);
                        this.tabControl.Controls.Remove(this.tabPageOperateMode);
                        this.tabControl.Controls.Remove(this.tabPageRS232);

                        // Only the freeze event is relayed here; no upload or preview handlers are
                        // attached in this layout.
                        ucReading1.FreezeUIHandler += UCMainReader__FreezeUI;
                        // Selecting is attached without Click, so in this layout tab clicks do not
                        // compare configs.
                        tabControl.Selecting += TabControl_Selecting;
                        // Records the starting tab so the first Selecting event can tell whether
                        // the config table was already shown.
                        _CurTabPage = tabControl.SelectedTab;
                    }
                    else
                    {

                        _isVS95 = false;
                        // The device type picks one implementation for each of the five panel
                        // families. VS600 and VS633 share one set. The designer's RS232, I/O, Misc
                        // and image-saving panels are used for every type.
                        switch (reader.DeviceInfo().DevType)
                        {
                            case DeviceType_E.DtypeVs110:
                                ucReading1 = new Reading.VS110.UCReading();
                                ucBank1 = new Bank.VS110.UCBank();
                                ucEthernet1 = new Ethernet.VS110.UCEthernet();
                                ucOperation1 = new Operation.VS110.UCOperation();
                                ucTable1 = new ConfigTable.VS110.ConfigTableView();

                                break;
                            case DeviceType_E.DtypeVs111:
                                ucReading1 = new Reading.VS111.UCReading();
                                ucBank1 = new Bank.VS111.UCBank();
                                ucEthernet1 = new IDManager.View.Ethernet.VS111.UCEthernet();
                                ucOperation1 = new Operation.VS111.UCOperation();
                                ucTable1 = new ConfigTable.VS111.ConfigTableView();
                                break;
                            case DeviceType_E.DtypeVs120:
                                ucReading1 = new Reading.VS120.UCReading();
                                ucBank1 = new Bank.VS120.UCBank();
                                ucEthernet1 = new IDManager.View.Ethernet.VS120.UCEthernet();
                                ucOperation1 = new Operation.VS120.UCOperation();
                                ucTable1 = new ConfigTable.VS120.ConfigTableView();
                                break;
                            case DeviceType_E.DtypeVs200:
                                ucReading1 = new IDManager.View.Reading.VS200.UCReading();
                                ucBank1 = new Bank.VS200.UCBank();
                                ucEthernet1 = new IDManager.View.Ethernet.VS200.UCEthernet();
                                ucOperation1 = new Operation.VS200.UCOperation();
                                ucTable1 = new ConfigTable.VS200.ConfigTableView();
                                break;
                            case DeviceType_E.DtypeVs210:
                                ucReading1 = new Reading.VS210.UCReading();
                                ucBank1 = new Bank.VS210.UCBank();
                                ucEthernet1 = new IDManager.View.Ethernet.VS210.UCEthernet();
                                ucOperation1 = new Operation.VS210.UCOperation();
                                ucTable1 = new ConfigTable.VS210.ConfigTableView();
                                break;
                            case DeviceType_E.DtypeVs600:
                            case DeviceType_E.DtypeVs633:
                                ucReading1 = new Reading.VS600.UCReading();
                                ucBank1 = new Bank.VS600.UCBank();
                                ucEthernet1 = new IDManager.View.Ethernet.VS600.UCEthernet();
                                ucOperation1 = new Operation.VS600.UCOperation();
                                ucTable1 = new ConfigTable.VS600.ConfigTableView();
                                break;
                            case DeviceType_E.DtypeVs601:
                                ucReading1 = new Reading.VS601.UCReading();
                                ucBank1 = new Bank.VS601.UCBank();
                                ucEthernet1 = new IDManager.View.Ethernet.VS601.UCEthernet();
                                ucOperation1 = new Operation.VS601.UCOperation();
                                ucTable1 = new ConfigTable.VS601.ConfigTableView();
                                break;
                            case DeviceType_E.DtypeVs602:
                                ucReading1 = new Reading.VS602.UCReading();
                                ucBank1 = new Bank.VS602.UCBank();
                                // For VS602 the serial tab is relabelled, its host-settings group
                                // hidden and the Misc tab removed. SetLanControl never renames the
                                // serial tab, so this label holds in both languages.
                                tabPageRS232.Text = "RS485";
                                ucrS2321._groupBoxHostSettings.Visible = false;
                                ucEthernet1 = new Ethernet.VS602.UCEthernet();
                                ucOperation1 = new Operation.VS602.UCOperation();
                                ucTable1 = new ConfigTable.VS602.ConfigTableView();
                                tabControl.Controls.Remove(this.tabPageMisc);
                                break;
                            case DeviceType_E.DtypeVs610:
                                ucReading1 = new Reading.VS610.UCReading();
                                ucBank1 = new Bank.VS610.UCBank();
                                ucEthernet1 = new Ethernet.VS610.UCEthernet();
                                ucOperation1 = new Operation.VS610.UCOperation();
                                ucTable1 = new ConfigTable.VS610.ConfigTableView();
                                break;
                            case DeviceType_E.DtypeVs620:
                                ucReading1 = new Reading.VS620.UCReading();
                                ucBank1 = new Bank.VS620.UCBank();
                                ucEthernet1 = new IDManager.View.Ethernet.VS620.UCEthernet();
                                ucOperation1 = new Operation.VS620.UCOperation();
                                ucTable1 = new ConfigTable.VS620.ConfigTableView();
                                break;
                            case DeviceType_E.DtypeVs630:
                                ucReading1 = new Reading.VS630.UCReading();
                                ucBank1 = new Bank.VS630.UCBank();
                                ucEthernet1 = new IDManager.View.Ethernet.VS630.UCEthernet();
                                ucOperation1 = new Operation.VS630.UCOperation();
                                ucTable1 = new ConfigTable.VS630.ConfigTableView();
                                break;
                            case DeviceType_E.DtypeVs640:
                                ucReading1 = new Reading.VS640.UCReading();
                                ucBank1 = new Bank.VS640.UCBank();
                                ucEthernet1 = new IDManager.View.Ethernet.VS640.UCEthernet();
                                ucOperation1 = new Operation.VS640.UCOperation();
                                ucTable1 = new ConfigTable.VS640.ConfigTableView();
                                break;
                            default:
                                // Debug.Assert fires only in debug builds. In either build the
                                // constructor then returns, leaving the panel fields null and
                                // SetLanControl not run.
                                System.Diagnostics.Debug.Assert(false, "Error: Unknown device type!");
                                return;
                        }
                        // After any click on the tab strip, TabControl_Click compares the changing
                        // config with the current one.
                        tabControl.Click += TabControl_Click;
                        // Shows the designer's image-saving panel, which the "V090100FBS" layout
                        // hides.
                        ucImageSaving1.Visible = true;
                        // 
                        // ucReading1
                        // 
                        ucReading1.BackColor = SystemColors.Control;
                        ucReading1.Dock = DockStyle.Fill;
                        ucReading1.Location = new Point(4, 4);
                        ucReading1.Margin = new Padding(5);
                        ucReading1.Name = "ucReading1";
                        ucReading1.Size = new Size(1181, 862);
                        ucReading1.TabIndex = 0;
                        //                
                        this.tabPageReading.Controls.Add((System.Windows.Forms.Control)ucReading1);
                        // 
                        // ucBank1
                        // 
                        ucBank1.Dock = DockStyle.Fill;
                        ucBank1.Location = new System.Drawing.Point(4, 4);
                        ucBank1.Margin = new Padding(3, 2, 3, 2);
                        ucBank1.Name = "ucBank1";
                        ucBank1.Size = new Size(1181, 862);
                        ucBank1.TabIndex = 0;
                        //                
                        this.tabPageBank.Controls.Add((System.Windows.Forms.Control)ucBank1);

                        // 
                        // ucEthernet1
                        // 
                        ucEthernet1.Location = new System.Drawing.Point(3, 15);
                        ucEthernet1.Name = "ucEthernet1";
                        ucEthernet1.Size = new Size(1055, 825);
                        ucEthernet1.TabIndex = 0;
                        //                       
                        this.tabPageEthernet.Controls.Add((System.Windows.Forms.Control)ucEthernet1);
                        // 
                        // ucOperation1
                        // 
                        ucOperation1.Dock = DockStyle.Fill;
                        ucOperation1.Location = new System.Drawing.Point(0, 0);
                        ucOperation1.Name = "ucOperation1";
                        ucOperation1.Size = new Size(1189, 870);
                        ucOperation1.TabIndex = 0;
                        //   
                        this.tabPageOperateMode.Controls.Add((System.Windows.Forms.Control)ucOperation1);
                        // 
                        // ucTable1
                        // 
                        ((Control)ucTable1).Dock = System.Windows.Forms.DockStyle.Fill;
                        ((Control)ucTable1).Location = new System.Drawing.Point(0, 0);
                        ((Control)ucTable1).Name = "ucTable1";
                        ((Control)ucTable1).Size = new System.Drawing.Size(1189, 870);
                        ((Control)ucTable1).TabIndex = 0;

                        //       
                        this.tabPageCfgTable.Controls.Add((System.Windows.Forms.Control)ucTable1);


                        // Config loads from this reader refresh all nine pages; see
                        // Events_LoadConfigSucc.
                        reader.Events.LoadConfigSucc += Events_LoadConfigSucc;
                        ucEthernet1.Dock = System.Windows.Forms.DockStyle.Fill;
                        // Base first, then each panel with the same reader. The config table takes
                        // the reader through SetReader rather than Initialize.
                        base.Initialize(reader);
                        ucBank1.Initialize(reader);
                        ucEthernet1.Initialize(reader);
                        ucReading1.Initialize(reader);
                        ucio1.Initialize(reader);
                        ucMisc1.Initialize(reader);
                        ucOperation1.Initialize(reader);
                        ucrS2321.Initialize(reader);
                        ucImageSaving1.Initialize(reader);
                        ucTable1.SetReader(reader);

                        // Every page's upload event goes to the single UCMainReader__UploadUI
                        // handler. Freeze and preview keep their own relays.
                        ucReading1.FreezeUIHandler += UCMainReader__FreezeUI;
                        ucReading1.UploadUIHandler += UCMainReader__UploadUI;
                        ucReading1.UpdatePreviewHandler += UCMainReader__UpdatePreview;
                        ucBank1.UploadBankHandler += UCMainReader__UploadUI;
                        ucrS2321.UploadRSHandler += UCMainReader__UploadUI;

                        ucEthernet1.UploadEthernetHandler += UCMainReader__UploadUI;
                        ucOperation1.UploadOperationModeHandler += UCMainReader__UploadUI;
                        ucOperation1.UploadMasterSlaveHandler += UCMainReader__UploadUI;
                        ucOperation1.UploadVerificationHandler += UCMainReader__UploadUI;
                        ucOperation1.UploadDataEditHandler += UCMainReader__UploadUI;
                        ucio1.UploadIOHandler += UCMainReader__UploadUI;
                        ucImageSaving1.UploadImageSaveHandler += UCMainReader__UploadUI;
                        ucMisc1.UploadOtherHandler += UCMainReader__UploadUI;
                        ucTable1.UploadConfigHandler += UCMainReader__UploadUI;

                        // Selecting is attached only after every panel is initialized and
                        // subscribed.
                        tabControl.Selecting += TabControl_Selecting;
                        ((Control)ucTable1).Enabled = true;
                        ((DataGridView)ucTable1).ReadOnly = false;
                        // Records the starting tab, as in the reduced layout.
                        _CurTabPage = tabControl.SelectedTab;
                    }

                }
            }
            else
            {
                // With a null reader only the USB connection type builds anything; Ethernet leaves
                // the designer layout with no reading panel.
                if (connType == ConnType_E.USB)
                {
                    // Matches an exact DeviceNameList entry, or any name containing the list's
                    // last entry as a substring.
                    if (Array.Exists<string>(DeviceNameList, element => element == usbName) || usbName.Contains("HHS-1C-CDD"))
                    {
                        // The USB type from the constructor argument goes to the reading panel.
                        ucReading1 = new Reading.VS300.UCReading(uType);
                    }
                    else if (usbName.Contains("HHS-3C-CDD"))
                    {
                        // Any other USB name returns before any tab is removed, so the designer
                        // layout stays with no reading panel and no language change.
                        ucReading1 = new Reading.DPM.UCReading(uType);
                    }
                    else
                        return;

                    // The reader is null in this branch, so both Initialize calls receive null.
                    base.Initialize(reader);
                    ucReading1.Initialize(reader);

                    // 
                    // ucReading1
                    // 
                    ucReading1.BackColor = SystemColors.Control;
                    ucReading1.Dock = DockStyle.Fill;
                    ucReading1.Location = new Point(4, 4);
                    ucReading1.Margin = new Padding(5);
                    ucReading1.Name = "ucReading1";
                    ucReading1.Size = new Size(1181, 862);
                    ucReading1.TabIndex = 0;
                    this.tabPageReading.Controls.Add((System.Windows.Forms.Control)ucReading1);

                    // Every tab except reading is removed, including image saving, which the
                    // "V090100FBS" layout keeps.
                    this.tabControl.Controls.Remove(this.tabPageBank);
                    this.tabControl.Controls.Remove(this.tabPageCfgTable);
                    this.tabControl.Controls.Remove(this.tabPageEthernet);
                    this.tabControl.Controls.Remove(this.tabPageImgSaving);
                    this.tabControl.Controls.Remove(this.tabPageIO);
                    this.tabControl.Controls.Remove(this.tabPageMisc);
                    this.tabControl.Controls.Remove(this.tabPageOperateMode);
                    this.tabControl.Controls.Remove(this.tabPageRS232);

                    // Only the freeze event is relayed, and no tab handlers are attached in this
                    // layout.
                    ucReading1.FreezeUIHandler += UCMainReader__FreezeUI;
                }
            }

            // Runs last so the English texts overwrite any tab label set above except the serial
            // tab's.
            SetLanControl();

           
        }

        /// <summary>
        /// Changes only the direct children, the tab control and the hidden button. Nested controls
        /// without their own font inherit the new one from their parent.
        /// </summary>
        private void SetLanControl()
        {

            // Any value other than "en" keeps the designer's Chinese texts and fonts.
            if (IDManager.Common.AppConfig.Instance.Lan =="en")
            {
                ControlCollection controlCollection = this.Controls;

                foreach (Control control in controlCollection)
                {
                    control.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
                }
                this.tabPageReading.Text = "Reading";
                this.tabPageBank.Text = "Bank";
                this.tabPageEthernet.Text = "Ethernet";
                this.tabPageOperateMode.Text = "Operation";
                this.tabPageIO.Text = "I/O";
                this.tabPageImgSaving.Text = "Saving Images";
                this.tabPageMisc.Text = "Misc";
                this.tabPageCfgTable.Text = "Table";
            }
        }

        /// <summary>
        /// Moving focus to the 1x1 button first makes the control that had focus raise its leave
        /// and validation events before the two configs are read.
        /// </summary>
        private void TabControl_Click(object sender, EventArgs e)
        {
            this.btnDoNotDelete.Select();
            this.btnDoNotDelete.Focus();

            // The comparison covers only NormalCfg and GlobalCfg. A difference in either raises
            // the upload event with true, otherwise with false.
            DeviceConfig changeingCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig();
            DeviceConfig curCfg = CoreUIManager.Instance.DeviceManager.CurrentConfig();

            NormalConfigOpt changingNormalCfg = changeingCfg.NormalCfg;
            NormalConfigOpt curNormalCfg = curCfg.NormalCfg;

            GlobalOpt changingGlobalCfg = changeingCfg.GlobalCfg;
            GlobalOpt curGlobalCfg = curCfg.GlobalCfg;

            if (!changingNormalCfg.Equals(curNormalCfg) || !changingGlobalCfg.Equals(curGlobalCfg))
                UCMainReader__UploadUI(true);
            else
                UCMainReader__UploadUI(false);
        }

        /// <summary>
        /// Refreshes the page being selected and records it as the current tab.
        /// </summary>
        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {

            // While the reading panel is neither idle nor monitoring, the tab change is cancelled.
            if (!ucReading1.IsIdleOrMonitor())
                e.Cancel = true;

            //如果tab Choose the cfgTable, load config
            if (e.TabPage == tabPageCfgTable && _CurTabPage != e.TabPage)
            {
                // The config table reloads only when it is entered from another tab. The other
                // pages refresh on every selection.
                ucTable1.InvokeIfRequired(c => c.OnLoadSucc());
            }
            else if (tabPageBank == e.TabPage)
                ucBank1.InvokeIfRequired(c => c.OnLoadSucc());
            else if (tabPageReading == e.TabPage)
                ucReading1.InvokeIfRequired(c => c.OnLoadSucc());
            else if (tabPageEthernet == e.TabPage)
                ucEthernet1.InvokeIfRequired(c => c.OnLoadSucc());
            else if (tabPageIO == e.TabPage)
                ucio1.InvokeIfRequired(c => c.OnLoadSucc());
            else if (tabPageMisc == e.TabPage)
                ucMisc1.InvokeIfRequired(c => c.OnLoadSucc());
            else if (tabPageOperateMode == e.TabPage)
                ucOperation1.InvokeIfRequired(c => c.OnLoadSucc());
            else if (tabPageRS232 == e.TabPage)
                ucrS2321.InvokeIfRequired(c => c.OnLoadSucc());
            else if (tabPageImgSaving == e.TabPage)
            {
                // The same four version markers as in Events_LoadConfigSucc decide which
                // image-saving panel is refreshed.
                if (Reader._DeviceVer != null && (Reader._DeviceVer.Contains("V090100FBS") || Reader._DeviceVer.Contains("DPM")
                    || Reader._DeviceVer.Contains("V300") || Reader._DeviceVer.Contains("V400")))
                    ucImgSaving1.InvokeIfRequired(c => c.OnLoadSucc());
                else
                    ucImageSaving1.InvokeIfRequired(c => c.OnLoadSucc());
            }
            // Recorded after the refresh, so the next Selecting event compares against this page.
            _CurTabPage = e.TabPage;
        }

        /// <summary>
        /// Relays the reading panel's freeze state to listeners of FreeUIEventHandler.
        /// </summary>
        private void UCMainReader__FreezeUI(bool bFreeze)
        {
            //激发工具栏状态响应
            FreeUIEventHandler?.Invoke(bFreeze);
        }

        /// <summary>
        /// Single funnel for upload notifications. True means the changing config differs from the
        /// current one; config loads and unchanged clicks pass false.
        /// </summary>
        private void UCMainReader__UploadUI(bool update)
        {
            UploadEventHandler?.Invoke(update);
        }

        /// <summary>
        /// Relays the reading panel's preview flag to listeners of UpdatePreviewHandler.
        /// </summary>
        private void UCMainReader__UpdatePreview(bool enable)
        {
            UpdatePreviewHandler?.Invoke(enable);
        }

        /// <summary>
        /// With the "V090100FBS" marker only focus moves. Otherwise the configs are compared as in
        /// the click handlers, but only a difference raises the event, with true.
        /// </summary>
        private void UCMainReader_MouseLeave(object sender, EventArgs e)
        {

            if (Reader._DeviceVer.Contains("V090100FBS"))
            {
                _isVS95 = true;
                this.btnDoNotDelete.Select();
                this.btnDoNotDelete.Focus();
            }
            else
            {
                _isVS95 = false;
                this.btnDoNotDelete.Select();
                this.btnDoNotDelete.Focus();

                DeviceConfig changeingCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig();
                DeviceConfig curCfg = CoreUIManager.Instance.DeviceManager.CurrentConfig();

                NormalConfigOpt changingNormalCfg = changeingCfg.NormalCfg;
                NormalConfigOpt curNormalCfg = curCfg.NormalCfg;

                GlobalOpt changingGlobalCfg = changeingCfg.GlobalCfg;
                GlobalOpt curGlobalCfg = curCfg.GlobalCfg;

                if (!changingNormalCfg.Equals(curNormalCfg) || !changingGlobalCfg.Equals(curGlobalCfg))
                {
                    Logger.Debug("cfg change");
                    UCMainReader__UploadUI(true);
                }
            }
        }

        /// <summary>
        /// Left empty: the pages are refreshed through Events_LoadConfigSucc and
        /// TabControl_Selecting instead.
        /// </summary>
        public override void OnLoadSucc()
        {

        }

        /// <summary>
        /// Can be called on the reader's receive thread. The first check sends the whole call to
        /// the UI thread, where it runs again and passes the check.
        /// </summary>
        void Events_LoadConfigSucc(object sender, DeviceInfoEventArgs e)
        {
            // Under Mono a panel on a tab not shown yet has no handle, so its own InvokeIfRequired
            // would run it on the receive thread: the whole refresh goes to the UI thread here.
            if (InvokeRequired)
            {
                this.InvokeIfRequired(c => c.Events_LoadConfigSucc(sender, e));
                return;
            }

            // Looks the config up by the serial number in the event args. If none is found, no
            // page refreshes, but the upload event is still raised with false below.
            DeviceConfig cCfg = CoreUIManager.Instance.DeviceManager.CurrentConfig(e.SerialNum);
            if (cCfg != null)
            {
                // Readers with any of the four version markers refresh only the reading panel. All
                // others refresh all nine pages, shown or not, one after another.
                if (Reader._DeviceVer != null && (Reader._DeviceVer.Contains("V090100FBS") || Reader._DeviceVer.Contains("DPM")
                    || Reader._DeviceVer.Contains("V300") || Reader._DeviceVer.Contains("V400")))
                {
                    _isVS95 = true;
                    ucReading1.InvokeIfRequired(c => c.OnLoadSucc());
                }
                else
                {
                    _isVS95 = false;
                    ucReading1.InvokeIfRequired(c => c.OnLoadSucc());
                    ucBank1.InvokeIfRequired(c => c.OnLoadSucc());
                    ucEthernet1.InvokeIfRequired(c => c.OnLoadSucc());
                    ucio1.InvokeIfRequired(c => c.OnLoadSucc());
                    ucMisc1.InvokeIfRequired(c => c.OnLoadSucc());
                    ucOperation1.InvokeIfRequired(c => c.OnLoadSucc());
                    ucrS2321.InvokeIfRequired(c => c.OnLoadSucc());
                    ucImageSaving1.InvokeIfRequired(c => c.OnLoadSucc());
                    ucTable1.InvokeIfRequired(c => c.OnLoadSucc());
                }
            }

            //激发工具栏状态响应
            this.InvokeIfRequired(c => c.UCMainReader__UploadUI(false));
        }

        /// <summary>
        /// Same focus move and comparison as TabControl_Click, but raises the upload event only
        /// when the configs differ, and then with true.
        /// </summary>
        private void tabControl_Click(object sender, MouseEventArgs e)
        {
            this.btnDoNotDelete.Select();
            this.btnDoNotDelete.Focus();

            DeviceConfig changeingCfg = CoreUIManager.Instance.DeviceManager.ChangingConfig();
            DeviceConfig curCfg = CoreUIManager.Instance.DeviceManager.CurrentConfig();

            NormalConfigOpt changingNormalCfg = changeingCfg.NormalCfg;
            NormalConfigOpt curNormalCfg = curCfg.NormalCfg;

            GlobalOpt changingGlobalCfg = changeingCfg.GlobalCfg;
            GlobalOpt curGlobalCfg = curCfg.GlobalCfg;

            if (!changingNormalCfg.Equals(curNormalCfg) || !changingGlobalCfg.Equals(curGlobalCfg))
            {
                Logger.Debug("cfg change");
                UCMainReader__UploadUI(true);
            }
        }

    }
}
