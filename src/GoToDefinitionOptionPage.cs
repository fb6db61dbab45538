/*
 * Holds the two persisted settings, the enabled switch and the modifier keys, with constructor
 * defaults that match their DefaultValue attributes, and supplies a WinForms control as the page's
 * window.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Input;

namespace MelveNor.VisualStudio
{
    [Guid("6E616393-1AEB-4967-B1A9-84EF73B2284C")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class GoToDefinitionOptionPage : DialogPage
    {
        private GoToDefinitionOptionPageUI _ui;

        public GoToDefinitionOptionPage()
        {
            Enabled = true;
            Modifiers = ModifierKeys.Alt;
        }

        [DefaultValue(true)]
        public bool Enabled { get; set; }

        [DefaultValue(ModifierKeys.Alt)]
        public ModifierKeys Modifiers { get; set; }


        /// <summary>
        /// The control is created once and reused, but every access reassigns Owner and calls
        /// Initialize so the checkboxes show the current stored values.
        /// </summary>
        protected override IWin32Window Window
        {
            get
            {
                if (this._ui == null)
                {
                    this._ui = new GoToDefinitionOptionPageUI();
                }

                this._ui.Owner = this;
                this._ui.Initialize();

                return this._ui;
            }
        }
    }
}
