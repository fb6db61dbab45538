/*
 * Exercises the package end to end through VsShell, reaching it as Visual Studio does: LoadPackage
 * by the package Guid, then GetPropertyPage by the page type's Guid. Controls on the page are then
 * found by name, and their checkboxes are toggled or their button clicked. xUnit creates a new
 * instance per test, so each test gets a new shell that becomes the global provider, and a counter
 * subscribed to the static ModifiersChanged event. Dispose removes that counter. The tests rely on
 * each starting from the defaults, enabled with Alt only.
 */
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;
using Xunit;

namespace MelveNor.VisualStudio.Tests
{
    /// <summary>
    /// Drives the package as the host does: a shell with the package installed, the page's window
    /// got through GetPropertyPage, its boxes clicked. One class, so the tests never run in parallel
    /// on the static ModifiersChanged and the global shell.
    /// </summary>
    public sealed class GoToDefinitionTests : IDisposable
    {
        /// <summary>
        /// Runs per test instance; the VsShell constructor makes this shell the global provider,
        /// replacing the previous test's shell.
        /// </summary>
        private readonly VsShell shell = new VsShell(typeof(GoToDefinitionConfigPackage));

        private int modifiersChanged;

        public GoToDefinitionTests()
        {
            // The event is static, so a handler left attached would also count other tests'
            // changes; Dispose detaches it.
            GoToDefinitionConfigPackage.ModifiersChanged += this.CountModifiersChanged;
        }

        public void Dispose()
        {
            GoToDefinitionConfigPackage.ModifiersChanged -= this.CountModifiersChanged;
        }

        private void CountModifiersChanged(object sender, EventArgs e)
        {
            this.modifiersChanged++;
        }

        private IVsPackage LoadPackage()
        {
            var guid = typeof(GoToDefinitionConfigPackage).GUID;
            IVsPackage package;
            // A repeated call returns the package already loaded, because LoadPackage checks
            // IsPackageLoaded first, so every OpenPage in a test reaches one package.
            Assert.Equal(0, this.shell.LoadPackage(ref guid, out package));
            return package;
        }

        private Control OpenPage()
        {
            var guid = typeof(GoToDefinitionOptionPage).GUID;
            IntPtr handle;
            Assert.Equal(0, this.LoadPackage().GetPropertyPage(ref guid, out handle));
            // GetDialogPage keeps one page object per type in the package, so opening again
            // reaches the same page object.
            return Control.FromHandle(handle);
        }

