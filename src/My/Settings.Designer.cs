namespace Keypresstimer.My
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class MySettings : global::System.Configuration.ApplicationSettingsBase
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private static void AutoSaveSettings(object sender, global::System.EventArgs e)
        {
            if (global::Keypresstimer.My.MyProject.Application.SaveMySettingsOnExit)
            {
                global::Keypresstimer.My.MySettingsProperty.Settings.Save();
            }
        }
    }
}
namespace Keypresstimer.My
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal sealed class MySettingsProperty
    {
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::Keypresstimer.My.MySettings Settings
        {
            get
            {
                return global::Keypresstimer.My.MySettings.Default;
            }
        }
    }
}
namespace Keypresstimer.My
{
    internal sealed partial class MySettings
    {
        private static bool addedHandler;
        private static object addedHandlerLockObject = new object();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MySettings()
        {
        }

        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

        public static MySettings Default
        {
            get
            {
                if ((addedHandler == false))
                {
                    global::Microsoft.VisualBasic.CompilerServices.ObjectFlowControl.CheckForSyncLockOnValueType(addedHandlerLockObject);
                    global::System.Threading.Monitor.Enter(addedHandlerLockObject);
                    try
                    {
                        if ((addedHandler == false))
                        {
                            global::Keypresstimer.My.MyProject.Application.Shutdown += AutoSaveSettings;
                            addedHandler = true;
                        }
                    }
                    finally
                    {
                        global::System.Threading.Monitor.Exit(addedHandlerLockObject);
                    }
                }
                return defaultInstance;
            }
        }
    }
}
