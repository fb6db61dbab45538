// Stand-in for Visual Studio's shell SDK: the base classes of a package and of its Options pages.
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Shell
{
    public abstract class Package : IVsPackage
    {
        /// <summary>
        /// Set by the shell when it is created.
        /// </summary>
        internal static IServiceProvider GlobalProvider;

        private readonly Dictionary<Type, DialogPage> pages = new Dictionary<Type, DialogPage>();

        /// <summary>
        /// Nothing in the package asks its site for a service, so the site is not kept.
        /// </summary>
        public int SetSite(IServiceProvider site)
        {
            this.Initialize();
            return 0;
        }

        protected virtual void Initialize()
        {
        }

        /// <summary>
        /// Each page type is created once, so the Options window and the package's callers share it.
        /// </summary>
        protected DialogPage GetDialogPage(Type dialogPageType)
        {
            DialogPage page;
            if (!this.pages.TryGetValue(dialogPageType, out page))
            {
                page = (DialogPage)Activator.CreateInstance(dialogPageType);
                this.pages.Add(dialogPageType, page);
            }
            return page;
        }

        public int GetPropertyPage(ref Guid guidPage, out IntPtr handle)
        {
            foreach (ProvideOptionPageAttribute attribute in this.GetType().GetCustomAttributes(typeof(ProvideOptionPageAttribute), true))
            {
                if (attribute.PageType.GUID == guidPage)
                {
                    handle = ((IWin32Window)this.GetDialogPage(attribute.PageType)).Handle;
                    return 0;
                }
            }
            handle = IntPtr.Zero;
            return VsShell.E_FAIL;
        }

        protected static object GetGlobalService(Type serviceType)
        {
            return GlobalProvider == null ? null : GlobalProvider.GetService(serviceType);
        }
    }

    public abstract class DialogPage : Component, IWin32Window
    {
        protected abstract IWin32Window Window { get; }

        IntPtr IWin32Window.Handle
        {
            get { return this.Window.Handle; }
        }
    }
}
