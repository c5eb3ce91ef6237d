using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using ICSharpCode.TextEditor.Document;
using IDManager.DAL;
using IDManager.View.Reading;
using Ixtelin.Reader;
using Ixtelin.Reader.Dev;
using Xunit;

namespace IDManager.Tests.Panels
{
    // Rules the settings tabs rest on, on a configuration held in memory: how a loaded value
    // shows, the network wizard's route, the reading tests' turns, the VS630 tune options and the
    // script editor.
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

        [Fact]
        public void RS232Tab_ShowsAPresetHeaderAsItsChoiceAndAnyOtherAsOwnBytes()
        {
            var preset = NewReader(DeviceType_E.DtypeVs600, (n, g) => g.SerialPortOpt.SerialPortOpt.Header = ByteString.CopyFrom(0x02));
            var tab = new View.RS232.UCRS232();
            tab.Initialize(preset);
            tab.OnLoadSucc();
            Assert.True(Find<RadioButton>(tab, "_rbHeadStx").Checked);

            var own = NewReader(DeviceType_E.DtypeVs600, (n, g) => g.SerialPortOpt.SerialPortOpt.Header = ByteString.CopyFrom(0x02, 0x41));
            tab = new View.RS232.UCRS232();
            tab.Initialize(own);
            tab.OnLoadSucc();
            Assert.True(Find<RadioButton>(tab, "_rbHeadSelf").Checked);
            Assert.Equal("0241", Find<TextBox>(tab, "_tbHostHeadHex").Text);
        }

        [Fact]
        public void EthernetWizard_ModbusRouteTurnsTheFieldBusOn()
        {
            var global = NewReader(DeviceType_E.DtypeVs600).GlobalOpt();
            using (var wizard = new View.Ethernet.FrmWizard(global.Clone(), View.Ethernet.Detail.PlcProtocol.PLCNONE, View.Ethernet.Detail.MslMode.MSLNONE, 0, false))
            {
                // Modal, as UCEthernet opens it: the closed wizard keeps its (hidden) steps.
                bool step3Shown = false;
                wizard.Shown += (s, e) =>
                {
                    var next = Find<Button>(wizard, "_btnNext");
                    next.PerformClick();
                    next.PerformClick();
                    var step3 = Find<Control>(wizard, "_step3");
                    step3Shown = step3.Visible;
                    step3.Controls.OfType<RadioButton>().Single(r => r.Text == "Modbus").Checked = true;
                    next.PerformClick();
                    next.PerformClick();
                };

                Assert.Equal(DialogResult.OK, wizard.ShowDialog());
                Assert.True(step3Shown);
                wizard.ApplyWizerd(global);
            }
            Assert.Equal(Ixtelin.Reader.Net.Fbus.FieldbusOpt.Types.FieldbusType_E.FbusModbus, global.EthernetOpt.FieldbusOpt.FieldbusType);
        }

        [Fact]
        public void EthernetTabVS120_KeepsAnEditedSubnetMask()
        {
            var reader = NewReader(DeviceType_E.DtypeVs120);
            var tab = new View.Ethernet.VS120.UCEthernet();
            tab.Initialize(reader);
            tab.OnLoadSucc();
            Find<Control>(tab, "_ctlEtherSubnet").Controls.OfType<TextBox>().Last().Text = "0";
            Assert.Equal("127.0.0.0", reader.GlobalOpt().EthernetOpt.LocalNwkOpt.Submask);
            Assert.Equal("127.0.0.1", reader.GlobalOpt().EthernetOpt.LocalNwkOpt.Gateway);
        }

        [Fact]
        public void IOTab_ShowsTheStoredExternalLightOfOut3()
        {
            var reader = NewReader(DeviceType_E.DtypeVs600, (n, g) =>
            {
                n.OutputOpt.OutputOpt.Channels[2].Funcs = 0;
                n.OutputOpt.OutputOpt.Channels[2].EnableExtLight = true;
            });
            var tab = new View.IO.UCIOSetting();
            tab.Initialize(reader);
            tab.OnLoadSucc();
            Assert.True(Find<CheckBox>(Find<Control>(tab, "_outFunctionView3"), "_checkBoxExtLight").Checked);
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
            string script = "#region fields\nvar a = 1;\n#endregion\nfunction f()\n{\n}\n";
            using (var editor = new View.Javascript.FrmJavascript(View.Javascript.FrmJavascript.JSFileType.JsDataFormat, script))
            {
                var text = FindAll<ICSharpCode.TextEditor.TextEditorControl>(editor).Single();
                Assert.Equal(script, editor.Script);
                // A #region pair and a brace block each fold from their opening line to their closing line.
                Assert.Equal(new[] { (0, 2, FoldType.Unspecified), (4, 5, FoldType.TypeBody) },
                    text.Document.FoldingManager.FoldMarkers.Select(m => (m.StartLine, m.EndLine, m.FoldType)).OrderBy(f => f.Item1));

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
