namespace SELVETIA.My {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.4.0.0")]
    internal sealed partial class MySettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static bool addedHandler;
        
        private static object addedHandlerLockObject = new object();
        
        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

        public MySettings() {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private static void AutoSaveSettings(object sender, global::System.EventArgs e) {
            if ((global::SELVETIA.My.MyProject.Application.SaveMySettingsOnExit == true)) {
                global::SELVETIA.My.MySettingsProperty.Settings.Save();
            }
        }
        
        public static MySettings Default {
            get {
                if ((MySettings.addedHandler == false)) {
                    object syncObject = MySettings.addedHandlerLockObject;
                    global::System.Threading.Monitor.Enter(syncObject);
                    try {
                        if ((MySettings.addedHandler == false)) {
                            global::SELVETIA.My.MyProject.Application.Shutdown += new global::Microsoft.VisualBasic.ApplicationServices.ShutdownEventHandler(MySettings.AutoSaveSettings);
                            MySettings.addedHandler = true;
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(syncObject);
                    }
                }
                return MySettings.defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RunOnSchedule {
            get {
                return ((bool)(this["RunOnSchedule"]));
            }
            set {
                this["RunOnSchedule"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RunOnCircularSchedule {
            get {
                return ((bool)(this["RunOnCircularSchedule"]));
            }
            set {
                this["RunOnCircularSchedule"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CloseQuickBooksAfterSync {
            get {
                return ((bool)(this["CloseQuickBooksAfterSync"]));
            }
            set {
                this["CloseQuickBooksAfterSync"] = value;
            }
        }
    }
}

namespace SELVETIA.My
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    static class MySettingsProperty
    {
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::SELVETIA.My.MySettings Settings
        {
            get
            {
                return global::SELVETIA.My.MySettings.Default;
            }
        }
    }
}