        private static CheckBox Box(Control page, string name)
        {
            // Searching all children finds boxes nested in containers; indexing throws
            // IndexOutOfRangeException when no control has that name.
            return (CheckBox)page.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Checks that gbContainer is enabled exactly when the enabled box is checked. The four
        /// modifier boxes are compared as one array in Ctrl, Shift, Alt, Win order, so a failure
        /// shows them all.
        /// </summary>
        private static void AssertShown(Control page, bool enabled, bool control, bool shift, bool alt, bool windows)
        {
            Assert.Equal(enabled, Box(page, "cbEnabled").Checked);
            Assert.Equal(enabled, page.Controls.Find("gbContainer", true)[0].Enabled);
            Assert.Equal(new[] { control, shift, alt, windows },
                new[] { Box(page, "cbCtrl").Checked, Box(page, "cbShift").Checked, Box(page, "cbAlt").Checked, Box(page, "cbWin").Checked });
        }

        [Fact]
        public void Load_RunsConstructorAndInitialize()
        {
            var output = new StringWriter();
            var listener = new TextWriterTraceListener(output);
            // The listener is removed in finally so that it stops collecting even when the load
            // assertion fails.
            Trace.Listeners.Add(listener);
            try
            {
                // LoadPackage both constructs the package and calls SetSite, which runs
                // Initialize, so both trace lines are written during this call.
                Assert.IsType<GoToDefinitionConfigPackage>(this.LoadPackage());
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            Assert.Contains("Entering constructor for: MelveNor.VisualStudio.GoToDefinitionConfigPackage", output.ToString());
            Assert.Contains("Entering Initialize() of: MelveNor.VisualStudio.GoToDefinitionConfigPackage", output.ToString());
        }

        [Fact]
        public void OptionsPage_ShowsStoredValues()
        {
            var page = this.OpenPage();
            AssertShown(page, true, false, false, true, false);

            // Values set on the page's Owner must show when the page is opened again:
            // Control|Shift|Windows gives Ctrl, Shift and Win checked and Alt clear.
            var options = ((GoToDefinitionOptionPageUI)page).Owner;
            options.Enabled = false;
            options.Modifiers = ModifierKeys.Control | ModifierKeys.Shift | ModifierKeys.Windows;
            AssertShown(this.OpenPage(), false, true, true, false, true);
        }

        [Fact]
        public void EnableBox_StoresEnabledAndGreysModifiers()
        {
            var page = this.OpenPage();
            // Clearing Enabled greys the group but keeps the modifier checks, and it raises no
            // ModifiersChanged because the keys stay the same.
            Box(page, "cbEnabled").Checked = false;
            Assert.False(GoToDefinitionConfigPackage.IsGoToDefinitionEnabled);
            AssertShown(page, false, false, false, true, false);

            Box(page, "cbEnabled").Checked = true;
            Assert.True(GoToDefinitionConfigPackage.IsGoToDefinitionEnabled);
            AssertShown(page, true, false, false, true, false);
            Assert.Equal(0, this.modifiersChanged);
        }

        [Fact]
        public void ModifierBoxes_StoreTheirKeysAndRaiseOncePerChange()
        {
            var page = this.OpenPage();
            // Starting from Alt, each added key changes the set, so three clicks give
            // Ctrl|Shift|Alt|Win and three events.
            Box(page, "cbCtrl").Checked = true;
            Box(page, "cbShift").Checked = true;
            Box(page, "cbWin").Checked = true;
            Assert.Equal(ModifierKeys.Control | ModifierKeys.Shift | ModifierKeys.Alt | ModifierKeys.Windows, GoToDefinitionConfigPackage.Modifiers);
            Assert.Equal(3, this.modifiersChanged);

            // Each of these three clears changes the set again, leaving Control with six events in
            // all.
            Box(page, "cbAlt").Checked = false;
            Box(page, "cbShift").Checked = false;
            Box(page, "cbWin").Checked = false;
            Assert.Equal(ModifierKeys.Control, GoToDefinitionConfigPackage.Modifiers);
            Assert.Equal(6, this.modifiersChanged);
            AssertShown(page, true, true, false, false, false);
        }

        [Fact]
        public void ModifierBoxes_EmptySetIsStoredAndShownAsAlt()
        {
            var page = this.OpenPage();
            // Unchecking the only key would leave an empty set. It is stored as Alt with the box
            // checked again, and no event fires because the value is unchanged.
            Box(page, "cbAlt").Checked = false;
            Assert.Equal(ModifierKeys.Alt, GoToDefinitionConfigPackage.Modifiers);
            AssertShown(page, true, false, false, true, false);
            Assert.Equal(0, this.modifiersChanged);

            // Ctrl checked gives Ctrl|Alt (event 1), Alt cleared gives Ctrl (2), and Ctrl cleared
            // empties the set, which falls back to Alt (3).
            Box(page, "cbCtrl").Checked = true;
            Box(page, "cbAlt").Checked = false;
            Box(page, "cbCtrl").Checked = false;
            Assert.Equal(ModifierKeys.Alt, GoToDefinitionConfigPackage.Modifiers);
            AssertShown(page, true, false, false, true, false);
            Assert.Equal(3, this.modifiersChanged);
        }

        [Fact]
        public void Reset_RestoresDefaultsAndRaisesOnlyWhenKeysChange()
        {
            var page = this.OpenPage();
            var reset = (Button)page.Controls.Find("btDefaultValue", true)[0];
            Box(page, "cbEnabled").Checked = false;
            // Only Enabled differs from the defaults here, so the reset restores it without
            // raising an event.
            reset.PerformClick();
            Assert.True(GoToDefinitionConfigPackage.IsGoToDefinitionEnabled);
            Assert.Equal(0, this.modifiersChanged);

            // Adding Win raises event 1; the reset then brings the keys back to Alt, raising event
            // 2.
            Box(page, "cbWin").Checked = true;
            Box(page, "cbEnabled").Checked = false;
            reset.PerformClick();
            Assert.True(GoToDefinitionConfigPackage.IsGoToDefinitionEnabled);
            Assert.Equal(ModifierKeys.Alt, GoToDefinitionConfigPackage.Modifiers);
            AssertShown(page, true, false, false, true, false);
            Assert.Equal(2, this.modifiersChanged);
        }

        [Fact]
        public void SettingsApi_LoadsThePackageThroughTheShell()
        {
            var guid = typeof(GoToDefinitionConfigPackage).GUID;
            IVsPackage package;
            // The package is not loaded yet; reading Modifiers goes through the global shell and
            // loads it, so the second check succeeds.
            Assert.NotEqual(0, this.shell.IsPackageLoaded(ref guid, out package));
            Assert.Equal(ModifierKeys.Alt, GoToDefinitionConfigPackage.Modifiers);
            Assert.Equal(0, this.shell.IsPackageLoaded(ref guid, out package));
        }

        [Fact]
        public void SettingsApi_FallsBackWithoutThePackage()
        {
            // A shell with no installed packages becomes the global provider, so the package
            // cannot load and the getters return the defaults, enabled with Alt.
            new VsShell();
            Assert.True(GoToDefinitionConfigPackage.IsGoToDefinitionEnabled);
            Assert.Equal(ModifierKeys.Alt, GoToDefinitionConfigPackage.Modifiers);
        }
    }
}
