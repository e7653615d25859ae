/*
 * Starts the program through the Visual Basic application framework and supplies the lazily
 * created My objects the program uses. Main sets the text rendering default and calls Run on
 * MyProject.Application. The framework then calls OnCreateMainForm, which reads Forms.Form1 and so
 * creates the form the first time. MyProject hands out Computer, Application, User, Forms and
 * WebServices through ThreadSafeObjectProvider, which keeps one instance of each type per thread.
 * MyForms creates a form again after the previous one is disposed, and uses a per-thread table to
 * reject a form whose construction reads its own property.
 */
namespace Keypresstimer.My
{
    /// <summary>
    /// Application object for the framework: its constructor sets the startup options and
    /// OnCreateMainForm names the form whose lifetime controls shutdown.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.STAThreadAttribute()]
        internal static void Main(string[] Args)
        {
            // This must run before any window is created, because WinForms throws
            // InvalidOperationException if the rendering default is set after the first window
            // exists.
            global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase.UseCompatibleTextRendering);
            // Reading Application creates the MyApplication instance for this thread on first
            // access; Run then calls OnCreateMainForm and runs the message loop.
            global::Keypresstimer.My.MyProject.Application.Run(Args);
        }
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public MyApplication() :
                base(global::Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows)
        {
            // False lets every launch run as its own process instead of passing its arguments to
            // an instance that is already running.
            this.IsSingleInstance = false;
            this.EnableVisualStyles = true;
            // AutoSaveSettings in MySettings reads this flag at shutdown, so with false the
            // settings are not saved on exit.
            this.SaveMySettingsOnExit = false;
            // The application ends when Form1 closes, even if other forms are still open.
            this.ShutdownStyle = global::Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        protected override void OnCreateMainForm()
        {
            // The Form1 getter creates the form if none exists or the previous one was disposed.
            this.MainForm = global::Keypresstimer.My.MyProject.Forms.Form1;
        }
    }
    /// <summary>
    /// Adds nothing to its base; it exists so that MyProject.Computer has a concrete type to
    /// create.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public MyComputer() : 
                base()
        {
        }
    }
    /// <summary>
    /// Holds only static members, so the My objects are reached through the type itself.
    /// </summary>
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class MyProject
    {
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        internal sealed class ThreadSafeObjectProvider<T>
            where T : new()
        {
            [global::System.ThreadStaticAttribute()]
            private static T m_ThreadStaticValue;
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider() : 
                    base()
            {
            }
            internal T GetInstance
            {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get
                {
                    // A ThreadStatic field starts null on every thread, so the first read on a new
                    // thread creates a separate T for that thread.
                    if ((global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue == null))
                    {
                        global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue = new T();
                    }
                    return global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue;
                }
            }
        }
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static global::Keypresstimer.My.MyComputer Computer
        {
            get
            {
                // Each thread that reads Computer gets its own MyComputer.
                return global::Keypresstimer.My.MyProject.m_ComputerObjectProvider.GetInstance;
            }
        }
        private readonly static global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<global::Keypresstimer.My.MyComputer> m_ComputerObjectProvider = new global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<global::Keypresstimer.My.MyComputer>();
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static global::Keypresstimer.My.MyApplication Application
        {
            get
            {
                // Main and OnCreateMainForm both run on the startup thread, so they see the same
                // MyApplication.
                return global::Keypresstimer.My.MyProject.m_AppObjectProvider.GetInstance;
            }
        }
        private readonly static global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<global::Keypresstimer.My.MyApplication> m_AppObjectProvider = new global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<global::Keypresstimer.My.MyApplication>();
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User
        {
            get
            {
                return global::Keypresstimer.My.MyProject.m_UserObjectProvider.GetInstance;
            }
        }
        private readonly static global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static global::Keypresstimer.My.MyProject.MyForms Forms
        {
            get
            {
                // Only one MyForms exists per thread, which makes Form1 a single default instance
                // on that thread.
                return global::Keypresstimer.My.MyProject.m_MyFormsObjectProvider.GetInstance;
            }
        }
        private static global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<global::Keypresstimer.My.MyProject.MyForms> m_MyFormsObjectProvider = new global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<global::Keypresstimer.My.MyProject.MyForms>();
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static global::Keypresstimer.My.MyProject.MyWebServices WebServices
        {
            get
            {
                return global::Keypresstimer.My.MyProject.m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        private readonly static global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<global::Keypresstimer.My.MyProject.MyWebServices> m_MyWebServicesObjectProvider = new global::Keypresstimer.My.MyProject.ThreadSafeObjectProvider<global::Keypresstimer.My.MyProject.MyWebServices>();
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class MyForms
        {
            /// <summary>
            /// Holds the default Form1; the getter replaces it whenever it is null or disposed.
            /// </summary>
            public global::Keypresstimer.Form1 m_Form1;
            [global::System.ThreadStaticAttribute()]
            private static global::System.Collections.Hashtable m_FormBeingCreated;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Keypresstimer.Form1 Form1
            {
                get
                {
                    // Example: after the user closes Form1 and it is disposed, the next read
                    // builds a new Form1, whose constructor sets the statistics back to their
                    // starting values.
                    this.m_Form1 = Create__Instance__<global::Keypresstimer.Form1>(this.m_Form1);
                    return this.m_Form1;
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                set
                {
                    // Assigning the value already held does nothing, so assigning null when no
                    // form exists returns here and Dispose__Instance__ never receives null.
                    if ((value == this.m_Form1))
                    {
                        return;
                    }
                    if ((value != null))
                    {
                        // Only null is accepted, which disposes the form and clears the field; any
                        // other form is rejected.
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__<global::Keypresstimer.Form1>(ref this.m_Form1);
                }
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private static T Create__Instance__<T>(T Instance)
                where T : global::System.Windows.Forms.Form, new()
            {
                // A form that was closed and disposed is treated like a missing one and rebuilt.
                if (((Instance == null)
                            || Instance.IsDisposed))
                {
                    // The table records types under construction on this thread; if Form1's
                    // constructor reads Forms.Form1 again, its type is already present and the
                    // call throws instead of recursing without end.
                    if ((global::Keypresstimer.My.MyProject.MyForms.m_FormBeingCreated != null))
                    {
                        if (global::Keypresstimer.My.MyProject.MyForms.m_FormBeingCreated.ContainsKey(typeof(T)))
                        {
                            throw new global::System.InvalidOperationException(Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                        }
                    }
                    else
                    {
                        // The table is created on the first creation attempt on each thread, since
                        // ThreadStatic fields start null.
                        global::Keypresstimer.My.MyProject.MyForms.m_FormBeingCreated = new global::System.Collections.Hashtable();
                    }
                    global::Keypresstimer.My.MyProject.MyForms.m_FormBeingCreated.Add(typeof(T), null);
                    try
                    {
                        // new T() with a generic constraint goes through Activator, which wraps
                        // any constructor exception in TargetInvocationException.
                        return new T();
                    }
                    catch (global::System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
                    {
                        // The wrapper is replaced by an InvalidOperationException that carries the
                        // constructor's own exception and message.
                        throw new global::System.InvalidOperationException(Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message), ex.InnerException);
                    }
                    finally
                    {
                        // Removing the type whether construction succeeded or failed ensures that
                        // a later attempt is not mistaken for recursion.
                        global::Keypresstimer.My.MyProject.MyForms.m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                return Instance;
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private void Dispose__Instance__<T>(ref T instance)
                where T : global::System.Windows.Forms.Form
            {
                // Disposes the form and then clears the caller's field through ref, so m_Form1
                // becomes null.
                instance.Dispose();
                instance = default(T);
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms()
            {
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                // Equality is object's reference equality; GetObjectValue only changes boxed value
                // types.
                return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new global::System.Type GetType()
            {
                // Hides object.GetType and returns the type MyForms; because the class is sealed,
                // this matches its runtime type.
                return typeof(global::Keypresstimer.My.MyProject.MyForms);
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class MyWebServices
        {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new global::System.Type GetType()
            {
                return typeof(global::Keypresstimer.My.MyProject.MyWebServices);
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private static T Create__Instance__<T>(T instance)
                where T : new()
            {
                // Unlike the form version, this creates only when the instance is null, because
                // there is no disposed state to check.
                if ((instance == null))
                {
                    return new T();
                }
                return instance;
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private void Dispose__Instance__<T>(ref T instance)
            {
                // T has no constraint, so nothing is disposed; the caller's reference is only
                // reset to its default.
                instance = default(T);
            }
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyWebServices()
            {
            }
        }
    }
}
