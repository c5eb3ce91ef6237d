using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using IDManager.DAL;
using IDManager.View.Reading;
using Ixtelin.Reader;
using Ixtelin.Reader.Dev;
using Xunit;

namespace IDManager.Tests.Panels
{
    // The settings tabs of a binary reader: each fills from the reader's changing configuration,
    // an edit writes into it and asks the host to mark the configuration to be sent.
    public class PanelsTests
    {
        static int _count;

        // A reader the device manager holds, its configuration with every field given a value
        // and every list three items, as a loaded configuration has them.
        internal static Reader NewReader(DeviceType_E type, Action<NormalConfigOpt, GlobalOpt> edit = null)
        {
            string sn = "PANEL" + System.Threading.Interlocked.Increment(ref _count);
            var manager = CoreUIManager.Instance.DeviceManager;
            manager.AddDevice(new FindDeviceResp { DevInfo = new DeviceInfo { Sn = sn, DevType = type } });
            var normal = Filled<NormalConfigOpt>();
            var global = Filled<GlobalOpt>();
            edit?.Invoke(normal, global);
            manager.CurrentConfig(sn).NormalCfg = normal;
            manager.CurrentConfig(sn).GlobalCfg = global;
            manager.ChangingConfig(sn).NormalCfg = normal.Clone();
            manager.ChangingConfig(sn).GlobalCfg = global.Clone();
            return new Reader(sn);
        }

        static T Filled<T>() where T : IMessage, new()
        {
            var m = new T();
            Fill(m, 0);
            return m;
        }

        static void Fill(IMessage m, int depth)
        {
            foreach (FieldDescriptor f in m.Descriptor.Fields.InFieldNumberOrder())
            {
                bool wrapper = f.FieldType == FieldType.Message && f.MessageType.File.Package == "google.protobuf";
                if (f.ContainingOneof != null || depth > 6 || (wrapper && f.MessageType.Name == "Any"))
                    continue;
                if (f.IsRepeated)
                {
                    if (f.FieldType == FieldType.Message && !wrapper)
                        for (int i = 0; i < 3; i++)
                        {
                            var item = (IMessage)Activator.CreateInstance(f.MessageType.ClrType);
                            Fill(item, depth + 1);
                            ((IList)f.Accessor.GetValue(m)).Add(item);
                        }
                }
                else if (wrapper)
                    f.Accessor.SetValue(m, Plain(f.MessageType.Fields.InFieldNumberOrder()[0].FieldType));
                else if (f.FieldType == FieldType.Message)
                {
                    var sub = (IMessage)Activator.CreateInstance(f.MessageType.ClrType);
                    Fill(sub, depth + 1);
                    f.Accessor.SetValue(m, sub);
                }
                else if (f.FieldType == FieldType.Enum)
                    f.Accessor.SetValue(m, Enum.ToObject(f.Accessor.GetValue(m).GetType(), f.EnumType.Values.Count > 1 ? f.EnumType.Values[1].Number : 0));
                else if (Plain(f.FieldType) != null)
                    f.Accessor.SetValue(m, Plain(f.FieldType));
            }
        }

        static object Plain(FieldType t)
        {
            switch (t)
            {
                case FieldType.Int32: case FieldType.SInt32: case FieldType.SFixed32: return 1;
                case FieldType.UInt32: case FieldType.Fixed32: return 1u;
                case FieldType.Int64: case FieldType.SInt64: return 1L;
                case FieldType.UInt64: case FieldType.Fixed64: return 1UL;
                case FieldType.Double: return 1.0;
                case FieldType.Float: return 1f;
                case FieldType.Bool: return false;
                case FieldType.String: return "127.0.0.1";
                case FieldType.Bytes: return ByteString.Empty;
                default: return null;
            }
        }

        internal static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        // A panel as UCMainReader makes it: initialised with the reader, then filled on load,
        // with its upload handler counting the requests to mark the configuration changed.
        static T Open<T>(T panel, Reader reader, Action<T, IBaseCtrl.UploadRS> hook, out Func<int> uploads) where T : IBaseCtrl
        {
            int n = 0;
            panel.Initialize(reader);
            panel.OnLoadSucc();
            hook(panel, b => { if (b) n++; });
            uploads = () => n;
            return panel;
        }

        [Fact]
        public void OperationTab_BurstReadModeGoesIntoTheTriggerOptions()
        {
            var reader = NewReader(DeviceType_E.DtypeVs600);
            var tab = Open(new View.Operation.VS600.UCOperation(), reader, (p, h) => p.UploadOperationModeHandler += b => h(b), out var uploads);
            Assert.True(Find<RadioButton>(tab, "_rbReadModeSingle").Checked);

            Find<RadioButton>(tab, "_rbReadModeBurst").Checked = true;

            Assert.Equal(Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E.TrigModeBurst, reader.NormalConfig().TriggerOpt.TriggerOpt.TrigModeE);
            Assert.True(uploads() > 0);
        }

