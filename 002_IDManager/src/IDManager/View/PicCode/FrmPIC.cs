/*
 * Tests a code reader with stored .bmp images: the user picks a folder, the images are listed in
 * natural order, and each one can be shown in the viewer and sent to the device through
 * CoreUIManager, either whole or limited to regions drawn on it. Results come back through the
 * reader's ReceiveCodes event. In single-image mode that event fills the last row of the history
 * grid and draws the code outlines. In folder mode a background thread sends the images one at a
 * time and waits on a shared ManualResetEvent, and each result is appended as a row of Result.csv
 * under the user's documents folder. The static fields _IsFolder, path, _isFinish and
 * _imgRevResponse carry this mode and handshake between the UI thread, the event handler and the
 * worker thread.
 */
using IDManager.DAL;
using IDManager.Midware.UImageViewer;
using iVision.UI;
using Ixtelin.Reader;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ZTools;
using IDManager.View.Common.View;
using IDManager.View.Terminal;
using IDManager.Common;
using IDManager.Midware.UImageViewer.ROI;
using Point = System.Drawing.Point;

namespace IDManager.View.PicCode
{
    public class FrmPIC : Form
    {
        /// <summary>
        /// Device whose ReceiveCodes event feeds the history grid and the CSV; subscribed in the
        /// constructor and unsubscribed when the form closes.
        /// </summary>
        Reader _reader = null;
        /// <summary>
        /// Full path of the image last opened by double-click; the region send button reuses it and
        /// refuses to run while it is null.
        /// </summary>
        string FileName;
        /// <summary>
        /// Number of readable images in the current folder run; the progress percentage divides by
        /// it.
        /// </summary>
        private int _Count;
        /// <summary>
        /// Images sent so far in the current folder run, counted up by the worker thread.
        /// </summary>
        private int _Index;

        /// <summary>
        /// Sets up both grids: the file list with an id and a name column, and the history grid
        /// with time, image, result, count and decode-time columns. It then hooks the reader and
        /// ROI events, so results and drawn regions reach this form from then on.
        /// </summary>
        public FrmPIC(Reader reader)
        {
            InitializeComponent();
            ControlEx.DoubleBuffered(zDataGridView1, true);
            zDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.zDataGridView1.Columns.Add("ID", "id");
            zDataGridView1.Columns.Add("Name", "名称");
            this.zDataGridView1.AutoSizeColumnsMode = (DataGridViewAutoSizeColumnsMode.None);
            zDataGridView1.Columns[0].Resizable = DataGridViewTriState.True;
            zDataGridView1.Columns[1].Resizable = DataGridViewTriState.True;

            // Centering waits until Load, when the owner and the final size are known.
            Load += (sender, arg) => CenterToParent();
            //详情命令列表
            _reader = reader;
            _datagridCmdHistory.RowHeadersVisible = false;
            _datagridCmdHistory.AddColumn("时间", "SendTime", 100, DataGridViewContentAlignment.MiddleCenter);
            _datagridCmdHistory.AddColumn("图片", "CmdSent", 100, DataGridViewContentAlignment.MiddleCenter);
            _datagridCmdHistory.AddColumn("解码结果", "Response", 100, DataGridViewContentAlignment.MiddleCenter);
            _datagridCmdHistory.AddColumn("解码总数", "Count", 100, DataGridViewContentAlignment.MiddleCenter);
            _datagridCmdHistory.AddColumn("解码时间", "Time", 100, DataGridViewContentAlignment.MiddleCenter);
            _datagridCmdHistory.ReadOnly = true;
            _datagridCmdHistory.AutoSizeColumnsMode = (DataGridViewAutoSizeColumnsMode.None);
            _datagridCmdHistory.AutoSizeRowsMode = (DataGridViewAutoSizeRowsMode.None);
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
            _datagridCmdHistory.AllowUserToResizeColumns = true; //允许拖动调整列头大小
            _datagridCmdHistory.AllowUserToResizeRows = true; //允许拖动调整行大小
            _datagridCmdHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; //禁止拖动调整表头高度
            _datagridCmdHistory.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing; //禁止拖动调整表格左侧表头宽度
            int fontsize = 9;
            _datagridCmdHistory.RowsDefaultCellStyle.Font = new Font("宋体", fontsize, FontStyle.Regular); //修改所有列的数据单元格的字体样式
            _datagridCmdHistory.RowHeadersDefaultCellStyle.Font = new Font("宋体", fontsize, FontStyle.Regular); //修改左侧表头的字体样式
            _datagridCmdHistory.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", fontsize, FontStyle.Regular);//修改表头的字体样式
            // Unhooked again in Pic1_FormClosing, so a closed form no longer receives results.
            _reader.Events.ReceiveCodes += Events_ReceiveCodes;
            ucLiveViewer1.ROIChanged += ucLiveViewer1_OnROIChange;
        }
        /// <summary>
        /// Log counter only; it is raised once for each result handled in folder mode.
        /// </summary>
        public int i = 1;
        private FrmProgress frmProgress = null;

