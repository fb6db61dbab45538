// Stand-in for Visual Studio's shell: knows the installed package types, loads and sites them, serves SVsShell.
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.Shell
{
    public sealed class VsShell : IVsShell, IServiceProvider
    {
        public const int E_FAIL = unchecked((int)0x80004005);

        private readonly Type[] installedPackages;

        private readonly Dictionary<Guid, IVsPackage> loadedPackages = new Dictionary<Guid, IVsPackage>();

        /// <summary>
        /// The new shell becomes the global service provider, as Visual Studio's shell is.
        /// </summary>
        public VsShell(params Type[] installedPackages)
        {
            this.installedPackages = installedPackages;
            Package.GlobalProvider = this;
        }

        public object GetService(Type serviceType)
        {
            // This stub serves only SVsShell and gives null for any other service, unlike Visual
            // Studio's shell, which serves many.
            return serviceType == typeof(SVsShell) ? this : null;
        }

        public int IsPackageLoaded(ref Guid guidPackage, out IVsPackage package)
        {
            return this.loadedPackages.TryGetValue(guidPackage, out package) ? 0 : E_FAIL;
        }

        public int LoadPackage(ref Guid guidPackage, out IVsPackage package)
        {
            if (this.IsPackageLoaded(ref guidPackage, out package) == 0)
            {
                return 0;
            }
            var guid = guidPackage;
            var type = this.installedPackages.FirstOrDefault(t => t.GUID == guid);
            if (type == null)
            {
                return E_FAIL;
            }
            package = (IVsPackage)Activator.CreateInstance(type);
            this.loadedPackages.Add(guid, package);
            package.SetSite(this);
            return 0;
        }
    }
}
