/*
 * Runs the VS11ConfigurationChanged program in-process against the current user's registry. It
 * checks that the program stamps the Visual Studio key with the current time, or leaves the key
 * absent when it is missing. Dispose deletes that key tree after each test, and the Registry
 * collection keeps these tests from running alongside other registry tests.
 */
using System;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    [Collection("Registry")]
    public class ConfigurationChangedTests : IDisposable
    {
        private const string VsKey = @"Software\Microsoft\VisualStudio\11.0";

        private static void RunProgram()
        {
            // Loads the assembly by name and invokes its entry point with an empty argument array,
            // as if it were started with no arguments.
            Assembly.Load("VS11ConfigurationChanged").EntryPoint.Invoke(null, new object[] { new string[0] });
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(VsKey, false);
        }

        [Fact]
        public void WritesBothChangeTimesAsFileTimesOfNow()
        {
            Registry.CurrentUser.CreateSubKey(VsKey + @"\ExtensionManager").Close();
            // Times are taken on both sides of the run, so each written value must fall between
            // them as a UTC file time.
            long before = DateTime.UtcNow.ToFileTimeUtc();

            RunProgram();

            long after = DateTime.UtcNow.ToFileTimeUtc();
            using (RegistryKey vs = Registry.CurrentUser.OpenSubKey(VsKey))
            using (RegistryKey extensions = vs.OpenSubKey("ExtensionManager"))
            {
                Assert.Equal(RegistryValueKind.QWord, vs.GetValueKind("ConfigurationChanged"));
                Assert.InRange((long)vs.GetValue("ConfigurationChanged"), before, after);
                Assert.Equal(RegistryValueKind.QWord, extensions.GetValueKind("ExtensionsChanged"));
                Assert.InRange((long)extensions.GetValue("ExtensionsChanged"), before, after);
            }
        }

        [Fact]
        public void EndsQuietlyAndWritesNothingWithoutTheVisualStudioKey()
        {
            Registry.CurrentUser.DeleteSubKeyTree(VsKey, false);

            RunProgram();

            // The key must still be absent, so the program did not create it.
            Assert.Null(Registry.CurrentUser.OpenSubKey(VsKey));
        }
    }
}
