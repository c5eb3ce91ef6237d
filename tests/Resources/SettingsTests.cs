using IDManager.Properties;
using Xunit;

namespace IDManager.Tests
{
    // The language switch stores Settings.Default.lan and saves it; FormMain reads it back at
    // the next start.
    public class SettingsTests
    {
        [Fact]
        public void LanguageIsSavedAndReadBack()
        {
            try
            {
                Settings.Default.Reset();
                Assert.Equal("zh", Settings.Default.lan);
                Settings.Default.lan = "en";
                Settings.Default.Save();
                Settings.Default.Reload();
                Assert.Equal("en", Settings.Default.lan);
            }
            finally
            {
                Settings.Default.Reset();
            }
        }
    }
}
