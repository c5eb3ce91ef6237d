/*
 * Shows the outcome of a depth-of-field test as a segment graph, a progress bar and a four-row
 * grid. The graph is scaled from FOCUS_MIN up to a maximum focus distance chosen per model.
 * AddResult and ClearResult change the shared _results list under _syncObject and then redraw
 * through UpdateGraph, which reads only the newest result. UpdateData redraws straight from one
 * report and leaves _results, ReadDepth, Near and Far alone. A finished report draws a green band
 * from near to far with a marker at the focus. Any other state draws a gray band over the whole
 * range.
 */
using Ixtelin.Reader.Test;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace IDManager.View.Reading.Depth
{
    public partial class UCDepthResult : UserControl
    {
        /// <summary>
        /// Lower end of the graph scale and of its labels for every model.
        /// </summary>
        private const int FOCUS_MIN = 0;

        /// <summary>
        /// Used twice: as the highest progress value UpdateProgress accepts, and as the width of
        /// the first grid column.
        /// </summary>
        private const int VALID_READ_RATE = 100;

        /// <summary>
        /// RoundNowFocus rounds values below this to a multiple of 5, and values from it upward to
        /// a multiple of 10.
        /// </summary>
        private const int NOW_FOCUS_ROUND_BORDER_VALUE = 200;

        /// <summary>
        /// RoundNearFar leaves magnitudes below this unrounded and truncates larger ones to a
        /// multiple of 10.
        /// </summary>
        private const int NEAR_FAR_ROUND_BORDER_VALUE_MIN = 10;

        /// <summary>
        /// RoundNearFar truncates magnitudes from NEAR_FAR_ROUND_BORDER_VALUE_MIN up to this limit
        /// to a multiple of 5.
        /// </summary>
        private const int NEAR_FAR_ROUND_BORDER_VALUE_MAX = 60;

        /// <summary>
        /// 产品型号对象最大焦距
        /// </summary>
        private readonly Dictionary<string, int> MODEL_TO_FOCUS_MAX = new Dictionary<string, int>
        {
            { "VS200", 5000} ,
            { "VS600", 1000},

        };

        /// <summary>
        /// 景深测试结果集
        /// </summary>
        private List<RptDoFTest> _results = new List<RptDoFTest>();

        /// <summary>
        /// 现在焦距
        /// </summary>
        private int? _distance = null;

        /// <summary>
        /// 排他用オブジェクト
        /// </summary>
        private object _syncObject = new object();

        /// <summary>
        /// 景深読み取りに成功したかどうか
        /// </summary>
        private bool _isSuccessCompleted;

        /// <summary>
        /// 景深読み取りに成功したかどうか
        /// </summary>
        public bool IsSuccessCompleted
        {
            // Holds whatever the latest UpdateGraph or UpdateData call decided, not only results
            // added through AddResult.
            get { return _isSuccessCompleted; }
        }

        /// <summary>
        /// 読み取りした景深
        /// </summary>
        public int ReadDepth { get; private set; }

        /// <summary>
        /// 近値
        /// </summary>
        public int Near { get; private set; }

        /// <summary>
        /// 遠値
        /// </summary>
        public int Far { get; private set; }

        /// <summary>
        /// OK用色
        /// </summary>
        private readonly Color OK_COLOR = Color.Green;

        /// <summary>
        /// OK用色（サブ）
        /// </summary>
        private readonly Color OK_SUB_COLOR = Color.LightGreen;

        /// <summary>
        /// ERROR用色
        /// </summary>
        private readonly Color ERROR_COLOR = Color.Gray;

        /// <summary>
        /// ERROR用色（サブ）
        /// </summary>
        private readonly Color ERROR_SUB_COLOR = Color.LightGray;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCDepthResult()
        {
            // Must run first, because Initialize and the lines below use the controls it creates.
            InitializeComponent();
            // Initialize hides the grid, so the grid is made visible again below.
            Initialize("VS200");

            _dataGridView.Columns[0].ReadOnly = true;
            _dataGridView.Columns[1].ReadOnly = true;
            _dataGridView.Columns[0].Width = VALID_READ_RATE;
            _dataGridView.Columns[1].Width = 150;

            _dataGridView.Visible = true;
            // Row order matters: UpdateResultGrid and UpdateData write to Rows[0] to Rows[3] by
            // index, as mounting height, read depth, near and far.
            _dataGridView.Rows.Add("安装高度");
            _dataGridView.Rows.Add("读取景深");
            _dataGridView.Rows.Add("近处景深");
            _dataGridView.Rows.Add("远处景深");

        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize(string model)
        {
            _segmentGraph.LabelMaxValue = 1000;
            _segmentGraph.LabelMinValue = FOCUS_MIN;
            _segmentGraph.MaxValue = 1000;
            _segmentGraph.MinValue = FOCUS_MIN;
            _segmentGraph.Name = "_segmentGraph";
            _segmentGraph.PlotValue = 0;
            _segmentGraph.PlotValueFormat = "0";
            _segmentGraph.ValueFormat = "0";

            _segmentGraph.LabelMinValue = _segmentGraph.MinValue = FOCUS_MIN;
            // An unknown model falls back to the VS200 range. For example, "VS600" gives 0–1000
            // and "ABC" gives 0–5000.
            _segmentGraph.LabelMaxValue = _segmentGraph.MaxValue = MODEL_TO_FOCUS_MAX.ContainsKey(model) ? MODEL_TO_FOCUS_MAX[model] : MODEL_TO_FOCUS_MAX["VS200"];

            _segmentGraph.Segments.Clear();

            // Draws the gray full-range placeholder. With finished false this never reads
            // _results.
            UpdateGraph(false);

            // Hides the grid until a successful result makes it visible again.
            _dataGridView.Visible = false;
        }

        /// <summary>
        /// 景深現在値セット用処理
        /// </summary>
        /// <param name="distance"></param>
        public void SetNowFocusDistance(int distance)
        {
            // Uses the same lock as AddResult and ClearResult, so the value is never written while
            // those run.
            lock (_syncObject)
            {
                _distance = distance;
            }
        }

        /// <summary>
        /// 測定結果更新処理
        /// </summary>
        /// <param name="result"></param>
        public void AddResult(RptDoFTest result)
        {
            lock (_syncObject)
            {
                _results.Add(result);
                // BFinished must have a value, because .Value throws InvalidOperationException on
                // an empty nullable. UpdateGraph then draws from the result just added, since it
                // reads the last item.
                UpdateGraph(result.BFinished.Value);
            }
        }

        /// <summary>
        /// 景深読み取り失敗、初期化
        /// </summary>
        public void ClearResult()
        {
            lock (_syncObject)
            {
                _results.Clear();
                _distance = null;
                ReadDepth = 0;
                Near = 0;
                Far = 0;
                // Redraws the gray placeholder. UpdateResultGrid only writes on success, so the
                // grid cells keep their previous text.
                UpdateGraph(false);
            }
        }


        /// <summary>
        /// 画面更新処理(開始時)
        /// </summary>
        /// <param name="finished"></param>
        public void UpdateGraph(bool finished)
        {
            // The segment list is cleared first so each redraw replaces the previous segments
            // instead of adding to them.
            _segmentGraph.Segments.Clear();
            _segmentGraph.ClearGraph();

            int near = 0;
            int far = 0, nowFocus = 0;
            RptDoFTest result = _results.LastOrDefault();


            // Example: near 300, far 700 and max 1000 give a green segment from 300 to 700 and a
            // transparent one from 700 to 1000, with the marker at the focus.
            if (finished)
            {
                nowFocus = result.Focus.Value;
                near = result.Nearpos.Value;
                far = result.Remotepos.Value;

                var graphNearFar = new Segment();
                graphNearFar.BackColor = OK_COLOR;
                graphNearFar.GradientBackColor = OK_SUB_COLOR;
                graphNearFar.MinValue = near;
                graphNearFar.MaxValue = far;
                _segmentGraph.Segments.Add(graphNearFar);
                _segmentGraph.PlotValue = nowFocus;
                _segmentGraph.Segments.Add(new Segment
                {
                    BackColor = Color.Transparent,
                    MinValue = far,
                    MaxValue = _segmentGraph.MaxValue
                });
                _isSuccessCompleted = true;

            }
            else
            {
                // The flag is set to false before the ternaries, so they always choose the gray
                // colors, the Low scale position and the full MinValue..MaxValue range.
                _isSuccessCompleted = false;
                var graph = new Segment();
                graph.BackColor = _isSuccessCompleted ? OK_COLOR : ERROR_COLOR;
                graph.GradientBackColor = _isSuccessCompleted ? OK_SUB_COLOR : ERROR_SUB_COLOR;
                graph.ScalePosition = finished ? ValueScalePosition.Hight : ValueScalePosition.Low;
                graph.MinValue = finished ? result.Nearpos.Value : _segmentGraph.MinValue;
                graph.MaxValue = finished ? result.Remotepos.Value : _segmentGraph.MaxValue;
                _segmentGraph.Segments.Add(graph);
            }

            // Adds a transparent segment over the full range whenever the result is not
            // successful.
            if (!_isSuccessCompleted)
            {
                _segmentGraph.Segments.Add(new Segment
                {
                    BackColor = Color.Transparent,
                    MinValue = _segmentGraph.MinValue,
                    MaxValue = _segmentGraph.MaxValue
                });
            }




            // The max-value label is shown only while no successful result is drawn.
            _segmentGraph.VisibleMaxValue = !_isSuccessCompleted;
            _segmentGraph.DrawGraph(_isSuccessCompleted);
            _segmentGraph.Invalidate();

            // When not finished, near, far and nowFocus stay 0, but the grid is only written on
            // success, so those zeros are never shown.
            UpdateResultGrid(near, far, nowFocus, _isSuccessCompleted);
        }

        /// <summary>
        /// グリッド内容更新処理
        /// </summary>
        /// <param name="near"></param>
        /// <param name="far"></param>
        /// <param name="nowFocus"></param>
        /// <param name="isSuccessCompleted"></param>
        private void UpdateResultGrid(int near, int far, int nowFocus, bool isSuccessCompleted)
        {
            if (isSuccessCompleted)
            {
                // Example: far 700 and near 300 give a ReadDepth of 400, shown as "400mm".
                ReadDepth = far - near;
                Near = near;
                Far = far;
                _dataGridView.Rows[0].Cells[1].Value = string.Format(CultureInfo.CurrentCulture, "{0}mm", nowFocus);
                _dataGridView.Rows[1].Cells[1].Value = string.Format(CultureInfo.CurrentCulture, "{0}mm", ReadDepth);
                _dataGridView.Rows[2].Cells[1].Value = string.Format(CultureInfo.CurrentCulture, "{0}mm", near);
                _dataGridView.Rows[3].Cells[1].Value = string.Format(CultureInfo.CurrentCulture, "{0}mm", far);
                _dataGridView.Visible = isSuccessCompleted;
            }
        }

        /// <summary>
        /// 画面更新处理（测试中）
        /// </summary>
        /// <param name="rpt"></param>
        public void UpdateData(RptDoFTest rpt)
        {
            // Draws the same way as UpdateGraph but from rpt directly. It neither stores rpt nor
            // updates ReadDepth, Near or Far.
            _segmentGraph.Segments.Clear();
            _segmentGraph.ClearGraph();

            int near = 0;
            int far = 0, nowFocus = 0;
            bool finished = rpt.BFinished.Value;

            if (finished)
            {
                nowFocus = rpt.Focus.Value;
                near = rpt.Nearpos.Value;
                far = rpt.Remotepos.Value;
                var graphNearFar = new Segment();
                graphNearFar.BackColor = OK_COLOR;
                graphNearFar.GradientBackColor = OK_SUB_COLOR;
                graphNearFar.MinValue = near;
                graphNearFar.MaxValue = far;
                _segmentGraph.Segments.Add(graphNearFar);
                _segmentGraph.PlotValue = nowFocus;
                _segmentGraph.Segments.Add(new Segment
                {
                    BackColor = Color.Transparent,
                    MinValue = far,
                    MaxValue = _segmentGraph.MaxValue
                });
                _isSuccessCompleted = true;
                // Only the finished branch makes the grid visible. An unfinished report updates
                // cell text in a grid that may still be hidden.
                _dataGridView.Visible = true;


            }
            else
            {
                _isSuccessCompleted = false;
                var graph = new Segment();
                graph.BackColor = _isSuccessCompleted ? OK_COLOR : ERROR_COLOR;
                graph.GradientBackColor = _isSuccessCompleted ? OK_SUB_COLOR : ERROR_SUB_COLOR;
                graph.ScalePosition = finished ? ValueScalePosition.Hight : ValueScalePosition.Low;
                graph.MinValue = finished ? rpt.Nearpos.Value : _segmentGraph.MinValue;
                graph.MaxValue = finished ? rpt.Remotepos.Value : _segmentGraph.MaxValue;
                _segmentGraph.Segments.Add(graph);
            }

            if (!_isSuccessCompleted)
            {
                _segmentGraph.Segments.Add(new Segment
                {
                    BackColor = Color.Transparent,
                    MinValue = _segmentGraph.MinValue,
                    MaxValue = _segmentGraph.MaxValue
                });
            }

            _segmentGraph.VisibleMaxValue = !_isSuccessCompleted;
            _segmentGraph.DrawGraph(_isSuccessCompleted);
            _segmentGraph.Invalidate();


            // The grid is written whether or not the report is finished, so Focus, Remotepos and
            // Nearpos must all hold values or .Value throws. Read depth here is Remotepos minus
            // Nearpos.
            _dataGridView.Rows[0].Cells[1].Value = string.Format(CultureInfo.CurrentCulture, "{0}mm", rpt.Focus.Value);
            _dataGridView.Rows[1].Cells[1].Value = string.Format(CultureInfo.CurrentCulture, "{0}mm", rpt.Remotepos.Value - rpt.Nearpos.Value);
            _dataGridView.Rows[2].Cells[1].Value = string.Format(CultureInfo.CurrentCulture, "{0}mm", rpt.Nearpos.Value);
            _dataGridView.Rows[3].Cells[1].Value = string.Format(CultureInfo.CurrentCulture, "{0}mm", rpt.Remotepos.Value);


        }

        public void UpdateProgress(int progress)
        {
            // Out-of-range input is ignored. For example, 150 or -1 leaves the bar at its current
            // value.
            if (0 <= progress && progress <= VALID_READ_RATE)
                progressBar1.Value = progress;
        }

        /// <summary>
        /// 現在焦距丸め処理
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static int RoundNowFocus(int value)
        {
            if (value < NOW_FOCUS_ROUND_BORDER_VALUE)
            {
                // Rounds to the nearest multiple of 5: 123 has remainder 3 and becomes 125, while
                // 122 becomes 120.
                int amari = value % 5;

                if (amari > 2)
                {
                    return value + (5 - amari);
                }
                else
                {
                    return value - amari;
                }
            }
            else
            {
                // Divides by 10, rounds with midpoints away from zero, then multiplies back. For
                // example, 245 becomes 24.5, then 25, then 250.
                return Convert.ToInt32(Math.Round(value / Math.Pow(10, 1), MidpointRounding.AwayFromZero) * Math.Pow(10, 1));
            }
        }

        /// <summary>
        /// 近、遠焦距丸め処理
        /// </summary>
        /// <param name="startFocus"></param>
        /// <param name="endFocus"></param>
        /// <param name="nowFocus"></param>
        private static void RoundNearFar(int startFocus, int endFocus, int nowFocus, out int near, out int far)
        {
            // Both values become offsets from the current focus, so near is negative when
            // startFocus lies below nowFocus.
            near = startFocus - nowFocus;
            far = endFocus - nowFocus;

            // Example: start 300, end 800, focus 500 give near -200 and far 300. Far is then
            // capped to 200, the distance to the near side.
            if (Math.Abs(near) < Math.Abs(far))
            {
                far = Math.Abs(near);
            }

            near = RoundNearFar(near);
            far = RoundNearFar(far);
        }

        /// <summary>
        /// 近、遠焦距丸め処理
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static int RoundNearFar(int value)
        {
            // Below 10 the value is returned unchanged, for example 7 stays 7.
            if (Math.Abs(value) < NEAR_FAR_ROUND_BORDER_VALUE_MIN)
            {
                return value;
            }
            if (NEAR_FAR_ROUND_BORDER_VALUE_MIN <= Math.Abs(value) &&
                Math.Abs(value) < NEAR_FAR_ROUND_BORDER_VALUE_MAX)
            {
                // The C# remainder keeps the sign of value, so this truncates toward zero: 37
                // becomes 35 and -37 becomes -35.
                int amari = value % 5;
                return value - amari;
            }
            else
            {
                // Truncates toward zero to a multiple of 10. For example, 67 becomes 60 and -200
                // stays -200.
                int amari = value % NEAR_FAR_ROUND_BORDER_VALUE_MIN;
                return value - amari;
            }
        }

        private void _dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// InitializeComponent attaches this handler to the grid's CellContentClick. Its empty body
        /// means clicking a cell does nothing.
        /// </summary>
        private void _dataGridView_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
