/*
 * Wires up the Silverlight application's lifetime events, makes a new MainPage the root visual at
 * startup, and turns unhandled exceptions into a JavaScript Error in the hosting page. The
 * constructor subscribes the handlers before InitializeComponent loads the XAML. When a debugger
 * is attached, unhandled exceptions are left unhandled. Otherwise they are marked handled and
 * their message and stack trace are reported to the page.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Browser;

namespace Silverlight_ConsumerLongPollingSample
{
    /// <summary>
    /// •\Û—p‚ÌƒNƒ‰ƒX
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// ƒRƒ“ƒXƒgƒ‰ƒNƒ^
        /// </summary>
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();
        }

        /// <summary>
        /// Application Startup ƒCƒxƒ“ƒgƒnƒ“ƒhƒ‰
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }

        /// <summary>
        /// Application Exit ƒCƒxƒ“ƒgƒnƒ“ƒhƒ‰
        /// </summary>
        private void Application_Exit(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Application UnhandledException ƒCƒxƒ“ƒgƒnƒ“ƒhƒ‰
        /// </summary>
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // ƒfƒoƒbƒK‚ªƒAƒ^ƒbƒ`‚³‚ê‚Ä‚¢‚È‚¢‚©ŠmF
            if (!Debugger.IsAttached)
            {
                // OnLoad/OnExit ƒƒJ[ƒhŠÖ”‚Å‚Ì—áŠO‚Ì‚İ‚Ìˆ—
                e.Handled = true;
                // Marking the exception handled comes first. The report is then queued on the
                // dispatcher, so it runs on the UI thread after this handler returns.
                Deployment.Current.Dispatcher.BeginInvoke(() => this.ReportErrorToDOM(e));
            }
        }

        /// <summary>
        /// ƒGƒ‰[î•ñ‚ğ DOM ‚É’Ê’mŠÖ”
        /// </summary>
        /// <param name="e">ApplicationUnhandledExceptionEventArgs</param>
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            // Any exception raised while building or evaluating the script is caught and dropped,
            // so reporting an error cannot raise another one.
            try
            {
                string errmsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // The text is embedded in a double-quoted JavaScript string literal passed to
                // Eval, so double quotes become single quotes and CRLF pairs become a literal
                // backslash-n. For example, 'Bad "x"' followed by a CRLF becomes "Bad 'x'\n" on a
                // single line.
                errmsg = errmsg.Replace('"', '\'').Replace("\r\n", "\\n");

                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errmsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
