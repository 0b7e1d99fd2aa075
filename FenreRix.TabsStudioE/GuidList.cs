using System;

namespace FenreRix.TabsStudioE
{
    static class GuidList
    {
        /// <summary>
        /// The package GUID, given to the Guid attribute on Package.
        /// </summary>
        public const string guidTabsStudioEPkgString = "6ec0120e-d035-4ad7-89d8-629a89f4e4b0";
        public const string guidTabsStudioECmdSetString = "fd2c2cd0-a76e-415a-9a1a-d40a0ef195b7";
        /// <summary>
        /// The menu resource and CommandManager both rely on it.
        /// </summary>
        public readonly static Guid guidTabsStudioECmdSet = new Guid(guidTabsStudioECmdSetString);
    };
}
