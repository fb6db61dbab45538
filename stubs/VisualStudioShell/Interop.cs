// Stand-in for Visual Studio's shell SDK: the interop types and ErrorHandler that the package calls.
using System;

namespace Microsoft.VisualStudio
{
    public static class ErrorHandler
    {
        /// <summary>
        /// An HRESULT succeeds when it is not negative.
        /// </summary>
        public static bool Succeeded(int hr)
        {
            return hr >= 0;
        }
    }
}

namespace Microsoft.VisualStudio.Shell.Interop
{
    /// <summary>
    /// The type under which the shell serves IVsShell.
    /// </summary>
    public interface SVsShell
    {
    }

    public interface IVsShell
    {
        int IsPackageLoaded(ref Guid guidPackage, out IVsPackage package);

        int LoadPackage(ref Guid guidPackage, out IVsPackage package);
    }

    public interface IVsPackage
    {
        int SetSite(IServiceProvider site);

        /// <summary>
        /// Hands back the window handle of the package's Options page whose type has the given Guid.
        /// </summary>
        int GetPropertyPage(ref Guid guidPage, out IntPtr handle);
    }
}
