/*
 * Exposes the extension's go-to-definition settings to the rest of the program through static
 * members. IsGoToDefinitionEnabled and Modifiers locate this package through the shell, loading it
 * if needed, fetch its GoToDefinitionOptionPage and read the stored values. They fall back to
 * enabled and Alt when any step yields null. The options UI calls RaiseModifiersChangedEvent after
 * it changes the stored modifiers, which fires the static ModifiersChanged event to its
 * subscribers.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Input;
using System.Runtime.InteropServices;

namespace MelveNor.VisualStudio
{
    /// <summary>
    /// The Guid attribute must equal the string the shell is asked for in
    /// EnsureGoToDefinitionConfigPackage, or that lookup finds no package; ProvideOptionPage and
    /// ProvideProfile register the option page under the PowerExtension category.
    /// </summary>
    [Guid(GuidList.guidPowerExtension_GoToDefinition_PackagePkgString)]
    [PackageRegistration(UseManagedResourcesOnly = true)]
    [ProvideOptionPage(typeof(GoToDefinitionOptionPage),
        "PowerExtension",
        "GoToDefinition",
        101,
        104,
        true)]
    [ProvideProfile(typeof(GoToDefinitionOptionPage),
        "PowerExtension",
        "GoToDefinition",
        101,
        104,
        true,
        DescriptionResourceID = 103)]
    [ProvideAutoLoad("f1536ef8-92ec-443c-9ed7-fdadf150da82")]
    public sealed class GoToDefinitionConfigPackage : Package
    {
        public GoToDefinitionConfigPackage()
        {
            Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Entering constructor for: {0}", this.ToString()));
        }

        protected override void Initialize()
        {
            Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Entering Initialize() of: {0}", this.ToString()));
            base.Initialize();
        }

        /// <summary>
        /// Asks the shell first whether the package is already loaded and only then loads it, so
        /// repeated calls reuse the loaded instance; returns null when the shell service is
        /// unavailable or both calls fail.
        /// </summary>
        private static GoToDefinitionConfigPackage EnsureGoToDefinitionConfigPackage()
        {
            var shell = GetGlobalService(typeof(SVsShell)) as IVsShell;
            if (shell != null)
            {
                IVsPackage package;
                var packageGuid = new Guid(GuidList.guidPowerExtension_GoToDefinition_PackagePkgString);
                if (ErrorHandler.Succeeded(shell.IsPackageLoaded(ref packageGuid, out package)))
                {
                    return package as GoToDefinitionConfigPackage;
                }
                if (ErrorHandler.Succeeded(shell.LoadPackage(ref packageGuid, out package)))
                {
                    return package as GoToDefinitionConfigPackage;
                }
            }
            return null;
        }

        private static GoToDefinitionOptionPage GetGoToDefinitionOptionPage()
        {
            var package = EnsureGoToDefinitionConfigPackage();
            if (package != null)
            {
                return package.GetDialogPage(typeof(GoToDefinitionOptionPage)) as GoToDefinitionOptionPage;
            }
            return null;
        }

        /// <summary>
        /// Static, so subscribers need no package instance; it is always raised with a null sender.
        /// </summary>
        public static event EventHandler ModifiersChanged;

        internal static void RaiseModifiersChangedEvent()
        {
            if (ModifiersChanged != null)
            {
                ModifiersChanged(null, EventArgs.Empty);
            }
        }

        public static bool IsGoToDefinitionEnabled
        {
            get {
                var page = GetGoToDefinitionOptionPage();
                // These fallbacks match the option page's constructor defaults, so when the page
                // cannot be obtained the feature behaves as enabled with Alt.
                if (page == null) return true;
                return page.Enabled;
            }
        }

        public static ModifierKeys Modifiers
        {
            get
            {
                var page = GetGoToDefinitionOptionPage();
                if (page != null)
                {
                    return page.Modifiers;
                }
                return ModifierKeys.Alt;
            }
        }
    }
}
