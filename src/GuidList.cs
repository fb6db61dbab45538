/*
 * Holds the package and command-set GUIDs as string constants, usable in attributes such as the
 * package's Guid attribute, plus the command set parsed once into a Guid.
 */
using System;

namespace MelveNor.VisualStudio
{
    static class GuidList
    {
        public const string guidPowerExtension_GoToDefinition_PackagePkgString = "17e49127-6a9f-4148-b609-f7ccc8cd45bd";
        public const string guidPowerExtension_GoToDefinition_PackageCmdSetString = "2f2ef1b9-97a7-4089-b628-a175ad054143";

        public static readonly Guid guidPowerExtension_GoToDefinition_PackageCmdSet = new Guid(guidPowerExtension_GoToDefinition_PackageCmdSetString);
    }
}
