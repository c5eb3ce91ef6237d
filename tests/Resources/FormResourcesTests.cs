using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using IDManager.Properties;
using Xunit;

namespace IDManager.Tests
{
    // The forms take their layout from their .resources through ComponentResourceManager in
    // InitializeComponent; a missing resource set or an entry Mono cannot read stops the form.
    public class FormResourcesTests
    {
        // Reads the .resources a form of this name asks for, without the form's type.
        private class FormResources : ComponentResourceManager
        {
            private readonly ResourceManager _set;

            public FormResources(string typeName)
            {
                _set = new ResourceManager(typeName, typeof(Resources).Assembly);
            }

            public override ResourceSet GetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents)
            {
                return _set.GetResourceSet(culture, createIfNotExists, tryParents);
            }

            public override object GetObject(string name)
            {
                return _set.GetObject(name);
            }

            public override string GetString(string name)
            {
                return _set.GetString(name);
            }
        }

        [Fact]
        public void FormLayoutsLoadUnderMono()
        {
            // Every entry of every embedded .resources reads back under Mono.
            var assembly = typeof(Resources).Assembly;
            var names = assembly.GetManifestResourceNames();
            foreach (string name in names)
            {
                var set = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly)
                    .GetResourceSet(CultureInfo.InvariantCulture, true, false);
                foreach (DictionaryEntry entry in set)
                    Assert.NotNull(entry.Value);
            }
            foreach (string form in new[] { "View.FormMain", "View.UCDeviceList", "View.Main.FrmInterfaceSel",
                "View.Main.FrmAbout", "View.Main.RestoreSelect", "View.Bank.VS110.UCBank" })
                Assert.Contains("IDManager." + form + ".resources", names);

            var main = new FormResources("IDManager.View.FormMain");
            var form1 = new Form();
            main.ApplyResources(form1, "$this");
            Assert.Equal("IDManager", form1.Text);
            Assert.Equal("English", main.GetString("_comboLanguage.Items1"));
            var table = new TableLayoutPanel();
            main.ApplyResources(table, "tableLayoutPanel1");
            Assert.Equal(2, table.ColumnCount);
            Assert.Equal(SizeType.Absolute, table.ColumnStyles[0].SizeType);
            Assert.Equal(DockStyle.Fill, table.Dock);

            var list = new FormResources("IDManager.View.UCDeviceList");
            var images = new ImageList();
            images.ImageStream = (ImageListStreamer)list.GetObject("connectImgList.ImageStream");
            images.Images.SetKeyName(1, "connected.png");
            Assert.Equal(2, images.Images.Count);
        }
    }
}
