using System.Drawing;
using System.Linq;
using System.Reflection;
using IDManager.Properties;
using Xunit;

namespace IDManager.Tests
{
    // The panels fill their labels and combo items from Properties.Resources in their
    // constructors; a missing key gives null and the panel throws.
    public class ResourcesTests
    {
        [Fact]
        public void EveryStringAndBitmapLoadsUnderMono()
        {
            Assert.Equal("Burst", Resources.ACT_READMODE_BURST);
            Assert.Equal("The preset data is longer than the valid digits (4).",
                string.Format(Resources.WARN_PRESETDATA_VALID_DIGIT_OVER, 4));
            using (Bitmap add = Resources.add_30px)
                Assert.Equal(new Size(30, 30), add.Size);

            var missing = typeof(Resources)
                .GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string) || p.PropertyType == typeof(Bitmap))
                .Where(p => p.GetValue(null) == null)
                .Select(p => p.Name).ToList();
            Assert.Empty(missing);
        }
    }
}
