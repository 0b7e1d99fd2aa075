/*
 * Classifies the host IDE once, at construction, from the DTE name and version string. The
 * capability checks then answer from that stored result.
 */
using EnvDTE80;

namespace TabsStudioExt.Util
{
    public class VsVersion
    {
        DTE2 dte;
        Version version;

        public VsVersion(DTE2 dte_)
        {
            dte = dte_;
            version = DetectVersion();
        }

        public bool IsWpfShell()
        {
            // The VS2008 and plain SSMS groups are the only ones that answer false.
            return version == Version.VS2010 || version == Version.VS11 || version == Version.VS14
                || version == Version.SSMS2012 || version == Version.SSMS2016;
        }

        public bool IsExtension()
        {
            return version == Version.VS14 || version == Version.SSMS2016;
        }

        public bool IsSUOSubdir()
        {
            return version == Version.VS14;
        }

        Version DetectVersion()
        {
            // Host names that do not match exactly fall through to the Visual Studio version
            // checks.
            if (dte.Name.Equals("Microsoft SQL Server Management Studio"))
            {
                // Reads two characters starting at index 6 of the version string. This throws if
                // the string is shorter than eight characters.
                string majorVersion = dte.Version.Substring(6, 2);
                if (majorVersion.Equals("13") || majorVersion.Equals("14") || majorVersion.Equals("15"))
                    return Version.SSMS2016;
                if (majorVersion.Equals("11") || majorVersion.Equals("12"))
                    return Version.SSMS2012;
                return Version.SSMS;
            }
            if (dte.Version.Equals("10.0"))
                return Version.VS2010;
            if (dte.Version.Equals("11.0") || dte.Version.Equals("12.0"))
                return Version.VS11;
            // Major versions 14 and 15 need the exact "x.0" form, while 16 and 17 match any minor
            // version.
            if (dte.Version.Equals("14.0") || dte.Version.Equals("15.0") || dte.Version.StartsWith("16.") || dte.Version.StartsWith("17."))
                return Version.VS14;
            // Any version not matched above, including a newer major version, is treated as
            // VS2008.
            return Version.VS2008;
        }

        enum Version
        {
            VS2008,
            VS2010,
            VS11,
            VS14,
            SSMS,
            SSMS2012,
            SSMS2016
        };
    }
}
