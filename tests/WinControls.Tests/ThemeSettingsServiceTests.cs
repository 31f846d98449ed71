using System.Configuration;
using System.IO;
using Telerik.WinControls;
using Xunit;

namespace WinControls.Tests
{
    public class ThemeSettingsServiceTests
    {
        private static Configuration Open(string settings)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<?xml version=\"1.0\"?><configuration><appSettings>" + settings + "</appSettings></configuration>");
            return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = path }, ConfigurationUserLevel.None);
        }

        [Fact]
        public void ReadsThemeNameAndResolvesKnownAndCustomThemes()
        {
            Configuration config = Open("<add key=\"TelerikWinFormsThemeName\" value=\"Office2019Dark\"/>"
                + "<add key=\"TelerikWinFormsThemeType\" value=\"My.CustomTheme\"/>"
                + "<add key=\"TelerikWinFormsThemeAssemblyName\" value=\"My.Themes\"/>");

            Assert.True(ThemeSettingsService.TryReadThemeName(config, out string name));
            Assert.Equal("Office2019Dark", name);

            Assert.True(ThemeSettingsService.TryGetThemeAssemblyName(config, out string assembly, name));
            Assert.StartsWith("Telerik.WinControls.Themes.Office2019, Version=", assembly);
            Assert.True(ThemeSettingsService.TryGetThemeType(config, out string type, name));
            Assert.Equal("Telerik.WinControls.Themes.Office2019DarkTheme", type);

            // An unknown theme takes both names from the settings; the assembly only when considered safe.
            Assert.True(ThemeSettingsService.TryGetThemeType(config, out type, "Custom"));
            Assert.Equal("My.CustomTheme", type);
            Assert.True(ThemeSettingsService.TryGetThemeAssemblyName(config, out assembly, "Custom", true));
            Assert.Equal("My.Themes", assembly);
            Assert.False(ThemeSettingsService.TryReadThemeName(Open(""), out name));
        }
    }
}
