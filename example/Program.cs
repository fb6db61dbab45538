/*
 * Runs the package outside Visual Studio: a VsShell with the package type installed loads it by
 * the class Guid. The Options page type comes from the class's ProvideOptionPage attribute, and
 * GetPropertyPage turns it into a window handle. The control behind that handle is docked into a
 * Form and run until the form is closed. The settings are printed once after loading, again on
 * each ModifiersChanged event, and once more after the window closes.
 */
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace MelveNor.VisualStudio.Host
{
    /// <summary>
    /// Does Visual Studio's part on the stand-in shell of stubs/: loads the package as its auto-load
    /// does, shows its Options page and prints what the editor feature reads.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Sends Trace output to the console, so the trace lines the package writes while it is
            // created and initialized are shown.
            Trace.Listeners.Add(new ConsoleTraceListener());
            var shell = new VsShell(typeof(GoToDefinitionConfigPackage));
            var packageGuid = typeof(GoToDefinitionConfigPackage).GUID;
            IVsPackage package;
            shell.LoadPackage(ref packageGuid, out package);

            PrintSettings();
            GoToDefinitionConfigPackage.ModifiersChanged += (sender, e) => PrintSettings();

            // With more than one ProvideOptionPage attribute on the class,
            // Attribute.GetCustomAttribute throws AmbiguousMatchException.
            var optionPage = (ProvideOptionPageAttribute)Attribute.GetCustomAttribute(typeof(GoToDefinitionConfigPackage), typeof(ProvideOptionPageAttribute));
            var pageGuid = optionPage.PageType.GUID;
            IntPtr handle;
            package.GetPropertyPage(ref pageGuid, out handle);
            var page = Control.FromHandle(handle);
            // The form starts at the page's own size, then docking makes the page follow the
            // window when it is resized.
            var window = new Form { Text = "Options - " + optionPage.CategoryName + " > " + optionPage.PageName, ClientSize = page.Size };
            page.Dock = DockStyle.Fill;
            window.Controls.Add(page);
            // Application.Run blocks until the form is closed, so the print after it shows the
            // values left by the user's edits.
            Application.Run(window);
            PrintSettings();
        }

        private static void PrintSettings()
        {
            Console.WriteLine("Enabled: {0}  Modifiers: {1}", GoToDefinitionConfigPackage.IsGoToDefinitionEnabled, GoToDefinitionConfigPackage.Modifiers);
        }
    }
}