        [Fact]
        public void IOTab_InputFunctionGoesIntoTheInputChannel()
        {
            var reader = NewReader(DeviceType_E.DtypeVs600);
            var tab = Open(new View.IO.UCIOSetting(), reader, (p, h) => p.UploadIOHandler += h, out var uploads);
            var func = Find<ComboBox>(tab, "_comboBoxIn1Func");
            Assert.Equal(0, func.SelectedIndex);

            func.SelectedIndex = 1;

            Assert.Equal((Ixtelin.Reader.Input.Event_E)2, reader.InputOpt().InputOpt.Channels[0].Funcs);
            Assert.True(uploads() > 0);
        }

        [Fact]
        public void RS232Tab_ShowsThePresetHeaderAndWritesTheBaudRate()
        {
            var reader = NewReader(DeviceType_E.DtypeVs600, (n, g) => g.SerialPortOpt.SerialPortOpt.Header = ByteString.CopyFrom(0x02));
            var tab = Open(new View.RS232.UCRS232(), reader, (p, h) => p.UploadRSHandler += h, out var uploads);
            Assert.True(Find<RadioButton>(tab, "_rbHeadStx").Checked);

            var baud = Find<ComboBox>(tab, "_comboBoxBaudRate");
            var before = reader.GlobalOpt().SerialPortOpt.SerialPortOpt.Baudrate;
            baud.SelectedIndex = baud.SelectedIndex == 0 ? 1 : 0;

            Assert.NotEqual(before, reader.GlobalOpt().SerialPortOpt.SerialPortOpt.Baudrate);
            Assert.True(uploads() > 0);
        }

        [Fact]
        public void ImageSavingTab_FtpForOkImagesGoesIntoTheSavingOptions()
        {
            var reader = NewReader(DeviceType_E.DtypeVs600);
            var tab = Open(new View.ImageSaving.UCImageSaving(), reader, (p, h) => p.UploadImageSaveHandler += b => h(b), out var uploads);
            Assert.True(tab.Enabled);

            Find<RadioButton>(tab, "_rbOkImageFtp").Checked = true;

            Assert.Equal(Ixtelin.Reader.Imgsaving.ImgSaving_E.ImgSavingFtp, reader.NormalConfig().ImageOpt.ImageSavingOpt.OkImageSaving);
            Assert.True(uploads() > 0);
        }

        [Fact]
        public void OtherSettingTab_EnterLockGoesIntoTheMiscOptions()
        {
            var reader = NewReader(DeviceType_E.DtypeVs600);
            var tab = Open(new View.UCOtherSetting(), reader, (p, h) => p.UploadOtherHandler += b => h(b), out var uploads);
            var lockEnter = Find<CheckBox>(tab, "_cbLockENT");

            lockEnter.Checked = !lockEnter.Checked;

            Assert.Equal(lockEnter.Checked, reader.NormalConfig().MiscOpt.MiscOpt.BLockEnterBtn);
            Assert.True(uploads() > 0);
        }

        [Fact]
        public void EthernetTab_TypedAddressGoesIntoTheNetworkOptions()
        {
            var reader = NewReader(DeviceType_E.DtypeVs600);
            var tab = Open(new View.Ethernet.VS600.UCEthernet(), reader, (p, h) => p.UploadEthernetHandler += b => h(b), out var uploads);
            var address = Find<Control>(tab, "_ctlEtherIPAddress");
            Assert.Equal("127.0.0.1", address.Controls.OfType<TextBox>().Select(t => t.Text).Aggregate((a, b) => a + "." + b));

            address.Controls.OfType<TextBox>().Last().Text = "9";

            Assert.Equal("127.0.0.9", reader.EthernetOpt().IpAddress);
            Assert.True(uploads() > 0);
        }

        [Fact]
        public void EthernetWizard_ModbusRouteTurnsTheFieldBusOn()
        {
            var global = NewReader(DeviceType_E.DtypeVs600).GlobalOpt();
            using (var wizard = new View.Ethernet.FrmWizard(global.Clone(), View.Ethernet.Detail.PlcProtocol.PLCNONE, View.Ethernet.Detail.MslMode.MSLNONE, 0, false))
            {
                wizard.Show();
                var next = Find<Button>(wizard, "_btnNext");
                next.PerformClick();
                next.PerformClick();
                var step3 = Find<Control>(wizard, "_step3");
                Assert.True(step3.Visible);
                step3.Controls.OfType<RadioButton>().Single(r => r.Text == "Modbus").Checked = true;
                next.PerformClick();
                next.PerformClick();

                Assert.Equal(DialogResult.OK, wizard.DialogResult);
                wizard.ApplyWizerd(global);
            }
            Assert.Equal(Ixtelin.Reader.Net.Fbus.FieldbusOpt.Types.FieldbusType_E.FbusModbus, global.EthernetOpt.FieldbusOpt.FieldbusType);
        }