        /// <summary>
        /// One CSV row under construction: slot 0 holds the file name set by the worker thread,
        /// slots 1 to 4 hold count, results, time and centers, or null when that box is unchecked,
        /// and slot 5 is never set. Nulls are dropped when the row is written.
        /// </summary>
        string[] data = new string[6];
        /// <summary>
        /// Receives decode results from the reader and marshals their handling onto the UI thread.
        /// It flattens each code to text plus an outline polygon, then either completes the last
        /// history row or, in folder mode, writes one CSV line and wakes the worker thread.
        /// </summary>
        private void Events_ReceiveCodes(object sender, ReaderEvents.RptCodeEventArgs args)
        {
            Logger.Debug("ReceiveCodes"+ i.ToString());
            // BeginInvoke needs a created window handle, so results that arrive before the form
            // exists, or after it has gone, are dropped.
            if (!this.IsHandleCreated || _datagridCmdHistory.Rows.Count < 0)
            {
                return;
            }
            
            _datagridCmdHistory.BeginInvoke(new MethodInvoker(delegate
            {
                var decodeResults = new List<string>();
                var time = args.Codes.DecodeTime;
                List<Point[]> pointsList = new List<Point[]>();
                foreach (var code in args.Codes.Codes)
                {
                    decodeResults.Add(code.Code.ToStringUtf8());
                    Point[] points = new Point[code.CodePosition.Points.Count];
                    // Copies the device's corner points into System.Drawing points, for the center
                    // calculation below.
                    for (int i = 0; i < points.Length; i++)
                    {
                        points[i] = new Point(code.CodePosition.Points[i].X, code.CodePosition.Points[i].Y);
                    }
                    pointsList.Add(points);
                }

                // Single-image mode fills the row most recently added by SendCommand; the else
                // branch also runs when the history grid is still empty.
                if (!_IsFolder && _datagridCmdHistory.Rows.Count > 0)
                {
                    _datagridCmdHistory.Rows[_datagridCmdHistory.Rows.Count - 1].Cells[2].Value = string.Join(",", decodeResults);
                    _datagridCmdHistory.Rows[_datagridCmdHistory.Rows.Count - 1].Cells[3].Value = decodeResults.Count;
                    _datagridCmdHistory.Rows[_datagridCmdHistory.Rows.Count - 1].Cells[4].Value = time;
                    // A lone "ERROR" result is what is received when nothing decoded, so the count
                    // column shows 0 instead of 1.
                    if (decodeResults.Count == 1 && decodeResults[0] == "ERROR")
                    {
                        _datagridCmdHistory.Rows[_datagridCmdHistory.Rows.Count - 1].Cells[3].Value = 0;
                    }
                    Logger.Debug("SetPolygon" + args.Codes.Codes.Count.ToString());
                    SynchronizeInvoke.InvokeIfRequired(ucLiveViewer1, c => c.SetPolygon(args.Codes));
                }
                else
                {
                    Logger.Debug("解码结果：");
                    i++;
                    // Shares _lockObj with the worker thread, which writes data[0] for the next
                    // file under the same lock.
                    lock (_lockObj)
                    {
                        data[1] = _chk1Cnt.Checked ? decodeResults.Count.ToString() : null;
                        data[2] = _chk2Resu.Checked ? string.Join(";", decodeResults) : null;
                        data[3] = _chk3time.Checked ? time.ToString() : null;
                        // Inside a field, items are joined with ';' and a full-width comma, so the
                        // ASCII comma that WriteDataToCsv puts between columns does not appear in
                        // them. For example, one square with corners (0,0),(10,0),(10,10),(0,10)
                        // gives "[5，5]".
                        data[4] = _chk4Pos.Checked ? string.Join(";", CalculateCenterPoints(pointsList).Select(p => $"[{p.X}，{p.Y}]")) : null;
                        if (decodeResults.Count == 1 && decodeResults[0] == "ERROR" && _chk1Cnt.Checked)
                        {
                            data[1] = "0";
                        }

                        WriteDataToCsv(data);
                        // Releases the worker thread, which is blocked in WaitOne until this
                        // image's row has been written.
                        _imgRevResponse.Set();
                    }
                }

                // Lets the worker's wait loop move on to the next file.
                _isFinish = true;
            }));
        }
        /// <summary>
        /// Target CSV path, set by the folder send before any result is written. It is static, so
        /// every instance of this form shares it, as it shares the three flags below.
        /// </summary>
        private static string path = "";
        public static bool _IsFolder = false;
        /// <summary>
        /// Manual reset: the worker calls Reset before each send, and the result handler calls Set
        /// once the row is written.
        /// </summary>
        public static ManualResetEvent _imgRevResponse = new ManualResetEvent(false);//收到上位机新响应
        static bool _isFinish = false;
        private object _lockObj = new object();
        // 计算中心点的方法
        static List<Point> CalculateCenterPoints(List<Point[]> pointsList)
        {
            List<Point> centerPoints = new List<Point>();

            foreach (Point[] points in pointsList)
            {
                int sumX = 0;
                int sumY = 0;

                foreach (Point p in points)
                {
                    sumX += p.X;
                    sumY += p.Y;
                }

                int centerX = sumX / points.Length;
                int centerY = sumY / points.Length;

                centerPoints.Add(new Point(centerX, centerY));
            }

            return centerPoints;
        }
        List<Rect> rois = new List<Rect>();
        /// <summary>
        /// Rebuilds the region list from scratch on every change in the viewer, converting each
        /// region to the reader's Rect type; _btnSendRoi_Click sends this list with the image.
        /// </summary>
        private void ucLiveViewer1_OnROIChange(object sender, EventArgs e)
        {
            rois.Clear();
            ucLiveViewer1.GetSensorROIs().ForEach(r =>
            {
                rois.Add(new Rect { TopLeft = new Ixtelin.Reader.Point { X = r.Rect.X, Y = r.Rect.Y }, Width = r.Rect.Width, Height = r.Rect.Height });
                Logger.Debug(string.Format("ROI [Id:{4}]:({0},{1}) w:{2} h:{3}", r.Rect.X, r.Rect.Y, r.Rect.Width, r.Rect.Height, r.Id));
            });
        }
        /// <summary>
        /// Sends the selected image whole, shows it, and adds a history row that the next result
        /// will complete. A failed send only shows a warning; the image is still displayed and the
        /// row is still added.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (zDataGridView1.CurrentRow == null)
            {
                return;
            }
            _IsFolder = false;
            var fileName = zDataGridView1.CurrentRow.Cells["Name"].Value.ToString();
            string filePath = Path.Combine(txtFilePath.Text, fileName);
            if (!File.Exists(filePath))
            {
                MessageBox.Show("图片不存在");
                return;
            }
            Bitmap pic = new Bitmap(filePath);
            var width = pic.Size.Width;
            var height = pic.Size.Height;
            // The viewer's sensor size is taken from the bitmap's pixel size before the image is
            // set.
            ucLiveViewer1.SensorSize = new Size(width, height);
            bool issuccess = CoreUIManager.Instance.SendImageTO(filePath);
            if (!issuccess)
            {
                MessageBox.Show("图片可能被占用.");
            }
            if (ucLiveViewer1.InvokeRequired)
            {
                ucLiveViewer1.BeginInvoke(new MethodInvoker(() => { ucLiveViewer1.SetImage(pic); }));
            }
            else
                ucLiveViewer1.SetImage(pic);
            SendCommand(fileName);
        }
        /// <summary>
        /// Adds a history row with the current time and the image name, leaving the result cell
        /// empty for Events_ReceiveCodes to fill.
        /// </summary>
        private void SendCommand(string content)
        {
            var cmd = content.Trim();//去除两头的回车换行符
            _datagridCmdHistory.AddRow(DateTime.Now.ToString("HH:mm:ss"), content, "");
        }

