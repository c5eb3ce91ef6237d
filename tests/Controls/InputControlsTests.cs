using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using IDManager.Midware.UITools;
using IDManager.Midware.UImageViewer;
using IDManager.ZComponent;
using Xunit;

namespace IDManager.Tests.Controls
{
    // The settings panels' input controls: the characters each box takes, the value a numeric
    // box reports and refuses, and the address the IP control hands to the Ethernet panels.
    public class InputControlsTests
    {
        private class TypedTextBox : LimitedTextBox
        {
            public bool Type(char c)
            {
                var e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return !e.Handled;
            }
        }

        private class TypedNumericTextBox : NumericTextBox
        {
            public bool Type(char c)
            {
                var e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                if (!e.Handled)
                    SelectedText = c.ToString();
                return !e.Handled;
            }

            public void Key(Keys key) => OnKeyDown(new KeyEventArgs(key));

            public bool Leave()
            {
                var e = new CancelEventArgs();
                OnValidating(e);
                return !e.Cancel;
            }
        }

        private class WheeledUpDown : MatchCustomNumericUpDown
        {
            public void Wheel(int delta) => OnMouseWheel(new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
        }

        private class DraggedViewer : UCLiveViewer
        {
            public void Drag(MouseButtons button, Point from, Point to)
            {
                OnMouseDown(new MouseEventArgs(button, 1, from.X, from.Y, 0));
                OnMouseMove(new MouseEventArgs(button, 0, to.X, to.Y, 0));
                OnMouseUp(new MouseEventArgs(button, 1, to.X, to.Y, 0));
            }
        }

        [Fact]
        public void LimitedTextBoxTakesOnlyWhatItsLimitAllows()
        {
            var cases = new (LimitType limit, string accepted, string refused)[]
            {
                (LimitType.None, "a1-･", ""),
                (LimitType.Numeric, "09", "a-. "),
                (LimitType.Hex, "09afAF", "gG- "),
                (LimitType.Ascii, " ~aZ0", "･é"),
                (LimitType.LetterOrNumeric, "aZ09", " -_é"),
                // the names the panels use for the same kinds
                (LimitType.Int, "5", "x"),
                (LimitType.AscII, "x", "･"),
            };
            using (var box = new TypedTextBox())
            {
                foreach (var (limit, accepted, refused) in cases)
                {
                    box.Limit = limit;
                    Assert.All(accepted, c => Assert.True(box.Type(c), $"{limit} refuses '{c}'"));
                    Assert.All(refused, c => Assert.False(box.Type(c), $"{limit} takes '{c}'"));
                    Assert.True(box.Type('\b'), $"{limit} refuses Backspace");
                }
            }
        }

        [Fact]
        public void NumericTextBoxTakesNumbersInRangeAndRefusesTheRest()
        {
            using (var box = new TypedNumericTextBox { Minimum = 0, Maximum = 255 })
            {
                int changes = 0;
                box.ValueChanged += (s, e) => changes++;

                box.Text = "";
                Assert.True(box.Type('2'));
                Assert.True(box.Type('5'));
                Assert.Equal(25m, box.Value);
                Assert.False(box.Type('-'));
                Assert.False(box.Type('.'));
                Assert.False(box.Type('a'));

                // out of range: Value keeps the last number in range
                box.Text = "300";
                Assert.Equal(25m, box.Value);
                Assert.Equal(2, changes);

                box.Value = 1000;
                Assert.Equal(255m, box.Value);
                Assert.Equal("255", box.Text);
                box.Key(Keys.Up);
                Assert.Equal(255m, box.Value);
                box.Key(Keys.Down);
                Assert.Equal(254m, box.Value);

                box.AllowMinus = true;
                box.DecimalPlaces = 1;
                box.Minimum = -10;
                box.Text = "";
                Assert.True(box.Type('-'));
                Assert.False(box.Type('-'));
                Assert.True(box.Type('1'));
                Assert.True(box.Type('.'));
                Assert.False(box.Type('.'));
                Assert.True(box.Type('5'));
                Assert.Equal(-1.5m, box.Value);
                Assert.True(box.Leave());
                Assert.Equal("-1.5", box.Text);
            }
        }

        [Fact]
        public void NumericTextBoxCancelsLeavingWithTextOutOfRangeThenTakesAGoodValue()
        {
            // As on the network wizard's pages: the box on a page, the buttons on a footer, in a
            // modal dialog; Tab leaves the page for the footer.
            using (var owner = new Form())
            using (var dialog = new Form())
            {
                var box = new NumericTextBox { Minimum = 1, Maximum = 65535, Value = 9000, AppName = "IDManager" };
                var page = new UserControl { Dock = DockStyle.Fill };
                var footer = new UserControl { Dock = DockStyle.Bottom };
                var back = new Button();
                page.Controls.Add(box);
                footer.Controls.Add(back);
                dialog.Controls.AddRange(new Control[] { page, footer });
                bool seenByHandler = false;
                box.Validating += (s, e) => seenByHandler |= e.Cancel;
                var warnings = new HashSet<Form>();
                bool focusKept = false, taken = false;
                Exception thrown = null;
                System.Threading.ThreadExceptionEventHandler onThrow = (s, e) => thrown = e.Exception;
                Application.ThreadException += onThrow;
                // The warning is modal: close it from its own message loop.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != owner && f != dialog).ToList())
                    {
                        warnings.Add(f);
                        f.Close();
                    }
                };
                Action tab = () => dialog.SelectNextControl(dialog.ActiveControl, true, true, true, true);
                dialog.Shown += (s, e) =>
                {
                    timer.Start();
                    box.Focus();
                    box.Text = "70000";
                    tab();
                    focusKept = Start.ReaderJobsTests.Until(() => warnings.Count > 0 && box.Focused);
                    box.Text = "9500";
                    tab();
                    taken = Start.ReaderJobsTests.Until(() => back.Focused);
                    dialog.Close();
                };
                owner.Show();
                dialog.ShowDialog(owner);
                timer.Dispose();
                Application.ThreadException -= onThrow;

                Assert.True(seenByHandler);
                Assert.Single(warnings);
                Assert.True(focusKept);
                Assert.Null(thrown);
                Assert.True(taken);
                Assert.Equal(9500m, box.Value);
            }
        }

