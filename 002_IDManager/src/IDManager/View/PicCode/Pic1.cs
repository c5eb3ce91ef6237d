/*
 * A form for sending .bmp images from a chosen folder to the reader through CoreUIManager, either
 * one at a time or as a whole folder, and showing each image in the live viewer. Decoded codes
 * come back through the reader's ReceiveCodes event, whose handler moves to the UI thread and uses
 * the static _IsFolder flag to pick where results go: the last history row and viewer polygons, or
 * Result.txt. For a folder, a worker thread writes a file-name line, sends the image, then blocks
 * on _imgRevResponse until the handler has appended that image's codes and set the event, so each
 * name is followed by its own results. _lockObj serializes the two threads' writes to the result
 * file, and ROIs drawn in the viewer are mirrored into rois for the ROI send button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Google.Protobuf;
using IDManager.DAL;
using static IDManager.DAL.ReaderEvents;
using IDManager.Midware.UImageViewer;
using IDManager.Midware.UImageViewer.ROI;
using IDManager.View.Terminal;
using iVision.UI;
using Ixtelin.Reader;
using ZTools;
using Point = System.Drawing.Point;

namespace IDManager.View.PicCode
{
    public partial class Pic1 : Form
    {
        /// <summary>
        /// Source of the ReceiveCodes events, and its DeviceSN names the folder that holds
        /// Result.txt.
        /// </summary>
        private DAL.Reader _reader;
        /// <summary>
        /// Full path of the last image opened by double-click; stays null until then, which the ROI
        /// send button checks.
        /// </summary>
        private string FileName;
        /// <summary>
        /// Result file path, set by the folder send and read by the event handler; being static, it
        /// is shared by every instance of the form.
        /// </summary>
        private static string path;
        /// <summary>
        /// Total file count for the progress bar; with 12 files, after the 3rd send the percentage
        /// is 3*100/12 = 25.
        /// </summary>
        private int _Count;
        private int _Index;
        private object _lockObj = new object();
        /// <summary>
        /// Incremented once per result handled by the file-writing branch and included in the
        /// ReceiveCodes debug log.
        /// </summary>
        public int i = 1;
        private FrmProgress frmProgress = null;
        /// <summary>
        /// Rebuilt from the viewer on each ROIChanged, in sensor coordinates, and passed as-is to
        /// the ROI send.
        /// </summary>
        private List<Rect> rois = new List<Rect>();

        public Pic1(DAL.Reader reader)
        {
            InitializeComponent();
            ControlEx.DoubleBuffered(zDataGridView1, true);
            zDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // btnSend reads the cell by the "Name" column key, while other handlers read it by
            // index 1.
            zDataGridView1.Columns.Add("ID", "id");
            zDataGridView1.Columns.Add("Name", "名称");
            zDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            zDataGridView1.Columns[0].Resizable = DataGridViewTriState.True;
            zDataGridView1.Columns[1].Resizable = DataGridViewTriState.True;
            this.Load += (sender, arg) => { CenterToParent(); };
            _reader = reader;
            _datagridCmdHistory.RowHeadersVisible = false;
            // The event handler fills indexes 2 to 4 of the last row, and SendCommand fills the
            // first three.
            _datagridCmdHistory.AddColumn("时间", "SendTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            _datagridCmdHistory.AddColumn("图片", "CmdSent", 100, DataGridViewContentAlignment.MiddleCenter, true);
            _datagridCmdHistory.AddColumn("解码结果", "Response", 100, DataGridViewContentAlignment.MiddleCenter, true);
            _datagridCmdHistory.AddColumn("解码总数", "Count", 100, DataGridViewContentAlignment.MiddleCenter, true);
            _datagridCmdHistory.AddColumn("解码时间", "Time", 100, DataGridViewContentAlignment.MiddleCenter, true);
            _datagridCmdHistory.ReadOnly = true;
            _datagridCmdHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            _datagridCmdHistory.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;         
            _datagridCmdHistory.Columns[0].Width = 80;    
            _datagridCmdHistory.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            _datagridCmdHistory.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            _datagridCmdHistory.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _datagridCmdHistory.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            _datagridCmdHistory.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            _datagridCmdHistory.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _datagridCmdHistory.Enabled = true;
            _datagridCmdHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _datagridCmdHistory.AllowUserToAddRows = false;
            _datagridCmdHistory.AllowUserToResizeColumns = true;
            _datagridCmdHistory.AllowUserToResizeRows = true;

            _datagridCmdHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            _datagridCmdHistory.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            int font = 9;
            _datagridCmdHistory.RowsDefaultCellStyle.Font = new System.Drawing.Font("宋体", font, FontStyle.Regular);
            _datagridCmdHistory.RowHeadersDefaultCellStyle.Font = new System.Drawing.Font("宋体", font, FontStyle.Regular);
            _datagridCmdHistory.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("宋体", font, FontStyle.Regular);

            // May run off the UI thread, so it returns early while the form has no window handle,
            // because BeginInvoke needs one.
            reader.Events.ReceiveCodes += (sender, args) =>
            {

                ZTools.Logger.Debug("ReceiveCodes" + i, 112, ".ctor");
                if (!this.IsHandleCreated)
                    return;
                if (_datagridCmdHistory.Rows.Count < 0)
                    return;
                // All grid, viewer and file work is queued to the UI thread that owns the history
                // grid.
                _datagridCmdHistory.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        var strs = new List<string>();
                        int allTime = 0;
                        var lstPoints = new List<Point[]>();
                        foreach (var code in args.Codes.Codes)
                        {
                            // Decode times are summed over all codes; for example, two codes
                            // taking 12 and 30 give 42 in the Time column.
                            allTime += code.DecodeTime.Value;
                            strs.Add(code.Code.ToStringUtf8());
                            // Each code's corner points are copied into System.Drawing points. The
                            // loop variable i here hides the field i.
                            Point[] p = new Point[code.CodePosition.Points.Count];
                            for (int i = 0; i < p.Length; i++)
                            {
                                p[i] = new Point(code.CodePosition.Points[i].X, code.CodePosition.Points[i].Y);
                            }
                            lstPoints.Add(p);
                        }
                        // In single-image mode the last history row is the one SendCommand added
                        // for the image just sent. Folder mode, or an empty grid, falls through to
                        // writing the result file.
                        if (!_IsFolder && _datagridCmdHistory.Rows.Count > 0)
                        {
                            _datagridCmdHistory.Rows[_datagridCmdHistory.Rows.Count - 1].Cells[2].Value = string.Join(",", strs.ToArray());
                            _datagridCmdHistory.Rows[_datagridCmdHistory.Rows.Count - 1].Cells[3].Value = strs.Count;
                            _datagridCmdHistory.Rows[_datagridCmdHistory.Rows.Count - 1].Cells[4].Value = allTime;
                            // The viewer is given the raw code message and draws outlines from it.
                            SynchronizeInvoke.InvokeIfRequired(ucLiveViewer1, c => c.SetPolygon(args.Codes));
                        }
                        else
                        {
                            ZTools.Logger.Debug("解码结果：", 142, ".ctor");
                            i++;
                            // Holding the lock keeps the worker's file-name line from landing
                            // between these result lines.
                            lock (_lockObj)
                            {
                                File.AppendAllText(path,
                                    "解码结果：\r\n" + string.Join(",\r\n", strs.ToArray()) + "\r\n");
                                foreach (var p in lstPoints)
                                {
                                    // Each code's points are written as "[x,y]," entries on one
                                    // line, ending with a newline.
                                    File.AppendAllText(path, "坐标：" + Environment.NewLine, Encoding.UTF8);
                                    foreach (var k in p)
                                    {
                                        string m = "[" + string.Format("{0},{1}", k.X, k.Y) + "]";

                                        File.AppendAllText(path, m + ",", Encoding.UTF8);
                                    }

                                    File.AppendAllText(path, Environment.NewLine, Encoding.UTF8);
                                }
                                // Setting the event releases the worker blocked in WaitOne. It
                                // happens inside the lock after every write, so the next file name
                                // always comes after this result.
                                _imgRevResponse.Set();
                            }
                        }  
                        // The worker checks this flag before sending its next image.
                        _isFinish = true;
                    }));
            }; 
            ucLiveViewer1.ROIChanged += ucLiveViewer1_OnROIChange;
        }
        /// <summary>
        /// Replaces the whole list each time, converting every viewer ROI into a reader Rect given
        /// by its top-left corner, width and height.
        /// </summary>
        private void ucLiveViewer1_OnROIChange(object sender, EventArgs e)
        {
            rois.Clear();
            ucLiveViewer1.GetSensorROIs().ForEach(r =>
            {
                rois.Add(new Rect()
                {
                    TopLeft = new Ixtelin.Reader.Point()
                    {
                        X = r.Rect.X,
                        Y = r.Rect.Y
                    },
                    Width = r.Rect.Width,
                    Height = r.Rect.Height,
                });
                Logger.Debug(string.Format("ROI [Id:{4}]:({0},{1}) w:{2} h:{3}", r.Rect.X, r.Rect.Y, r.Rect.Width, r.Rect.Height, r.Id));
            });
        }

        //手动
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (zDataGridView1.CurrentRow == null)
                return;
            // Routes the coming result into the history grid rather than the file.
            _IsFolder = false;
            string name = zDataGridView1.CurrentRow.Cells["Name"].Value.ToString();
            // The path joins the folder text box and the file name with a backslash.
            string fullPath = txtFilePath.Text + "\\" + name;
            if (!File.Exists(fullPath))
            {
                MessageBox.Show("图片不存在");
                return;
            }
            
            // The bitmap is read so its size can become the viewer's SensorSize before the image
            // is shown.
            Bitmap pic = new Bitmap(fullPath);
            int width = pic.Size.Width;
            int height = pic.Size.Height;
            this.ucLiveViewer1.SensorSize = new Size(width, height);
            // A false result only shows a message; the image is still displayed and a history row
            // is still added.
            bool r = CoreUIManager.Instance.SendImageTO(fullPath);
            if (!r)
                MessageBox.Show("图片可能被占用.");
            if (this.ucLiveViewer1.InvokeRequired)
                this.ucLiveViewer1.BeginInvoke((MethodInvoker)(() => {
                    this.ucLiveViewer1.SetImage(pic);
                }));
            else this.ucLiveViewer1.SetImage(pic);
            // Adds the row that the later ReceiveCodes result will fill.
            SendCommand(name);

        }

        /// <summary>
        /// Adds a history row holding the current time, the image name and an empty result cell.
        /// </summary>
        private void SendCommand(string content)
        {
            string command = content.Trim();
            this._datagridCmdHistory.AddRow(new object[]
            {
                DateTime.Now.ToString("HH:mm:ss"),
                content,
                ""
            });
        }


        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog betteFolderBrowser = new FolderBrowserDialog();
            betteFolderBrowser.Description = "选择文件所在文件夹目录";
            // Cancel leaves the current list and viewer untouched.
            if (betteFolderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            zDataGridView1.Rows.Clear();
            ucLiveViewer1.Clear();
            txtFilePath.Text = betteFolderBrowser.SelectedPath;
            // Only top-level .bmp files are listed, because no search option is passed.
            string[] files = Directory.GetFiles(betteFolderBrowser.SelectedPath, "*.bmp");
            int i = 0;
            foreach (string item in files)
            {
                i++;
                AddToListView(Path.GetFileName(item));
                Console.WriteLine(item);
            }
        }

        //读文件夹文件数据
        private void AddToListView(string fileName)
        {
            // The ID cell is RowCount after the add, so it is 1-based; the third file gets 3.
            // Clearing the selection first leaves the last added row selected.
            zDataGridView1.ClearSelection();
            int index = zDataGridView1.Rows.Add();
            zDataGridView1.Rows[index].Cells[0].Value = zDataGridView1.RowCount;
            zDataGridView1.Rows[index].Cells[1].Value = fileName;
            zDataGridView1.Rows[index].Selected = true;
        }
        //移除
        private void _btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (zDataGridView1.SelectedRows.Count == 0)
                {
                    ucLiveViewer1.Clear();
                    MessageBox.Show("Please select a job to remove");
                    return;
                }
                // Only the first selected row is removed. IDs from that index on are renumbered;
                // removing index 1 of 4 rows relabels the rows now at 1 and 2 as "2" and "3",
                // stored as strings.
                int index = zDataGridView1.SelectedRows[0].Index;
                zDataGridView1.Rows.RemoveAt(index);
                for (int i = index; i < zDataGridView1.Rows.Count; i++)
                {
                    zDataGridView1.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }
            catch (Exception ex)
            {
               
            }
        }

        private void zDataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
          //双击处理图片
            Logger.Debug("CellMouseDoubleClick", 308, "zDataGridView1_CellMouseDoubleClick");
            _IsFolder = false;//读单张图片
            // A header double-click gives row index -1 and only clears the viewer.
            if (e.RowIndex < 0)
            {
                ucLiveViewer1.Clear();
                return;
            }

            string fileName = zDataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
            // Kept in the field so _btnSendRoi can send this same image later with ROIs.
            FileName = txtFilePath.Text + "\\" + fileName;
            if (!File.Exists(FileName))
            {
                MessageBox.Show("图片不存在");
                return;
            }
            Bitmap pic = null;
            // Files that exist but can't be decoded as images are reported here and not sent.
            try
            {
                pic = new Bitmap(FileName);
            }
            catch (Exception ex)
            {
                Logger.Debug(ex.ToString(), 334, "zDataGridView1_CellMouseDoubleClick");
                MessageBox.Show("文件不能正常读取");
                return;
            }
            int width = pic.Size.Width;
            int height = pic.Size.Height;
            this.ucLiveViewer1.SensorSize = new Size(width, height);
            // While the ROI send button is visible, the image is only shown so the user can draw
            // ROIs, and sending is left to that button. Otherwise it is sent at once, as btnSend
            // does.
            if (_btnSendRoi.Visible)//排除时不发送
            {
                if (this.ucLiveViewer1.InvokeRequired)
                    this.ucLiveViewer1.BeginInvoke((MethodInvoker)(() =>
                    {                   
                        this.ucLiveViewer1.SetImage(pic);
                    }));
                else this.ucLiveViewer1.SetImage(pic);
            }
            else
            {
                bool r = CoreUIManager.Instance.SendImageTO(FileName);
                if (!r)
                    MessageBox.Show("图片可能被占用.");
                if (this.ucLiveViewer1.InvokeRequired)
                    this.ucLiveViewer1.BeginInvoke((MethodInvoker)(() =>
                    {

                        this.ucLiveViewer1.SetImage(pic);
                    }));
                else this.ucLiveViewer1.SetImage(pic);
                SendCommand(fileName);
            }

        }
        private void zDataGridView1_SelectionChanged(object sender, EventArgs e)
        {

        }

       //命令终端
        private void button1_Click(object sender, EventArgs e)
        {
            // Opens a terminal for CoreUIManager's selected reader, which is not taken from
            // _reader.
            FrmTerminal frmTerminal = new FrmTerminal(CoreUIManager.Instance.SelectedReader());
            frmTerminal.Show();

        }
        public  static bool _IsFolder = false;
        /// <summary>
        /// Starts unsignaled. The worker resets it before each send, and the ReceiveCodes handler
        /// sets it after writing the result.
        /// </summary>
        public static ManualResetEvent _imgRevResponse = new ManualResetEvent(false);
      
        static bool _isFinish = false;
       
        //发送文件夹
        private void _btnSendFile_Click(object sender, EventArgs e)
        {
            // Set before the folder check, so a failed check still leaves folder mode on.
            _IsFolder = true;//读文件夹图片
            if (txtFilePath.Text == "")
            {
                MessageBox.Show("未选中文件夹");
                return;
            }
            // Results go to the user's Documents folder under the application name and the device
            // serial number.
            string path_parent = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), IDManager.Common.Constants.ApplicationName,_reader.DeviceSN);
            path = path_parent + "\\Result.txt";
            // A new folder gets the file created by the first append. An existing Result.txt is
            // overwritten with one line, and a missing one is created, so each run starts a fresh
            // file.
            if (!Directory.Exists(path_parent))
                Directory.CreateDirectory(path_parent);
            else
            {
                if (File.Exists(path))
                {
                    string info = "Please close the window" + Environment.NewLine;
                    File.WriteAllText(path, info);
                }
                else
                {
                    string info = "Please open the window" + Environment.NewLine;
                    File.AppendAllText(path, info);
                }
            }
           
            // The file list is taken from the text box at click time, not from the grid, so rows
            // removed from the grid are still sent.
            string[] files = Directory.GetFiles(txtFilePath.Text, "*.bmp");
            _Count = files.Length;
            _Index = 0;
            frmProgress = new FrmProgress();
            frmProgress.Show();

            int cnt = 0;
            // For each file, the worker waits for the previous result to be handled (cnt is 0 only
            // for the first file), pauses 500 ms, logs the name, resets both signals, sends the
            // image, then blocks until the handler sets _imgRevResponse.
            Thread thread = new Thread(new ThreadStart(() =>
            {
                foreach (string file in files)
                {
                    while (true)
                    {
                        if (_isFinish || cnt == 0)
                            break;
                    }
                    Thread.Sleep(500);
                    lock (_lockObj)
                    {
                        File.AppendAllText(path, "\r\n文件名：" + file + "\r\n");
                    }
                    Logger.Debug(file, 449, "_btnSendFile_Click");
                    _isFinish = false;
                    _imgRevResponse.Reset();
                    bool r = CoreUIManager.Instance.SendImageTO(file);
                    _Index++;
                    Logger.Debug("cnt/count" + (++cnt).ToString() + "/" + files.Length.ToString(), 456, "_btnSendFile_Click");
                    Console.WriteLine(file);
                    _imgRevResponse.WaitOne();
                    // Called on the worker thread after each result. An empty folder never reaches
                    // this, so _Count is never zero here.
                    frmProgress.SetProgress((_Index) * 100 / (_Count), cnt, files.Length);
                }
            }));

            // The worker has not started yet, so cnt is still 0 and this holds only when the
            // folder contains no .bmp files.
            if (cnt == files.Length)
                thread.Abort();
            thread.Start();
        }

        //发送带ROI的图片
        private void _btnSendRoi_Click(object sender, EventArgs e)
        {
            // Needs an image opened earlier by double-click.
            if (FileName == null)
            {
                MessageBox.Show("图片不存在");
                return;
            }
            _IsFolder = false;
            string fileName = Path.GetFileName(FileName);
            // Sends the current ROI list, which is empty if none have been drawn.
            bool r = CoreUIManager.Instance.SendImageTO(FileName, rois);
            if (!r)
                MessageBox.Show("图片可能被占用.");
            SendCommand(fileName);
        }
        private void Pic1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposing on FormClosing releases the form and its designer components.
            this.Dispose();
        }
    }
}
