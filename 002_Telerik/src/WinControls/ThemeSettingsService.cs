/*
 * Works out which theme name the application should start with, using the appSettings of the
 * executable's configuration file. GetDefaultThemeName reads the configured name. For any name
 * other than ControlDefault or Fluent, it looks up an assembly name and a type name and then
 * instantiates that type. Built-in names are resolved through the static AllThemes table. Other
 * names are resolved through two further appSettings keys. Any missing value or exception ends in
 * FallBackTheme. The internal overloads take a Configuration argument, while the private wrappers
 * open the executable's configuration again on each call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;

namespace Telerik.WinControls
{
    /// <summary>
    /// Implements the functionality to detect the default Telerik WinControls Theme to be used.
    /// The default theme can be overriden in the application config file
    /// </summary>
    internal static class ThemeSettingsService
    {
        /// <summary>
        /// Defines the theme to be applied if no custom theme is specified. This is the ControlDefault theme.
        /// </summary>
        internal const string FallBackTheme = "ControlDefault";

        /// <summary>
        /// The new name for the ControlDefault Theme.
        /// </summary>
        internal const string FluentTheme = "Fluent";

        /// <summary>
        /// Joined with a theme name before it is passed to BuildFullAssemblyName; for example,
        /// "Aqua" becomes "Telerik.WinControls.Themes.Aqua".
        /// </summary>
        internal const string ThemeAssemblyPrefix = "Telerik.WinControls.Themes.";

        /// <summary>
        /// The theme name fills {0}, so "Office2019Dark" gives
        /// "Telerik.WinControls.Themes.Office2019DarkTheme", even though its assembly is the shared
        /// Office2019 one.
        /// </summary>
        internal const string ThemeTypeFormat = "Telerik.WinControls.Themes.{0}Theme";

        /// <summary>
        /// Looked up in appSettings; the type and assembly keys below are read only when the theme
        /// name is not a key of AllThemes.
        /// </summary>
        internal const string ThemeNameSettingKey = "TelerikWinFormsThemeName";

        internal const string TelerikWinFormsThemeType = "TelerikWinFormsThemeType";

        internal const string ThemeAssemblySettingKey = "TelerikWinFormsThemeAssemblyName";

        /// <summary>
        /// Maps each theme name to the result of BuildFullAssemblyName for its assembly; keys use
        /// the dictionary's default case-sensitive comparison.
        /// </summary>
        private static IDictionary<string, string> allThemes;

        static ThemeSettingsService()
        {
            allThemes = new Dictionary<string, string>();

            string[] temp = new string[]
            {
                "Aqua",
                "Breeze",
                "Crystal",
                "CrystalDark",
                "Desert",
                "FluentDark",
                "HighContrastBlack",
                "Material",
                "MaterialBlueGrey",
                "MaterialPink",
                "MaterialTeal",
                "Office2007Black",
                "Office2007Silver",
                "Office2010Black",
                "Office2010Blue",
                "Office2010Silver",
                "Office2013Dark",
                "Office2013Light",
                "TelerikMetro",
                "TelerikMetroBlue",
                "TelerikMetroTouch",
                "Windows7",
                "Windows8",
                "VisualStudio2012Dark",
                "VisualStudio2012Light"
            };

            // Add throws on a duplicate key, so every name must appear only once across this array
            // and the explicit entries below; a throw here would make the whole class unusable.
            foreach (string theme in temp)
            {
                allThemes.Add(theme, MetadataProvider.BuildFullAssemblyName(ThemeAssemblyPrefix + theme));
            }

            // Several themes share one assembly.
            allThemes.Add("Office2019Light", MetadataProvider.BuildFullAssemblyName("Telerik.WinControls.Themes.Office2019"));
            // The key still decides the type name through ThemeTypeFormat, so shared-assembly
            // entries differ only in the theme class they create.
            allThemes.Add("Office2019Dark", MetadataProvider.BuildFullAssemblyName("Telerik.WinControls.Themes.Office2019"));
            allThemes.Add("Office2019Gray", MetadataProvider.BuildFullAssemblyName("Telerik.WinControls.Themes.Office2019"));
            allThemes.Add("VisualStudio2022Light", MetadataProvider.BuildFullAssemblyName("Telerik.WinControls.Themes.VisualStudio2022"));
            allThemes.Add("VisualStudio2022Dark", MetadataProvider.BuildFullAssemblyName("Telerik.WinControls.Themes.VisualStudio2022"));
            allThemes.Add("Windows11", MetadataProvider.BuildFullAssemblyName("Telerik.WinControls.Themes.Windows11"));
            allThemes.Add("Windows11Dark", MetadataProvider.BuildFullAssemblyName("Telerik.WinControls.Themes.Windows11"));
            allThemes.Add("Windows11HighContrast", MetadataProvider.BuildFullAssemblyName("Telerik.WinControls.Themes.Windows11"));
            allThemes.Add("Windows11Compact", MetadataProvider.BuildFullAssemblyName("Telerik.WinControls.Themes.Windows11"));
            allThemes.Add("Windows11CompactDark", MetadataProvider.BuildFullAssemblyName("Telerik.WinControls.Themes.Windows11"));
        }

        /// <summary>
        /// Returns the same dictionary instance the class uses for its own lookups, not a copy.
        /// </summary>
        internal static IDictionary<string, string> AllThemes
        {
            get
            {
                return allThemes;
            }
        }

        /// <summary>
        /// Gets the default Theme name, which is applicable to this execution instance.
        /// The result is influenced by settings in the application config file.
        /// </summary>
        internal static string GetDefaultThemeName()
        {
            // Left null when the setting is absent, and the ?? on the return then supplies
            // FallBackTheme.
            string defaultThemeName;
            try
            {
                if (TryReadThemeName(out defaultThemeName))
                {
                    LoadDefaultTheme(ref defaultThemeName);
                }
            }
            catch
            {
                // Any failure, from opening the configuration to loading the theme, is swallowed
                // here, so callers always receive a name.
                defaultThemeName = ThemeSettingsService.FallBackTheme;
            }

            return defaultThemeName ?? ThemeSettingsService.FallBackTheme;
        }

        #region Internal methods

        internal static bool TryReadThemeName(Configuration configuration, out string defaultThemeName)
        {
            if (configuration == null)
            {
                defaultThemeName = null;
                return false;
            }

            // A missing key yields a null element, and the null-conditional turns that into a null
            // name and a false result.
            var setting = configuration.AppSettings.Settings[ThemeNameSettingKey];
            defaultThemeName = setting?.Value;

            return defaultThemeName != null;
        }

        internal static bool TryGetThemeAssemblyName(Configuration configuration, out string assemblyName, string themeNameKey, bool considerAssemblySafe = false)
        {
            if (configuration == null)
            {
                assemblyName = null;
                return false;
            }

            // Built-in names win over the configured assembly key, so that key matters only for
            // names outside AllThemes.
            if (AllThemes.ContainsKey(themeNameKey))
            {
                assemblyName = AllThemes[themeNameKey];
            }
            else
            {
                var assemblyKey = configuration.AppSettings.Settings[ThemeAssemblySettingKey];
                if (assemblyKey == null)
                {
                    assemblyName = null;
                    return false;
                }

                // Unless considerAssemblySafe is set, the configured value is accepted only if it
                // exactly equals the FullName of an assembly referenced by the entry assembly. A
                // null entry assembly, or no match, gives null and a false result. The private
                // wrapper always passes the default false.
                assemblyName = !considerAssemblySafe
                    ? (Assembly.GetEntryAssembly()?.GetReferencedAssemblies()?.Where(a => a.FullName == assemblyKey.Value).FirstOrDefault()?.FullName)
                    : assemblyKey.Value;
            }

            return assemblyName != null;
        }

        internal static bool TryGetThemeType(Configuration configuration, out string themeType, string themeNameKey)
        {
            if (configuration == null)
            {
                themeType = null;
                return false;
            }

            if (AllThemes.ContainsKey(themeNameKey))
            {
                // For example, "Windows11Compact" gives
                // "Telerik.WinControls.Themes.Windows11CompactTheme".
                themeType = string.Format(ThemeTypeFormat, themeNameKey);
            }
            else
            {
                // This configured type applies to every name not in AllThemes, whatever that name
                // is.
                var themeKey = configuration.AppSettings.Settings[TelerikWinFormsThemeType];
                themeType = themeKey?.Value;
            }

            return themeType != null;
        }
        #endregion

        #region Private members

        private static bool TryReadThemeName(out string defaultThemeName)
        {
            return TryReadThemeName(
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None),
                out defaultThemeName);
        }

        private static void LoadDefaultTheme(ref string controlDefaultThemeName)
        {
            // Uses ordinal, case-sensitive equality, so a value such as "fluent" is not caught
            // here and goes through the lookup instead.
            if (controlDefaultThemeName == ThemeSettingsService.FallBackTheme ||
                controlDefaultThemeName == ThemeSettingsService.FluentTheme)
            {
                // the ControlDefault theme is already loaded or is the default theme to be used in the absence of user settings
                return;
            }

            // Because of short-circuiting, the type name is looked up only after an assembly name
            // was found; a failure of either lookup falls back.
            if (TryGetThemeAssemblyName(out string assemblyName, controlDefaultThemeName) &&
                TryGetThemeType(out string themeType, controlDefaultThemeName))
            {
                // load it, apply it
                try
                {
                    // Loads the assembly by name and runs the type's parameterless constructor;
                    // the returned handle is not kept.
                    Activator.CreateInstance(assemblyName, themeType);
                }
                catch
                {
                    // Resetting the name keeps GetDefaultThemeName from reporting a theme whose
                    // creation failed.
                    controlDefaultThemeName = ThemeSettingsService.FallBackTheme;
                }
            }
            else
            {
                controlDefaultThemeName = ThemeSettingsService.FallBackTheme;
            }
        }

        /// <summary>
        /// Opens the executable's configuration afresh instead of reusing the one read by
        /// TryReadThemeName.
        /// </summary>
        private static bool TryGetThemeAssemblyName(out string assemblyName, string themeNameKey)
        {
            return TryGetThemeAssemblyName(
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None),
                out assemblyName,
                themeNameKey);
        }

        private static bool TryGetThemeType(out string themeType, string themeNameKey)
        {
            return TryGetThemeType(
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None),
                out themeType,
                themeNameKey);
        }
        #endregion
    }
}