        /// <summary>
        /// Lets the user pick any file, then lists every .bmp file in that file's folder instead of
        /// the file itself. Earlier entries and the viewer are cleared first.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "请选择一个文件";
            dialog.Filter = "所有文件(*.*)|*.*";
            dialog.FilterIndex = 1; //这里表示打开文件对话框的时候，显示的是"所有文件"
            dialog.Multiselect = false;

            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            zDataGridView1.Rows.Clear();
            ucLiveViewer1.Clear();
            txtFilePath.Text = System.IO.Path.GetDirectoryName(dialog.FileName);

            var fileInfos = Directory.GetFiles(txtFilePath.Text, "*.bmp");
            // 对文件名进行自然排序
            var sortedFiles = fileInfos.OrderBy(file => file, new NaturalStringComparer()).ToArray();

            foreach (var ifile in sortedFiles)
            {
                AddToListView(System.IO.Path.GetFileName(ifile));
            }
        }

        /// <summary>
        /// Orders names the way Explorer does, so "img2.bmp" sorts before "img10.bmp" rather than
        /// after it as plain text order would put it.
        /// </summary>
        private class NaturalStringComparer : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                try
                {
                    // Shlwapi's StrCmpLogicalW compares runs of digits by their numeric value and
                    // ignores case.
                    return StrCmpLogicalW(x, y);
                }
                catch (DllNotFoundException)
                {
                    // No Shlwapi (Mono off Windows): runs of digits are padded to one width, so
                    // they still compare as numbers.
                    Func<string, string> pad = s => Regex.Replace(s, @"\d+", m => m.Value.PadLeft(20, '0'));
                    return string.Compare(pad(x), pad(y), StringComparison.CurrentCultureIgnoreCase);
                }
            }

            [DllImport("Shlwapi.dll", CharSet = CharSet.Unicode)]
            private static extern int StrCmpLogicalW(string psz1, string psz2);
        }

        /// <summary>
        /// Appends a row whose id is the row count after adding, which is the new row's 1-based
        /// position. Only the new row stays selected, so after a browse the last file is selected.
        /// </summary>
        private void AddToListView(string fileName)
        {
            zDataGridView1.ClearSelection();
            var index = zDataGridView1.Rows.Add();
            zDataGridView1.Rows[index].Cells[0].Value = zDataGridView1.RowCount;
            zDataGridView1.Rows[index].Cells[1].Value = fileName;
            zDataGridView1.Rows[index].Selected = true;
        }

        /// <summary>
        /// Removes the first selected row and renumbers the rows after it. For example, removing
        /// the 2nd of 4 rows relabels the old 3rd and 4th rows as "2" and "3".
        /// </summary>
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

                var index = zDataGridView1.SelectedRows[0].Index;
                zDataGridView1.Rows.RemoveAt(index);
                for (int i = index; i < zDataGridView1.Rows.Count; i++)
                {
                    zDataGridView1.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the clicked image. When the region button is visible it only shows the image, so
        /// regions can be drawn before sending; otherwise it sends the whole image at once, as
        /// btnSend_Click does.
        /// </summary>
        private void zDataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Logger.Debug("CellMouseDoubleClick");
            _IsFolder = false;
            // Negative row indexes come from clicks on the column header.
            if (e.RowIndex < 0)
            {
                ucLiveViewer1.Clear();
                return;
            }

            var fileName = zDataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
            // Kept in the field so that _btnSendRoi_Click can send this same image later.
            FileName = Path.Combine(txtFilePath.Text, fileName);
            if (!File.Exists(FileName))
            {
                MessageBox.Show("图片不存在");
                return;
            }
            
            Bitmap pic = null;
            try
            {
                pic = new Bitmap(FileName);
            }
            catch (Exception ex)
            {
                Logger.Debug(ex.ToString());
                MessageBox.Show("文件不能正常读取");
                return;
            }
            var width = pic.Size.Width;
            var height = pic.Size.Height;
            ucLiveViewer1.SensorSize = new Size(width, height);
            if (_btnSendRoi.Visible)
            {
                if (ucLiveViewer1.InvokeRequired)
                {
                    ucLiveViewer1.BeginInvoke(new MethodInvoker(() => { ucLiveViewer1.SetImage(pic); }));
                }
                else
                    ucLiveViewer1.SetImage(pic);
            }
            else
            {
                bool issuccess = CoreUIManager.Instance.SendImageTO(FileName);
                if (!issuccess)
                {
                    MessageBox.Show("图片可能被占用.");
                }
                if (ucLiveViewer1.InvokeRequired)
                {
                    ucLiveViewer1.BeginInvoke(new MethodInvoker(() => { ucLiveViewer1.SetImage(pic); }));
                }
                else
                    ucLiveViewer1.SetImage(pic);
                SendCommand(fileName);
            }
        }

        private void zDataGridView1_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 打开终端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the terminal for CoreUIManager's selected reader, which is looked up here
            // rather than taken from _reader.
            FrmTerminal frm = new FrmTerminal(CoreUIManager.Instance.SelectedReader());
            frm.Show();
        }

        /// <summary>
        /// Runs the folder test. It resets Result.csv, writes a header from the checked boxes,
        /// keeps only the files that can be opened, then starts a worker thread that sends one
        /// image at a time and waits for each result before the next.
        /// </summary>
        private void _btnSendFile_Click(object sender, EventArgs e)
        {
            _IsFolder = true;
            if (txtFilePath.Text == "")
            {
                MessageBox.Show("未选中文件夹");
                return;
            }
            else
            {
                string userDataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string folderPath = Path.Combine(userDataPath, Constants.ApplicationName, _reader.DeviceSN);
                // The CSV lives in a folder named after the device serial number, so each device
                // keeps its own results.
                path = folderPath + @"\Result.csv";
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                else
                {
                    // 检查result.csv是否存在，并尝试删除
                    try
                    {
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                    }
                    catch (IOException)
                    {
                        // 如果文件在使用中，显示提示信息
                        MessageBox.Show("Result.csv被占用，请先关闭");
                        // Stops the whole run if the old file cannot be deleted, rather than
                        // appending to it.
                        return;
                    }
                }
                // 写入表头
                using (StreamWriter sw = new StreamWriter(path))
                {
                    string headers = "文件名";
                    if (_chk1Cnt.Checked) { headers += ",解码个数"; }
                    if (_chk2Resu.Checked) { headers += ",解码结果"; }
                    if (_chk3time.Checked) { headers += ",时间(ms)"; }
                    if (_chk4Pos.Checked) { headers += ",中心坐标"; }
                    sw.WriteLine(headers);
                }
                // 获取指定目录下的所有 .bmp 文件
                var fileInfos = Directory.GetFiles(txtFilePath.Text, "*.bmp");
                // 对文件名进行自然排序
                fileInfos = fileInfos.OrderBy(file => file, new NaturalStringComparer()).ToArray();


                List<string> readableFiles = new List<string>();

                // 检查每个文件是否可读
                foreach (var file in fileInfos)
                {
                    try
                    {
                        FileInfo fi = new FileInfo(file);
                        if (fi.Exists)
                        {
                            // Empty files are skipped, and opening each file once proves it can be
                            // read now; files that fail are logged and left out of the run and out
                            // of the count.
                            if (fi.Length > 0)
                            {
                                // 尝试打开文件，然后关闭
                                using (File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) { }
                                readableFiles.Add(file);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("无法读取文件 " + file + ": " + ex.Message);
                    }
                }
                _Count = readableFiles.Count;
                _Index = 0;
                frmProgress = new FrmProgress();
                frmProgress.Show();

                int cnt = 0;
                // Worker loop: for each file it waits for the previous result, pauses 500 ms,
                // records the name for the CSV row, sends the image, and blocks until the result
                // handler signals.
                Thread ip = new Thread(() =>
                {
                    foreach (string file in readableFiles)
                    {
                        while (true)
                        {
                            // The first file passes at once because cnt is still 0; later files
                            // wait here until Events_ReceiveCodes sets _isFinish.
                            if (_isFinish || cnt == 0) break;
                        }

                        Thread.Sleep(500);
                        lock (_lockObj)
                        {
                            data[0] = file;
                        }
                        Logger.Debug(file);
                        // Cleared before sending, so the wait loop for the next file holds until
                        // this image's result arrives.
                        _isFinish = false;
                        _imgRevResponse.Reset();
                        bool issuccess = CoreUIManager.Instance.SendImageTO(file);
                        _Index++;
                        Logger.Debug("cnt/count" + (++cnt).ToString() + "/" + readableFiles.Count.ToString());
                        _imgRevResponse.WaitOne();
                        // Progress as a whole percentage, e.g. 3 of 12 images gives 3*100/12 = 25.
                        frmProgress.SetProgress(_Index * 100 / _Count, cnt, readableFiles.Count);
                    }
                });
                if (cnt == readableFiles.Count)
                {
                    ip.Abort();
                }
                ip.Start();
            }

        }

        /// <summary>
        /// Opens the file in append mode for each row, so every result lands on disk as soon as it
        /// arrives. Null slots are dropped: with only count and time checked,
        /// [file,"2",null,"35",null,null] becomes "file,2,35".
        /// </summary>
        static void WriteDataToCsv(string[] data)
        {
            using (StreamWriter sw = new StreamWriter(path, true))
            {
                string[] filteredData = data.Where(x => x != null).ToArray();
                sw.WriteLine(string.Join(",", filteredData));
            }
        }

        /// <summary>
        /// Sends the last double-clicked image together with the regions drawn on it, and logs a
        /// history row for the result.
        /// </summary>
        private void _btnSendRoi_Click(object sender, EventArgs e)
        {
            if (FileName == null)
            {
                MessageBox.Show("图片不存在");
                return;
            }
            _IsFolder = false;
            var fileName = Path.GetFileName(FileName);
            bool issuccess = CoreUIManager.Instance.SendImageTO(FileName, rois);
            if (!issuccess)
            {
                MessageBox.Show("图片可能被占用 .");
            }
            SendCommand(fileName);
        }

        /// <summary>
        /// Unhooks both event handlers before disposing, so later reader events and viewer changes
        /// do not reach a disposed form.
        /// </summary>
        private void Pic1_FormClosing(object sender, FormClosingEventArgs e)
        {
            _reader.Events.ReceiveCodes -= Events_ReceiveCodes;
            ucLiveViewer1.ROIChanged -= ucLiveViewer1_OnROIChange;
            Dispose();
        }

        /// <summary>
        /// Pressing Enter in the path box opens that folder through the shell.
        /// </summary>
        private void txtFilePath_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string directoryPath = txtFilePath.Text;

                // 检查目录是否存在
                if (Directory.Exists(directoryPath))
                {
                    // 使用Process.Start打开文件管理器并显示目录内容
                    Process.Start(new ProcessStartInfo(directoryPath) { UseShellExecute = true });
                }
                else
                {
                    MessageBox.Show("路径不存在");
                }
            }            
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, if one was created, along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, styles and places every control and wires up their event handlers; most sizes
        /// and texts come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPIC));
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this._datagridCmdHistory = new UIDataGridView();
            this.btnSend = new Button();
            this.btnBrowse = new Button();
            this.txtFilePath = new TextBox();
            this._btnRemove = new Button();
            this.button1 = new Button();
            this._btnSendFile = new Button();
            this._btnSendRoi = new Button();
            this.panel1 = new Panel();
            this.zDataGridView1 = new ZDataGridView();
            this.ucLiveViewer1 = new UCLiveViewer();
            this.groupBox1 = new GroupBox();
            this._chk1Cnt = new CheckBox();
            this._chk2Resu = new CheckBox();
            this._chk3time = new CheckBox();
            this._chk4Pos = new CheckBox();
            ((ISupportInitialize)(this._datagridCmdHistory)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.zDataGridView1)).BeginInit();
            ((ISupportInitialize)(this.ucLiveViewer1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _datagridCmdHistory
            // 
            dataGridViewCellStyle1.BackColor = Color.FromArgb(235, 243, 255);
            this._datagridCmdHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this._datagridCmdHistory.BackgroundColor = Color.White;
            this._datagridCmdHistory.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this._datagridCmdHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this._datagridCmdHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this._datagridCmdHistory, "_datagridCmdHistory");
            this._datagridCmdHistory.EnableHeadersVisualStyles = false;
            this._datagridCmdHistory.GridColor = Color.FromArgb(80, 160, 255);
            this._datagridCmdHistory.Name = "_datagridCmdHistory";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this._datagridCmdHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.BackColor = Color.White;
            this._datagridCmdHistory.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this._datagridCmdHistory.RowTemplate.Height = 23;
            this._datagridCmdHistory.SelectedIndex = -1;
            this._datagridCmdHistory.ShowGridLine = true;
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // txtFilePath
            // 
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.KeyDown += new KeyEventHandler(this.txtFilePath_KeyDown);
            // 
            // _btnRemove
            // 
            resources.ApplyResources(this._btnRemove, "_btnRemove");
            this._btnRemove.Name = "_btnRemove";
            this._btnRemove.UseVisualStyleBackColor = true;
            this._btnRemove.Click += new EventHandler(this._btnRemove_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // _btnSendFile
            // 
            resources.ApplyResources(this._btnSendFile, "_btnSendFile");
            this._btnSendFile.Name = "_btnSendFile";
            this._btnSendFile.UseVisualStyleBackColor = true;
            this._btnSendFile.Click += new EventHandler(this._btnSendFile_Click);
            // 
            // _btnSendRoi
            // 
            resources.ApplyResources(this._btnSendRoi, "_btnSendRoi");
            this._btnSendRoi.Name = "_btnSendRoi";
            this._btnSendRoi.UseVisualStyleBackColor = true;
            this._btnSendRoi.Click += new EventHandler(this._btnSendRoi_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._datagridCmdHistory);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // zDataGridView1
            // 
            this.zDataGridView1.AllowUserToAddRows = false;
            this.zDataGridView1.AllowUserToDeleteRows = false;
            this.zDataGridView1.AllowUserToResizeColumns = false;
            this.zDataGridView1.AllowUserToResizeRows = false;
            this.zDataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = SystemColors.ControlDark;
            dataGridViewCellStyle5.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.zDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.zDataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.zDataGridView1.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.zDataGridView1, "zDataGridView1");
            this.zDataGridView1.Name = "zDataGridView1";
            this.zDataGridView1.ReadOnly = true;
            this.zDataGridView1.RowHeadersVisible = false;
            this.zDataGridView1.RowTemplate.Height = 23;
            this.zDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.zDataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.zDataGridView1_CellMouseDoubleClick);
            this.zDataGridView1.SelectionChanged += new EventHandler(this.zDataGridView1_SelectionChanged);
            // 
            // ucLiveViewer1
            // 
            this.ucLiveViewer1.DrawMask = false;
            this.ucLiveViewer1.IsFit = false;
            this.ucLiveViewer1.IsScale = false;
            resources.ApplyResources(this.ucLiveViewer1, "ucLiveViewer1");
            this.ucLiveViewer1.Name = "ucLiveViewer1";
            this.ucLiveViewer1.SensorSize = new Size(0, 0);
            this.ucLiveViewer1.ShowCodeIdx = false;
            this.ucLiveViewer1.ShowDetectROI = false;
            this.ucLiveViewer1.ShowROI = true;
            this.ucLiveViewer1.ShowROIId = false;
            this.ucLiveViewer1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._chk4Pos);
            this.groupBox1.Controls.Add(this._chk3time);
            this.groupBox1.Controls.Add(this._chk2Resu);
            this.groupBox1.Controls.Add(this._chk1Cnt);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _chk1Cnt
            // 
            resources.ApplyResources(this._chk1Cnt, "_chk1Cnt");
            this._chk1Cnt.Name = "_chk1Cnt";
            this._chk1Cnt.UseVisualStyleBackColor = true;
            // 
            // _chk2Resu
            // 
            resources.ApplyResources(this._chk2Resu, "_chk2Resu");
            this._chk2Resu.Name = "_chk2Resu";
            this._chk2Resu.UseVisualStyleBackColor = true;
            // 
            // _chk3time
            // 
            resources.ApplyResources(this._chk3time, "_chk3time");
            this._chk3time.Name = "_chk3time";
            this._chk3time.UseVisualStyleBackColor = true;
            // 
            // _chk4Pos
            // 
            resources.ApplyResources(this._chk4Pos, "_chk4Pos");
            this._chk4Pos.Name = "_chk4Pos";
            this._chk4Pos.UseVisualStyleBackColor = true;
            // 
            // FrmPIC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._btnSendRoi);
            this.Controls.Add(this._btnSendFile);
            this.Controls.Add(this.button1);
            this.Controls.Add(this._btnRemove);
            this.Controls.Add(this.zDataGridView1);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.ucLiveViewer1);
            this.Name = "FrmPIC";
            this.FormClosing += new FormClosingEventHandler(this.Pic1_FormClosing);
            ((ISupportInitialize)(this._datagridCmdHistory)).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.zDataGridView1)).EndInit();
            ((ISupportInitialize)(this.ucLiveViewer1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// History grid: one row per image sent in single mode, with its decode results.
        /// </summary>
        private UIDataGridView _datagridCmdHistory;
        private Button btnSend;
        private Button btnBrowse;
        private UCLiveViewer ucLiveViewer1;
        /// <summary>
        /// File list of the .bmp images in the chosen folder, by id and name.
        /// </summary>
        private ZDataGridView zDataGridView1;
        private TextBox txtFilePath;
        private Button _btnRemove;
        private Button button1;
        private Button _btnSendFile;
        private Button _btnSendRoi;
        private Panel panel1;
        private GroupBox groupBox1;
        private CheckBox _chk4Pos;
        private CheckBox _chk3time;
        private CheckBox _chk2Resu;
        private CheckBox _chk1Cnt;
    }
}