        // The Reading tab of a connected reader, shown in a window so its buttons can be pressed.
        static UCReadingBase OpenReading(UCReadingBase panel, Reader reader, Form host)
        {
            panel.Dock = DockStyle.Fill;
            host.Controls.Add(panel);
            panel.Initialize(reader);
            panel.OnLoadSucc();
            host.Show();
            return panel;
        }

        [Fact]
        public void ReadingTab_SmartModeGoesIntoTheReadingOptions()
        {
            var reader = NewReader(DeviceType_E.DtypeVs110);
            using (var host = new Form())
            {
                var tab = OpenReading(new View.Reading.VS110.UCReading(), reader, host);
                int uploads = 0;
                tab.UploadUIHandler += b => uploads += b ? 1 : 0;

                Find<CheckBox>(tab, "_chkSmartMode").Checked = true;

                Assert.True(reader.ReadingOpt().EnableSmartMode);
                Assert.Equal(1, uploads);
            }
        }

        [Fact]
        public void ReadingTab_OneTestRunsBesideTheMonitorAndShowsItsReport()
        {
            var reader = NewReader(DeviceType_E.DtypeVs600);
            using (var host = new Form())
            {
                var tab = OpenReading(new View.Reading.VS600.UCReading(), reader, host);
                bool frozen = false;
                tab.FreezeUIHandler += b => frozen = b;
                Find<Button>(tab, "_btnMonitor").PerformClick();
                Assert.False(frozen);

                Find<Button>(tab, "_btnReadRate").PerformClick();
                Assert.True(frozen);
                Assert.False(tab.IsIdleOrMonitor());
                Assert.False(Find<Button>(tab, "_btnTact").Enabled);
                Assert.True(Find<Button>(tab, "_btnMonitor").Enabled);

                reader.Events.HandleReportReadRateTest(this, new ReaderEvents.ReadRateEventArgs(new Ixtelin.Reader.Test.RptReadRate { ReadRate = 87 }));
                Assert.Contains("87%", Find<Label>(tab, "_lblStatus").Text);

                Find<Button>(tab, "_btnReadRate").PerformClick();
                Assert.False(frozen);
                Assert.True(Find<Button>(tab, "_btnTact").Enabled);
            }
        }

        [Fact]
        public void ReadingTab_FinishedDepthReportGivesTheDepthAndEndsTheTest()
        {
            var reader = NewReader(DeviceType_E.DtypeVs200);
            using (var host = new Form())
            {
                var tab = OpenReading(new View.Reading.VS200.UCReading(), reader, host);
                Find<Button>(tab, "_btnDOF").PerformClick();
                Assert.False(tab.IsIdleOrMonitor());

                reader.Events.HandleReportDoFTest(this, new ReaderEvents.DoFTestEventArgs(new Ixtelin.Reader.Test.RptDoFTest
                { BankId = 1, Nearpos = 150, Remotepos = 400, Focus = 200, Readrate = 100, BFinished = true }));

                var depth = FindAll<View.Reading.Depth.UCDepthResult>(tab).Single();
                Assert.Equal(250, depth.ReadDepth);
                Assert.True(tab.IsIdleOrMonitor());
            }
        }

        [Fact]
        public void ReadingTabVS630_TuneStartsWithTheEditedTuneOptions()
        {
            var reader = NewReader(DeviceType_E.DtypeVs630);
            using (var host = new Form())
            {
                var tab = OpenReading(new View.Reading.VS630.UCReading(), reader, host);
                var limit = Find<TextBox>(tab, "txtExpUpLimit");
                Assert.Equal("1", limit.Text);
                limit.Text = "5000";

                Find<Button>(tab, "_btnAutoTune").PerformClick();

                Assert.Equal(5000, reader.AutoTuneOpt().TuneOpt.ExposureUpLimit);
                Assert.False(tab.IsIdleOrMonitor());
            }
        }

        [Fact]
        public void ScriptEditor_GivesTheEditedScriptBackAndFoldsItsRegions()
        {
            string script = "#region fields\nvar a = 1;\n#endregion\nfunction f() {\n}\n";
            using (var editor = new View.Javascript.FrmJavascript(View.Javascript.FrmJavascript.JSFileType.JsDataFormat, script))
            {
                var text = FindAll<ICSharpCode.TextEditor.TextEditorControl>(editor).Single();
                Assert.Equal(script, editor.Script);
                Assert.Single(text.Document.FoldingManager.FoldMarkers);

                text.Text = "x";
                Assert.Equal("x", editor.Script);
            }
        }

        internal static System.Collections.Generic.IEnumerable<T> FindAll<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T t) yield return t;
                foreach (var inner in FindAll<T>(c)) yield return inner;
            }
        }
    }
}
