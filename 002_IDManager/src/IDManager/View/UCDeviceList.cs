/*
 * Shows the known readers in a grid and lets the user register, connect, disconnect, delete and
 * re-address them through a toolbar and a right-click menu. A static list of DeviceRecord objects
 * is kept index-aligned with the grid rows, and the hidden first column holds each row's serial
 * number, which is the key for every lookup. Registering clears everything, shows an
 * interface-selection dialog, builds fresh records for Ethernet or USB devices and hands them to
 * SetDeviceList. Clicking a row connects through CoreUIManager. Connection events from
 * CoreUIManager and GlobalEvents flip the status icons and record flags, and a disconnect flag
 * decides whether an unexpected drop is reported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Storage.Configuration;
using IDManager.View.Communication;
using IDManager.View.Main;
using IDManager.View.Reading;
using Newtonsoft.Json;
using ZTools;
using ConnType_E = IDManager.DAL.Communicate.DeviceConnections.ConnType_E;
using USBType_E = IDManager.DAL.Communicate.DeviceConnections.USBType_E;

namespace IDManager.View
{
    public partial class UCDeviceList : Reading.IUCReading
    {
        public static UCDeviceList Instance;

        /// <summary>
        /// Raised by RemoveSelectedDevice after the user confirms a delete, carrying the removed
        /// serial number.
        /// </summary>
        public DeviceRemoveHandler OnDeviceRemove;
        /// <summary>
        /// Raised after every connect attempt on a selected row, whether or not the device was
        /// already connected, so listeners can switch to that device.
        /// </summary>
        public SelectDeviceHandler OnSelectDevice;
        /// <summary>
        /// Raised from Clear while the lock is held, after the records, grid rows and device
        /// manager entries are gone.
        /// </summary>
        public DeviceListClear OnDeviceListClear;
        /// <summary>
        /// During Ethernet registration this ends up as the boot version of the last sensor-type
        /// record read, or null if the last record came from a DeviceInfo.
        /// </summary>
        public string ver;
        /// <summary>
        /// One entry per Ethernet record, in the same order as mRecords, passed to
        /// CoreUIManager.Connect. It stays null until an Ethernet registration runs, and
        /// toolBtnTempIP_Click returns early while it is null.
        /// </summary>
        private List<string> vers;

        /// <summary>
        /// Static, so every instance shares one list; its index i must match grid row i.
        /// SetDeviceList replaces it with the caller's own list object rather than copying it.
        /// </summary>
        private static List<DeviceRecord> mRecords = new List<DeviceRecord>();

        /// <summary>
        /// Set true just before a user-requested disconnect and false before a connect, so
        /// OnDeviceDisconnect shows its message box only for drops the user did not ask for.
        /// </summary>
        private bool _intend2disconnect = false;
        /// <summary>
        /// Guards grid row insertion and removal together with changes to mRecords in AddDevice,
        /// RemoveDevice, Clear and SetDeviceList; other reads are not under it.
        /// </summary>
        private object _lockObj = new object();

        public static string _Sn;
        public static string _DN;

        /// <summary>
        /// Chosen in the interface-selection dialog. It controls which toolbar buttons show, what
        /// the right-click menu offers and which Connect overload is used; while it is Unknown the
        /// right-click handler does nothing.
        /// </summary>
        public ConnType_E connType = ConnType_E.Unknown;
        public USBType_E usbType = USBType_E.Unknown;
        /// <summary>
        /// Lets outside code trigger a toolbar button through PerformClick; there is no entry for
        /// the connect button.
        /// </summary>
        public enum ClickBtn_E
        {
            Register,
            SwitchCfg,
            DeleteDevice,
            TempIP
        }

        public string usbName = "";

        public string usbSerial = "" ;

        /// <summary>
        /// InitializeComponent must run first so that Init can add the grid columns every
        /// index-based cell access depends on. The DeviceConnected lambda calls SetDeivceStatus on
        /// whatever thread raises the event, while the disconnect handlers marshal to the grid's
        /// thread.
        /// </summary>
        public UCDeviceList()
        {
            InitializeComponent();
            Init();
            uiDataGridView1.CellClick += UiDataGridView1_CellClick;
            rightClickMenu.ItemClicked += RightClickMenu_Click;
            CoreUIManager.Instance.Events.DeviceDisconnected += OnDeviceDisconnect;
            CoreUIManager.Instance.Events.DeviceConnected += (x, args) =>
            {
                SetDeivceStatus(args.SerialNum, true);
                Logger.Debug($"Device: {args.SerialNum} Connected");
            };

            // Runs after Init so the Arial fonts for English replace the fonts Init just set.
            SetLanControl();
            GlobalEvents.Instance.Disconnect += Instance_Disconnect;
        }

        /// <summary>
        /// Acts only when the configured language is "en"; otherwise the designer's Chinese texts
        /// and fonts stay. The right-click items are addressed by position 0 to 4, which follows
        /// the designer's AddRange order: register, delete, connect, disconnect, modify IP.
        /// </summary>
        private void SetLanControl()
        {
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                foreach (Control c in Controls)
                {
                    c.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
                uiDataGridView1.RowsDefaultCellStyle.Font =
            new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                uiDataGridView1.RowHeadersDefaultCellStyle.Font =
            new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                uiDataGridView1.ColumnHeadersDefaultCellStyle.Font =
            new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                toolBtnRegister.Text = "Register";
                toolBtnSwitchConfig.Text = "Switch Config";
                toolBtnDelete.Text = "Delete";
                toolBtnConnect.Text = "Connect/Disconnect";
                toolBtnTempIP.Text = "IP";
                rightClickMenu.Items[0].Text = "Register";
                rightClickMenu.Items[1].Text = "Delete";
                rightClickMenu.Items[2].Text = "Connect";
                rightClickMenu.Items[3].Text = "Disconnect";
                rightClickMenu.Items[4].Text = "IP";
            }
        }

        /// <summary>
        /// Posted to the grid's UI thread with BeginInvoke because the event can arrive from
        /// another thread. The icon is always set to disconnected, and the message box appears only
        /// when _intend2disconnect is false.
        /// </summary>
        private void OnDeviceDisconnect(object sender, DeviceInfoEventArgs e)
        {
            uiDataGridView1.BeginInvoke(new MethodInvoker(() =>
            {
                SetDeivceStatus(e.SerialNum, false);
                if (!_intend2disconnect)
                {
                    if (IDManager.Common.AppConfig.Instance.Lan == "en")
                    {
                        MessageBox.Show("The device is disconnected.", "Tips", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                    }
                    else
                    {
                        MessageBox.Show("设备连接断开", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                    }
                }
            }));
        }

        /// <summary>
        /// Reacts to the global disconnect by marking the serial offline, always showing the
        /// message, then dropping every record and row. Unlike Clear, it does not call the device
        /// manager's RemoveAll or raise OnDeviceListClear.
        /// </summary>
        private void Instance_Disconnect(object sender, GlobalEvents.DisconnectEventArgs e)
        {
            uiDataGridView1.BeginInvoke(new MethodInvoker(() =>
            {
                SetUSBStatus(e.Sn, false);
                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                {
                    MessageBox.Show("The device is disconnected.", "Tips", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                }
                else
                {
                    MessageBox.Show("设备连接断开", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                }

                mRecords.Clear();
                uiDataGridView1.Rows.Clear();
            }));
        }

        /// <summary>
        /// Loads every file under the device-icon folder and its subfolders, with transparency
        /// replaced by white, into devImgList under the same key "VS200". Any exception, such as a
        /// missing folder or a file that is not an image, is logged and stops the remaining files
        /// from loading.
        /// </summary>
        private void InitImageLists()
        {
            try
            {
                string devPath =
                    System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath)
                        , IDManager.Common.Constants.Path.DeviceIcon);

                System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(devPath);
                System.IO.FileInfo[] files = folder.GetFiles("*", System.IO.SearchOption.AllDirectories);
                foreach (System.IO.FileInfo file in files)
                {
                    Bitmap img = new Bitmap(file.FullName);
                    devImgList.Images.Add("VS200", ImageTool.ReplaceTransparency(img, Color.White));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the fixed column layout that all other code addresses by index: 0 is the hidden
        /// serial key, 1 the connection icon, 2 the device-type image, and 3 the wrapped name text.
        /// The "\r" in the last header splits it into two lines.
        /// </summary>
        private void Init()
        {
            uiDataGridView1.RowHeadersVisible = false;
            uiDataGridView1.AddColumn("ID", "RowIndex",100
                , DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.Columns[0].Visible = false;
            uiDataGridView1.AddImageColumn(" ", "Connected",60
                , DataGridViewContentAlignment.MiddleCenter, true);
            uiDataGridView1.AddImageColumn(" ", "DeviceType",100
                , DataGridViewContentAlignment.MiddleCenter, true);
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
                uiDataGridView1.AddColumn("Device Name\rMode(IP address)", "DeviceName",60
                    , DataGridViewContentAlignment.TopLeft, true);
            else
                uiDataGridView1.AddColumn("设备名称\r型号(IP地址)", "DeviceName",60
                    , DataGridViewContentAlignment.TopLeft, true);

            uiDataGridView1.ReadOnly = true;//设置列表只读
            // The two image columns are kept narrow at 22 pixels, and column 3 fills the remaining
            // width so the wrapped text gets the space.
            uiDataGridView1.Columns[1].Width = 22;
            uiDataGridView1.Columns[2].Width = 22;
            uiDataGridView1.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            uiDataGridView1.Columns[3].DefaultCellStyle.WrapMode =DataGridViewTriState.True;
            uiDataGridView1.Columns[3].DefaultCellStyle.Alignment 
                = DataGridViewContentAlignment.MiddleLeft;
            uiDataGridView1.Enabled = true;
            uiDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            uiDataGridView1.AllowUserToAddRows = false;
            // 45-pixel rows leave room for the two lines of wrapped text in column 3.
            uiDataGridView1.RowHeight = 45;
            ((DataGridViewImageColumn)uiDataGridView1.Columns[1]).ImageLayout = DataGridViewImageCellLayout.Zoom;
            ((DataGridViewImageColumn)uiDataGridView1.Columns[2]).ImageLayout = DataGridViewImageCellLayout.Zoom;
            uiDataGridView1.AllowUserToResizeColumns = false;
            uiDataGridView1.AllowUserToResizeRows = false;
            uiDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            uiDataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            // Font size in points shared by the three grid styles below; SetLanControl may replace
            // these fonts afterwards.
            int idx = 9;

            uiDataGridView1.RowsDefaultCellStyle.Font =
            new Font("宋体", idx, FontStyle.Regular);
            uiDataGridView1.RowHeadersDefaultCellStyle.Font =
            new Font("宋体", idx, FontStyle.Regular);
            uiDataGridView1.ColumnHeadersDefaultCellStyle.Font =
            new Font("宋体", idx, FontStyle.Regular);
        }

        /// <summary>
        /// Forwards to the matching toolbar button's PerformClick so the same handler runs as for a
        /// mouse click; values without a branch are ignored.
        /// </summary>
        public void PerformClick(ClickBtn_E btn)
        {
            if(btn== ClickBtn_E.Register)
            {
                toolBtnRegister.PerformClick();
            }
            else if(btn == ClickBtn_E.DeleteDevice)
            {
                toolBtnDelete.PerformClick();
            }
            else if(btn == ClickBtn_E.SwitchCfg)
            {
                toolBtnSwitchConfig.PerformClick();
            }
            else if(btn == ClickBtn_E.TempIP)
            {
                toolBtnTempIP.PerformClick();
            }
        }

        /// <summary>
        /// RowIndex is -1 for the header row, which is ignored. Every click on a data row selects
        /// it and calls ConnectSelectedDevice, so clicking a connected row only raises
        /// OnSelectDevice again.
        /// </summary>
        private void UiDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                uiDataGridView1.SelectedIndex = e.RowIndex;
                ConnectSelectedDevice();
            }
        }

        /// <summary>
        /// Returns early on a null or empty serial. It updates the icon in every row whose hidden
        /// column matches, then the toolbar button and the record's Connected flag.
        /// </summary>
        public void SetDeivceStatus(string sn, bool bConnected)
        {
            if (sn==null||sn.Length == 0) return;

            for (int i = 0; i < uiDataGridView1.RowCount; i++)
            {
                // Cell 0 holds the serial number written by AddDevice or SetDeviceList; a null
                // value there would throw on ToString.
                if (uiDataGridView1.Rows[i].Cells[0].Value.ToString() == sn)
                {
                    uiDataGridView1.Rows[i].Cells[1].Value = (bConnected ? Properties.Resources.connected : Properties.Resources.disconnected);
                }
            }
            
            // The toolbar image shows the action now available, so a connected device gets the
            // disconnected icon. It reflects the last call, not necessarily the selected row.
            toolBtnConnect.Image = bConnected ? Properties.Resources.disconnected_40px : Properties.Resources.connected_40px;
            var record = mRecords.Find(x => x.SerialNum == sn);
            if (record != null) record.Connected = bConnected;
        }

        /// <summary>
        /// Does the same work as SetDeivceStatus without the empty-serial guard;
        /// Instance_Disconnect calls it.
        /// </summary>
        public void SetUSBStatus(string sn, bool bConnected)
        {
            for (int i = 0; i < uiDataGridView1.RowCount; i++)
            {
                if (uiDataGridView1.Rows[i].Cells[0].Value.ToString() == sn)
                {
                    uiDataGridView1.Rows[i].Cells[1].Value = (bConnected ? Properties.Resources.connected : Properties.Resources.disconnected);
                }
            }

            toolBtnConnect.Image = bConnected ? Properties.Resources.disconnected_40px : Properties.Resources.connected_40px;
            var record = mRecords.Find(x => x.SerialNum == sn);
            if (record != null) record.Connected = bConnected;
        }

        public void SetDeivceName(string sn, string devName)
        {
            // Called from the receive thread when a configuration comes in; the grid is updated
            // on the UI thread.
            if (InvokeRequired)
            {
                this.InvokeIfRequired(c => c.SetDeivceName(sn, devName));
                return;
            }
            var record = mRecords.Find(x => x.SerialNum == sn);
            if (record != null)
            {
                // The record is changed even when no grid row carries the serial; only the
                // displayed text depends on the row lookup.
                record.DeviceName = devName;

                var idx = GetDeviceRowIndex(sn);
                if (idx != -1)
                {
                    // This static flag is set immediately before ToString so the text is built
                    // with the flag in that state; AddDevice sets it false before its own
                    // ToString.
                    DeviceRecord.isSetname = true;
                    uiDataGridView1.Rows[idx].Cells[3].Value = record.ToString();
                }
            }
        }

        /// <summary>
        /// Ignores null input and any record whose serial number is already listed. A new row's
        /// index is taken as mRecords.Count - 1, which relies on rows and records having equal
        /// counts. For example, with two records and two rows, the new record and row both land at
        /// index 2.
        /// </summary>
        public void AddDevice(DeviceRecord rec)
        {
            if (rec == null) return;
            var idx = mRecords.FindIndex(x => x.SerialNum == rec.SerialNum);

            lock (_lockObj)
            {
                if (idx == -1)
                {
                    mRecords.Add(rec);

                    uiDataGridView1.Rows.Add();
                    idx = mRecords.Count - 1;
                    uiDataGridView1.Rows[idx].Cells[0].Value = rec.SerialNum;
                    uiDataGridView1.Rows[idx].Cells[1].Value = rec.Connected ? Properties.Resources.connected : Properties.Resources.disconnected;
                    uiDataGridView1.Rows[idx].Cells[2].Value = Properties.Resources.vs600;
                    DeviceRecord.isSetname = false;
                    uiDataGridView1.Rows[idx].Cells[3].Value = rec.ToString();

                }
            }
        }

        /// <summary>
        /// First disconnects whatever row is currently selected, which may not be the serial being
        /// removed. It then removes the record and the vers entry at the same index to keep the two
        /// lists aligned, and finally finds the grid row by serial.
        /// </summary>
        public void RemoveDevice(string sn)
        {
            if (sn == null) return;

            DisconnectSelectedDevice();
            var idx = mRecords.FindIndex(x => x.SerialNum == sn);
            if (idx != -1)
            {
                mRecords.RemoveAt(idx);
                // The vers entry is removed only when it exists at that index; a USB registration
                // leaves vers unchanged.
                if (vers != null && idx < vers.Count) vers.RemoveAt(idx);
                var rowidx = GetDeviceRowIndex(sn);
                lock (_lockObj)
                {
                    if (rowidx != -1)
                    {
                        uiDataGridView1.Rows.RemoveAt(rowidx);
                        uiDataGridView1.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Disconnects every record, then under the lock empties the record list, the grid and the
        /// device manager before notifying listeners. Because mRecords may be the list object
        /// passed to SetDeviceList, the caller's list is emptied too.
        /// </summary>
        public void Clear()
        {
            foreach (var rec in mRecords)
            {
                CoreUIManager.Instance.Disconnect(rec.SerialNum);
            }
            lock (_lockObj)
            {
                mRecords.Clear();
                uiDataGridView1.Rows.Clear();
                CoreUIManager.Instance.DeviceManager.RemoveAll();

                OnDeviceListClear?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rebuilds the grid from the given records and adopts that list as mRecords. An Unknown
        /// connection type falls through the default label into the Ethernet branch, which shows
        /// the connect and IP buttons; USB hides them. Any exception is shown in a message box,
        /// which can leave a partly filled grid.
        /// </summary>
        public void SetDeviceList(List<DeviceRecord> records)
        {
            try
            {
                uiDataGridView1.ClearRows();
                switch (connType)
                {
                    case ConnType_E.Ethernet:
                    default:
                        toolBtnConnect.Visible = true;
                        toolBtnTempIP.Visible = true;
                        toolStripSeparator1.Visible = true;
                        toolStripSeparator2.Visible = true;
                        // Rows are appended in order, so row i is records[i]; this is the
                        // alignment every index lookup into mRecords relies on.
                        var i = 0;
                        foreach (var deviceRecord in records)
                        {
                            lock (_lockObj)
                            {
                                uiDataGridView1.Rows.Add();
                                uiDataGridView1.Rows[i].Cells[0].Value = deviceRecord.SerialNum;
                                uiDataGridView1.Rows[i].Cells[1].Value = (deviceRecord.Connected ? Properties.Resources.connected : Properties.Resources.disconnected);
                                uiDataGridView1.Rows[i].Cells[2].Value = Properties.Resources.vs600;
                                uiDataGridView1.Rows[i].Cells[3].Value = deviceRecord.ToString();
                                Logger.Debug("deviceRecord.SerialNum: " + deviceRecord.SerialNum);
                                i++;
                            }
                        }
                        mRecords = records;
                        break;
                    case ConnType_E.USB:
                        toolBtnConnect.Visible = false;
                        toolBtnTempIP.Visible = false;
                        toolStripSeparator1.Visible = false;
                        toolStripSeparator2.Visible = false;

                        foreach (DeviceRecord deviceRecord in records)
                        {
                            lock (_lockObj)
                            {
                                // Rows.Add returns the new row's index, which is used directly
                                // here instead of a separate counter.
                                int row = uiDataGridView1.Rows.Add();
                                uiDataGridView1.Rows[row].Cells[0].Value = deviceRecord.SerialNum;
                                uiDataGridView1.Rows[row].Cells[1].Value = (deviceRecord.Connected ? Properties.Resources.connected : Properties.Resources.disconnected);
                                uiDataGridView1.Rows[row].Cells[2].Value = Properties.Resources.vs600;
                                uiDataGridView1.Rows[row].Cells[3].Value = deviceRecord.ToString();
                            }
                        }
                        break;
                }

                // Done after the switch so both branches end with mRecords being the same list
                // object the caller passed.
                mRecords = records;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return;
        }

        /// <summary>
        /// Linear scan of the hidden serial column that returns the first matching row, or -1 when
        /// none match.
        /// </summary>
        private int GetDeviceRowIndex(string sn)
        {
            for (int i = 0; i < uiDataGridView1.RowCount; i++)
            {
                if (uiDataGridView1.Rows[i].Cells[0].Value.ToString() == sn)
                {
                    return i;
                }
            }

            return -1;
        }
        /// <summary>
        /// Row last chosen by a right-click or by RemoveSelectedDevice; -1 before either happens.
        /// </summary>
        private int mCurIndex = -1;
        private DataTable dtData = new DataTable();

        /// <summary>
        /// Handles only right clicks on data rows. It selects the row and makes it current so the
        /// toolbar handlers, which read SelectedIndex, act on it, then shows the menu. Ethernet
        /// shows every item and enables only the connect or the disconnect item that fits the
        /// record's state; USB hides the network-only items.
        /// </summary>
        private void uiDataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
           
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                switch (connType) {
                    case ConnType_E.Ethernet:
                        mCurIndex = e.RowIndex;
                        uiDataGridView1.SelectedIndex = e.RowIndex;
                        uiDataGridView1.Rows[e.RowIndex].Selected = true;
                        uiDataGridView1.CurrentCell = uiDataGridView1.Rows[e.RowIndex].Cells[1];
                        rightClickMenu.Show(Cursor.Position);

                        rightClickMenu.Items["connectToolStripMenuItem"].Visible = true;
                        rightClickMenu.Items["disconnectToolStripMenuItem"].Visible = true;
                        rightClickMenu.Items["modifyToolStripMenuItem"].Visible = true;

                        // mRecords is indexed by grid row, which holds because rows and records
                        // are kept in the same order.
                        rightClickMenu.Items["connectToolStripMenuItem"].Enabled = !mRecords[mCurIndex].Connected;
                        rightClickMenu.Items["disconnectToolStripMenuItem"].Enabled = mRecords[mCurIndex].Connected;
                        break;
                    case ConnType_E.USB:
                        mCurIndex = e.RowIndex;
                        uiDataGridView1.SelectedIndex = e.RowIndex;
                        uiDataGridView1.Rows[e.RowIndex].Selected = true;
                        uiDataGridView1.CurrentCell = uiDataGridView1.Rows[e.RowIndex].Cells[1];
                        rightClickMenu.Show(Cursor.Position);

                        rightClickMenu.Items["connectToolStripMenuItem"].Visible = false;
                        rightClickMenu.Items["disconnectToolStripMenuItem"].Visible = false;
                        rightClickMenu.Items["modifyToolStripMenuItem"].Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Each menu item reuses a toolbar handler. Connect and disconnect both click
        /// toolBtnConnect, which toggles on the record's current state; since the menu enables only
        /// the item that fits that state, the toggle carries out the chosen action.
        /// </summary>
        private void RightClickMenu_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == registerToolStripMenuItem)
            {
                toolBtnRegister.PerformClick();
            }
            else if (e.ClickedItem == deleteDeviceMenuItem)
            {
                toolBtnDelete.PerformClick();
            }
            else if (e.ClickedItem == connectToolStripMenuItem)
            {
                toolBtnConnect.PerformClick();
            }
            else if (e.ClickedItem == disconnectToolStripMenuItem)
            {
                toolBtnConnect.PerformClick();
            }
            else if (e.ClickedItem == modifyToolStripMenuItem)
            {
                toolBtnTempIP.PerformClick();
            }
        }

        /// <summary>
        /// For a connected USB device, it first offers to send changed settings. After that it
        /// always clears the list, shows the interface dialog, and rebuilds records for the chosen
        /// Ethernet or USB devices. If the dialog returns no devices, the list stays empty.
        /// </summary>
        private void toolBtnRegister_Click(object sender, EventArgs e)
        {
            if (connType == ConnType_E.USB)
            {
                //写入设置
                int currow = uiDataGridView1.SelectedIndex;
                if (currow >= 0 && mRecords.Count > 0)
                {
                    var record = mRecords[currow];
                    if (record.Connected)
                    {
                        // These are static collections of parameters changed in two reading views;
                        // each entry becomes the key followed directly by its value.
                        List<KeyValuePair<string, string>> list_up = Reading.VS300.UCReading._ChangedParam.ToList();
                        List<KeyValuePair<string, string>> list_down = Reading.DPM.UCReading._ChangedParam.ToList();

                        if (list_up.Count > 0 || list_down.Count > 0)
                        {
                            string[] strST;
                            // When both lists have entries, only the first list is sent; the
                            // second is used only when the first is empty.
                            if(list_up.Count > 0) {
                                strST = new string[list_up.Count];
                                for (int i = 0; i < list_up.Count; i++) {

                                    strST[i] = list_up[i].Key + list_up[i].Value;
                                }
                            }else {
                                strST = new string[list_down.Count];
                                for(int i = 0; i < list_down.Count; i++)
                                {

                                    strST[i] = list_down[i].Key + list_down[i].Value;
                                }
                            }
                            FrmUsbSend fs = null;
                            // Splits the settings into strings of seven entries each before the
                            // send dialog shows them.
                            string[] str_groups = CreateStringArray(strST);

                            fs = new FrmUsbSend(str_groups, usbType);
                            // The send command is written only if the dialog returns OK, as UTF-8
                            // bytes over COM or over HID depending on usbType.
                            if (fs.ShowDialog() == DialogResult.OK)
                            {
                                switch (usbType)
                                {
                                    case USBType_E.Com:
                                        CoreUIManager.Instance.WriteComData(Encoding.UTF8.GetBytes("SendCfg"));
                                        break;
                                    case USBType_E.Keyboard:
                                        CoreUIManager.Instance.WriteHidData(Encoding.UTF8.GetBytes("SendCfg"));
                                        break;
                                }

                            }
                        }
                    }
                }
            }

            // Clear disconnects and drops every current device before the selection dialog opens,
            // so cancelling the dialog leaves the list empty.
            Clear();
            FrmInterfaceSel Sel = new FrmInterfaceSel();
            Sel.ShowDialog();

            connType = Sel.DeviceConnectType;
            usbType = Sel.UsbType;
            usbName = Sel.UsbName;
            // The connection type and USB fields are stored before this check, so they change even
            // when nothing was selected.
            if (Sel.SelectedDevices == null || Sel.SelectedDevices.Count <= 0)
            {
                return;
            }

            switch (Sel.DeviceConnectType)
            {
                case ConnType_E.Ethernet:
                    List<DeviceRecord> recs = new List<DeviceRecord>();
                    vers = new List<string>();
                    foreach (string ip in Sel.SelectedDevices)
                    {
                        // Devices without a current configuration are skipped and get no entry in
                        // recs or vers.
                        DeviceConfig cfg = CoreUIManager.Instance.DeviceManager.CurrentConfig(ip);
                        if (cfg == null)
                        {
                            continue;
                        }
                        DeviceInfo di = cfg.GetDeviceRecord();
                        SensorInfo si = cfg.GetRecord();
                        // A DeviceInfo record is preferred; a SensorInfo record is used only when
                        // the first is null. vers gets "" or the boot version so its index stays
                        // in step with recs.
                        if (di != null)
                        {
                            DeviceRecord rec = new DeviceRecord();
                            rec.CopyFrom(di);
                            ver = null;
                            rec.ConnectType = Sel.DeviceConnectType;
                            recs.Add(rec);
                            vers.Add("");
                        }
                        else if (si != null)
                        {
                            DeviceRecord rec = new DeviceRecord();
                            rec.CopyFrom(si);
                            ver = rec.BootVer;
                            rec.ConnectType = Sel.DeviceConnectType;
                            recs.Add(rec);
                            vers.Add(rec.BootVer);
                        }
                    }
                    SetDeviceList(recs);
                    break;
                case ConnType_E.USB:
                    List<DeviceRecord> recs_usb = new List<DeviceRecord>();
                    usbSerial = Sel.UsbSerial;
                    switch (Sel.UsbType)
                    {
                        case USBType_E.Keyboard:
                            foreach (string dev in Sel.SelectedDevices)
                            {
                                DeviceRecord rec = new DeviceRecord();
                                rec.ConnectType = ConnType_E.USB;
                                // Every Keyboard record gets the same HID serial and device path
                                // from the dialog, whichever entry it was created for.
                                rec.SerialNum = Sel.HIDDevices.serial;
                                rec.UsbType = USBType_E.Keyboard;
                                rec.Connected = false;
                                rec.DevPath = Sel.HIDDevices.devicePath;
                                rec.usbName = Sel.UsbName;
                                rec.usbSerial = Sel.UsbSerial;
                                
                                recs_usb.Add(rec);
                                
                            }
                            break;
                        case USBType_E.Com:
                            foreach (string dev in Sel.SelectedDevices)
                            {
                                DeviceRecord rec = new DeviceRecord();
                                rec.ConnectType = ConnType_E.USB;
                                // Each Com record uses its own selected entry as its serial
                                // number.
                                rec.SerialNum = dev;
                                rec.UsbType = USBType_E.Com;
                                rec.Connected = false;
                                
                                rec.usbName = Sel.UsbName;
                                rec.usbSerial = Sel.UsbSerial;

                                recs_usb.Add(rec);
                                
                            }
                            break;
                    }
                    SetDeviceList(recs_usb);
                    break;
            }
        }
        //数组拆分
        public static string[] CreateStringArray(string[] inputStrings, int groupSize = 7)
        {
            if (inputStrings == null || inputStrings.Length == 0)
            {
                return null;
            }

            int numberOfElements = inputStrings.Length;
            int numberOfGroups = (int)Math.Ceiling((double)numberOfElements / groupSize);
            string[] result = new string[numberOfGroups];

            for (int i = 0; i < numberOfGroups; i++)
            {
                List<string> groupStrings = new List<string>();
                int startIndex = i * groupSize;
                int endIndex = Math.Min(startIndex + groupSize, numberOfElements);

                for (int j = startIndex; j < endIndex; j++)
                {
                    // Only the last item of each group, including a shorter final group, gets the
                    // trailing period.
                    if (j == endIndex - 1)
                    {
                        groupStrings.Add(inputStrings[j] + ".");
                    }
                    else
                    {
                        groupStrings.Add(inputStrings[j]);
                    }
                    
                }

                result[i] = string.Join(";", groupStrings);
            }

            return result;
        }

        /// <summary>
        /// Asks for confirmation, then removes the selected row by the serial in its hidden column
        /// and raises OnDeviceRemove. Afterwards it selects the first remaining row, if there is
        /// one.
        /// </summary>
        private void RemoveSelectedDevice()
        {
            int currow = uiDataGridView1.SelectedIndex;
            
            if(currow < 0)
            {
                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                {
                    MessageBox.Show("Please select the device you want to remove");
                }
                else
                {
                    MessageBox.Show("请选择要删除的设备");
                }
                return;
            }
            DialogResult dr; 
            mCurIndex = uiDataGridView1.SelectedIndex;
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                dr =
                MessageBox.Show($"Do you want to delete the selected reader from the list？", "Tips"
                    , MessageBoxButtons.OKCancel
                    , MessageBoxIcon.Question);
            }
            else
            {
                dr=
                MessageBox.Show($"确定要删除所选吗？", "提示"
                    , MessageBoxButtons.OKCancel
                    , MessageBoxIcon.Question);
            }
            // The bounds check protects the row read below in case the grid changed while the
            // dialog was open.
            if (dr == DialogResult.OK
                && mCurIndex >= 0 && mCurIndex < uiDataGridView1.RowCount)
            {
                string sn = uiDataGridView1.Rows[mCurIndex].Cells[0].Value.ToString();
                RemoveDevice(sn);
                OnDeviceRemove?.Invoke(this, new DeviceInfoEventArgs(sn));
                //更改选中状态
                if (uiDataGridView1.Rows.Count > 0)
                {
                    uiDataGridView1.Rows[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Requires a selected row. For Ethernet it refuses to connect, and opens the IP dialog
        /// instead, when the device's address is already held by this machine or falls outside the
        /// configured adapter's subnet. If the device is not yet connected it calls the Connect
        /// overload for the connection type and updates the icon on success. OnSelectDevice is
        /// raised in both the Ethernet and USB cases, even when the connection fails.
        /// </summary>
        private void ConnectSelectedDevice()
        {
            int currow = uiDataGridView1.SelectedIndex;
            if (currow < 0)
            {
                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                {
                    MessageBox.Show("Select a reader to connect.");
                }
                else
                {
                    MessageBox.Show("请选择设备");
                }
                return;
            }

            var rec = mRecords[currow];

            if (connType == ConnType_E.Ethernet)
            {
                // IPAddress.Parse throws on a malformed address or mask string, and nothing here
                // catches it.
                if (IsIpConflict(IPAddress.Parse(rec.IPAddress)))
                {
                    MessageBox.Show("IP冲突");
                    toolBtnTempIP.PerformClick();
                    Logger.Error("IP冲突");
                    return;
                }
                if (!IsInSameSubnet(IPAddress.Parse(rec.IPAddress), IPAddress.Parse(rec.NetMask)))
                {
                    MessageBox.Show("不在同一网段，请修改");
                    toolBtnTempIP.PerformClick();
                    Logger.Error("不在同一网段，请修改");
                    return;
                }
            }

            // Cleared before connecting so a later drop of this connection is reported to the
            // user.
            _intend2disconnect = false;

            switch (connType)
            {
                case ConnType_E.Ethernet:
                    if (!rec.Connected)
                    {
                        // vers[currow] depends on vers having been filled in the same order as
                        // mRecords during Ethernet registration.
                        bool isConnect = CoreUIManager.Instance.Connect(rec.ConnectType, rec.SerialNum, vers[currow]);

                        if (isConnect)
                        {
                            SetDeivceStatus(rec.SerialNum, true);
                        }
                    }

                    OnSelectDevice?.Invoke(this, new DeviceInfoEventArgs(rec.SerialNum));
                    break;
                case ConnType_E.USB:
                    if (!rec.Connected)
                    {
                        bool isConnect = CoreUIManager.Instance.Connect(rec.ConnectType, rec.SerialNum, rec.DevPath, rec.UsbType);

                        if (isConnect)
                        {
                            SetDeivceStatus(rec.SerialNum, true);
                        }
                    }

                    OnSelectDevice?.Invoke(this, new DeviceInfoEventArgs(rec.SerialNum));
                    break;
            }
        }

        /// <summary>
        /// Sets _intend2disconnect before calling Disconnect, so the resulting disconnect event
        /// does not show the "device disconnected" message. Exceptions are logged instead of shown.
        /// </summary>
        private void DisconnectSelectedDevice()
        {
            int currow = uiDataGridView1.SelectedIndex;
            if (currow < 0)
            {
                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                {
                    MessageBox.Show("Select a reader to connect.");
                }
                else
                {
                    MessageBox.Show("请选择设备");
                }
                return;
            }

            _intend2disconnect = true;

            try
            {
                if (mRecords.Count == 0) {
                    return;
                }
                var rec = mRecords[currow];
                var sn = rec.SerialNum;
                CoreUIManager.Instance.Disconnect(sn);
                SetDeivceStatus(sn, false);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void toolBtnDelete_Click(object sender, EventArgs e)
        {
            RemoveSelectedDevice();
        }

        private void toolBtnSwitchConfig_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the selected device: it disconnects if the record says connected, and connects
        /// otherwise.
        /// </summary>
        private void toolBtnConnect_Click(object sender, EventArgs e)
        {
            int currow = uiDataGridView1.SelectedIndex;
            if (currow < 0)
            {
                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                {
                    MessageBox.Show("Select a reader to connect.");
                }
                else
                {
                    MessageBox.Show("请选择设备");
                }
                return;
            }

            var rec = mRecords[currow];
            if (rec.Connected)
            {
                DisconnectSelectedDevice();
            }
            else
            {
                ConnectSelectedDevice();
            }
        }

        /// <summary>
        /// Opens the DHCP/IP dialog for the selected record. It does nothing when vers is null,
        /// which is the case until an Ethernet registration has run.
        /// </summary>
        private void toolBtnTempIP_Click(object sender, EventArgs e)
        {
            int currow = uiDataGridView1.SelectedIndex;
            if (currow < 0)
            {
                if (IDManager.Common.AppConfig.Instance.Lan == "en")
                {
                    MessageBox.Show("Select a reader to connect.");
                }
                else
                {
                    MessageBox.Show("请选择设备");
                }
                return;
            }
            if(vers == null)
            {
                return;
            }
            FrmDHCP frmDHCP = new FrmDHCP(mRecords[currow]);
            frmDHCP.ShowDialog();
        }

        public override void OnLoadSucc()
        {
        }

        /// <summary>
        /// Returns true when any local IPv4 unicast address has the same text form as the given
        /// address, meaning the device would use an address this machine already holds. The
        /// comparison is done on the ToString forms.
        /// </summary>
        static bool IsIpConflict(IPAddress myIp)
        {
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in adapters)
            {
                IPInterfaceProperties properties = adapter.GetIPProperties();
                foreach (UnicastIPAddressInformation unicastIPAddressInformation in properties.UnicastAddresses)
                {
                    if (unicastIPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork
                        && unicastIPAddressInformation.Address != myIp)
                    {
                        if (unicastIPAddressInformation.Address.ToString() == myIp.ToString())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        static bool IsInSameSubnet(IPAddress myIp, IPAddress subnetMask)
        {
            IPAddress networkAddress = GetNetworkAddress(myIp, subnetMask);
            IPAddress serverNetworkAddress = GetNetworkAddress(IPAddress.Parse(IDManager.Common.AppConfig.Instance.NwkAdaptorIP), IPAddress.Parse(IDManager.Common.AppConfig.Instance.NwkAdaptorSubnet));
            if (serverNetworkAddress.Equals(networkAddress))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ANDs the address and mask byte by byte. The loop follows the address length, so an IPv6
        /// address paired with a 4-byte mask would index past the end of the mask array.
        /// </summary>
        static IPAddress GetNetworkAddress(IPAddress ip, IPAddress subnetMask)
        {
            byte[] ipBytes = ip.GetAddressBytes();
            byte[] maskBytes = subnetMask.GetAddressBytes();
            byte[] networkBytes = new byte[ipBytes.Length];
            for (int i = 0; i < ipBytes.Length; i++)
            {
                networkBytes[i] = (byte)(ipBytes[i] & maskBytes[i]);
            }
            return new IPAddress(networkBytes);
        }
    }
}
