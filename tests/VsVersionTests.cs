/*
 * Checks how VsVersion sorts the host by DTE name and version into three traits: the WPF shell,
 * running as an extension, and IsSUOSubdir.
 */
using EnvDTE80;
using Moq;
using TabsStudioExt.Util;
using Xunit;

namespace Tests
{
    public class VsVersionTests
    {
        /// <summary>
        /// Visual Studio gets the WPF shell from 10.0 and the other two traits from 15.0; 9.0 gets
        /// none. The other host gets the shell from 2011 and extension from 2015, but IsSUOSubdir
        /// in no row; 2009 gets none.
        /// </summary>
        [Theory]
        [InlineData("Microsoft Visual Studio", "10.0", true, false, false)]
        [InlineData("Microsoft Visual Studio", "12.0", true, false, false)]
        [InlineData("Microsoft Visual Studio", "15.0", true, true, true)]
        [InlineData("Microsoft Visual Studio", "17.14", true, true, true)]
        [InlineData("Microsoft SQL Server Management Studio", "2011.0110.3000.0", true, false, false)]
        [InlineData("Microsoft SQL Server Management Studio", "2015.0130.1601.5", true, true, false)]
        [InlineData("Microsoft SQL Server Management Studio", "2009.0100.1600.1", false, false, false)]
        [InlineData("Microsoft Visual Studio", "9.0", false, false, false)]
        public void SortsTheHostByNameAndVersion(string name, string version, bool wpfShell, bool extension, bool suoSubdir)
        {
            var dte = new Mock<DTE2>();
            dte.Setup(d => d.Name).Returns(name);
            dte.Setup(d => d.Version).Returns(version);

            var vsVersion = new VsVersion(dte.Object);

            Assert.Equal(wpfShell, vsVersion.IsWpfShell());
            Assert.Equal(extension, vsVersion.IsExtension());
            Assert.Equal(suoSubdir, vsVersion.IsSUOSubdir());
        }
    }
}
