// Stand-in for Visual Studio's shell SDK: the registration attributes that the package carries.
using System;

namespace Microsoft.VisualStudio.Shell
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PackageRegistrationAttribute : Attribute
    {
        public bool UseManagedResourcesOnly { get; set; }
    }

    /// <summary>
    /// Names a page that the shell shows under Tools > Options > category > page.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ProvideOptionPageAttribute : Attribute
    {
        /// <summary>
        /// This stub keeps only the page type, category and page name and drops the resource IDs
        /// and automation flag, which Visual Studio's attribute stores.
        /// </summary>
        public ProvideOptionPageAttribute(Type pageType, string categoryName, string pageName, short categoryResourceID, short pageNameResourceID, bool supportsAutomation)
        {
            this.PageType = pageType;
            this.CategoryName = categoryName;
            this.PageName = pageName;
        }

        public Type PageType { get; private set; }

        public string CategoryName { get; private set; }

        public string PageName { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ProvideProfileAttribute : Attribute
    {
        public ProvideProfileAttribute(Type objectType, string categoryName, string objectName, short categoryResourceID, short objectNameResourceID, bool isToolsOptionPage)
        {
        }

        public short DescriptionResourceID { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ProvideAutoLoadAttribute : Attribute
    {
        public ProvideAutoLoadAttribute(string cmdUiContextGuid)
        {
        }
    }
}
