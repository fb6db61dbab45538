/*
 * Mirrors the owning option page's settings in checkboxes and writes the user's edits back.
 * Initialize copies the stored values into the controls while Initializing is true, so the
 * CheckedChanged handlers, which fire on those assignments, ignore them. Each modifier handler
 * toggles one bit of the stored flags and turns an empty result into Alt. When the value really
 * changed, it stores it, re-syncs the controls and raises ModifiersChanged. Owner must be set
 * before Initialize or any handler runs.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Windows.Forms;
using System.Windows.Input;

namespace MelveNor.VisualStudio
{
    /// <summary>
    /// Options Page for Go To Definition Option
    /// </summary>
    public partial class GoToDefinitionOptionPageUI : UserControl
    {
        public GoToDefinitionOptionPageUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Options page through which the user will be able to configure this extension
        /// </summary>
        public GoToDefinitionOptionPage Owner { get; set; }

        internal bool Initializing
        {
            get; private set;
        }

        public void Initialize()
        {
            // The flag is raised before any Checked assignment and cleared in finally, so a failed
            // write cannot leave the handlers permanently silenced.
            Initializing = true;
            try
            {
                cbEnabled.Checked = Owner.Enabled;
                // Disabling the group box keeps the modifier checkboxes from being edited while
                // the extension is off.
                gbContainer.Enabled = Owner.Enabled;
                SyncModifiersToUI(Owner.Modifiers);
            }
            finally
            {
                Initializing = false;
            }
        }

        /// <summary>
        /// Each checkbox follows its own bit; for Control|Shift, Ctrl and Shift are checked and Alt
        /// and Win are cleared.
        /// </summary>
        private void SyncModifiersToUI(ModifierKeys modifiers)
        {
            if ((modifiers & System.Windows.Input.ModifierKeys.Control) == System.Windows.Input.ModifierKeys.Control)
            {
                cbCtrl.Checked = true;
            }
            else
            {
                cbCtrl.Checked = false;
            }
            if ((modifiers & System.Windows.Input.ModifierKeys.Shift) == System.Windows.Input.ModifierKeys.Shift)
            {
                cbShift.Checked = true;
            }
            else
            {
                cbShift.Checked = false;
            }
            if ((modifiers & System.Windows.Input.ModifierKeys.Alt) == System.Windows.Input.ModifierKeys.Alt)
            {
                cbAlt.Checked = true;
            }
            else
            {
                cbAlt.Checked = false;
            }
            if ((modifiers & System.Windows.Input.ModifierKeys.Windows) == System.Windows.Input.ModifierKeys.Windows)
            {
                cbWin.Checked = true;
            }
            else
            {
                cbWin.Checked = false;
            }
        }

        /// <summary>
        /// Only stores Enabled and re-runs Initialize to enable or disable the group box; no change
        /// event is raised for this setting.
        /// </summary>
        private void cbEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (!Initializing)
            {
                if (Owner.Enabled != cbEnabled.Checked)
                {
                    Owner.Enabled = cbEnabled.Checked;
                    Initialize();
                }
            }
        }

        private void cbCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if (!Initializing)
            {
                var modifiers = Owner.Modifiers;
                modifiers = cbCtrl.Checked ? (modifiers | System.Windows.Input.ModifierKeys.Control) : (modifiers & ~System.Windows.Input.ModifierKeys.Control);
                // Unchecking the last key turns into Alt: with Control stored, unchecking Ctrl
                // gives None, which normalizes to Alt and differs from Control, so Alt is stored
                // and Initialize checks the Alt box.
                modifiers = NormalizeModifers(modifiers);
                // Comparing against the stored value skips the write, the re-sync and the event
                // when nothing changed.
                if (modifiers != Owner.Modifiers)
                {
                    Owner.Modifiers = modifiers;
                    Initialize();
                    GoToDefinitionConfigPackage.RaiseModifiersChangedEvent();
                }
            }
        }

        private void cbShift_CheckedChanged(object sender, EventArgs e)
        {
            if (!Initializing)
            {
                var modifiers = Owner.Modifiers;
                modifiers = cbShift.Checked ? (modifiers | System.Windows.Input.ModifierKeys.Shift) : (modifiers & ~System.Windows.Input.ModifierKeys.Shift);
                // Same rule as the Ctrl handler: an empty result is stored as Alt.
                modifiers = NormalizeModifers(modifiers);
                if (modifiers != Owner.Modifiers)
                {
                    Owner.Modifiers = modifiers;
                    Initialize();
                    GoToDefinitionConfigPackage.RaiseModifiersChangedEvent();
                }
            }
        }

        private void cbAlt_CheckedChanged(object sender, EventArgs e)
        {
            if (!Initializing)
            {
                var modifiers = Owner.Modifiers;
                // Checking Alt with Control stored gives Control|Alt; unchecking Alt when Alt is
                // the only key gives None, which normalizes back to Alt and falls into the else
                // branch.
                modifiers = cbAlt.Checked ? (modifiers | System.Windows.Input.ModifierKeys.Alt) : (modifiers & ~System.Windows.Input.ModifierKeys.Alt);
                modifiers = NormalizeModifers(modifiers);
                if (modifiers != Owner.Modifiers)
                {
                    Owner.Modifiers = modifiers;
                    Initialize();
                    GoToDefinitionConfigPackage.RaiseModifiersChangedEvent();
                }
                else
                {
                    // Unchecking Alt when it is the only key keeps Alt stored; show it checked again.
                    Initialize();
                }
            }
        }

        private void cbWin_CheckedChanged(object sender, EventArgs e)
        {
            if (!Initializing)
            {
                var modifiers = Owner.Modifiers;
                // Same rule as the Ctrl handler: unchecking Windows when it is the only key stores
                // Alt instead.
                modifiers = cbWin.Checked ? (modifiers | System.Windows.Input.ModifierKeys.Windows) : (modifiers & ~System.Windows.Input.ModifierKeys.Windows);
                modifiers = NormalizeModifers(modifiers);
                if (modifiers != Owner.Modifiers)
                {
                    Owner.Modifiers = modifiers;
                    Initialize();
                    GoToDefinitionConfigPackage.RaiseModifiersChangedEvent();
                }
            }
        }

        /// <summary>
        /// Maps None to Alt so the modifier handlers never store an empty set; any other
        /// combination passes through unchanged.
        /// </summary>
        private ModifierKeys NormalizeModifers(ModifierKeys modifiers)
        {
            if (modifiers == System.Windows.Input.ModifierKeys.None)
            {
                return System.Windows.Input.ModifierKeys.Alt;
            }
            return modifiers;
        }

        /// <summary>
        /// Restores both settings to the constructor defaults, re-syncs the controls, and raises
        /// ModifiersChanged only when the modifiers were not already Alt.
        /// </summary>
        private void btDefaultValue_Click(object sender, EventArgs e)
        {
            Owner.Enabled = true;
            var old = Owner.Modifiers;
            Owner.Modifiers = System.Windows.Input.ModifierKeys.Alt;
            Initialize();
            if (old != System.Windows.Input.ModifierKeys.Alt)
            {
                GoToDefinitionConfigPackage.RaiseModifiersChangedEvent();
            }
        }
    }
}