        [Fact]
        public void IPAddressInputViewReportsOnlyWholeAddresses()
        {
            using (var view = new IPAddressInputView())
            {
                var boxes = view.Controls.OfType<TextBox>().ToList();
                int changes = 0;
                view.ValueChanged += (s, e) => changes++;
                bool cancelled = false;
                view.IPAddressValidating += (s, e) => cancelled = e.Cancel;

                view.IPAddress = IPAddress.Parse("127.0.0.10");
                Assert.Equal(new[] { "127", "0", "0", "10" }, boxes.Select(b => b.Text));
                Assert.Equal(0, changes);

                boxes[3].Text = "";
                Assert.Null(view.IPAddress);
                Assert.False(view.IsEmptyAddress());
                Assert.Equal(0, changes);
                view.GetType().GetMethod("OnValidating", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new CancelEventArgs() });
                Assert.True(cancelled);

                boxes[3].Text = "300";
                Assert.Equal("255", boxes[3].Text);
                Assert.Equal(IPAddress.Parse("127.0.0.255"), view.IPAddress);
                Assert.Equal(1, changes);

                view.IPAddress = null;
                Assert.True(view.IsEmptyAddress());
            }
        }

        [Fact]
        public void LiveViewerRegionsDrawnByMouseAreInSensorPixels()
        {
            using (var viewer = new DraggedViewer { Size = new Size(200, 100), SizeMode = PictureBoxSizeMode.Zoom, SensorSize = new Size(400, 200) })
            {
                int changes = 0;
                viewer.ROIChanged += (s, e) => changes++;

                viewer.Drag(MouseButtons.Left, new Point(20, 10), new Point(70, 60));
                var roi = Assert.Single(viewer.GetSensorROIs());
                Assert.Equal(1, roi.Id);
                Assert.Equal(new Rectangle(40, 20, 100, 100), roi.Rect);

                // dragging its inside moves it; the border stops it
                viewer.Drag(MouseButtons.Left, new Point(40, 30), new Point(240, 30));
                Assert.Equal(new Rectangle(300, 20, 100, 100), viewer.GetSensorROIs()[0].Rect);

                viewer.Drag(MouseButtons.Right, new Point(180, 30), new Point(180, 30));
                Assert.Empty(viewer.GetSensorROIs());
                Assert.Equal(3, changes);
            }
        }

        [Fact]
        public void GridSettingLaysItsGridOfRegionsOverTheSensor()
        {
            using (var form = new Form { Size = new Size(300, 200) })
            using (var viewer = new UCLiveViewer { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, SensorSize = new Size(400, 200) })
            {
                form.Controls.Add(viewer);
                form.Show();
                int changes = 0;
                viewer.ROIChanged += (s, e) => changes++;
                // The dialog is modal: set 4 columns and press OK from its own message loop.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var dlg = Application.OpenForms.OfType<FrmGridROISetting>().FirstOrDefault();
                    if (dlg == null) return;
                    timer.Stop();
                    ((NumericUpDown)dlg.Controls.Find("_numericUpDownDivH", true).Single()).Value = 4;
                    ((Button)dlg.AcceptButton).PerformClick();
                };
                timer.Start();
                viewer.SetGridROIs();
                timer.Dispose();

                var rois = viewer.GetSensorROIs();
                Assert.Equal(1, changes);
                Assert.Equal(Enumerable.Range(1, 8), rois.Select(r => r.Id));
                Assert.Equal(new Rectangle(0, 0, 100, 100), rois[0].Rect);
                Assert.Equal(new Rectangle(300, 100, 100, 100), rois[7].Rect);
            }
        }

        [Fact]
        public void NumericUpDownWheelStepsUnlessAHandlerStopsIt()
        {
            using (var upDown = new WheeledUpDown { Maximum = 100, Value = 10, EnabledExtra = true, SlowWheel = true })
            {
                upDown.Wheel(120);
                Assert.Equal(11m, upDown.Value);
                upDown.Wheel(-360);
                Assert.Equal(10m, upDown.Value);

                // the reading panels stop the wheel so that scrolling sends no device command
                upDown.MouseWheel += (s, e) => ((HandledMouseEventArgs)e).Handled = true;
                upDown.Wheel(120);
                Assert.Equal(10m, upDown.Value);
            }
        }
    }
}
