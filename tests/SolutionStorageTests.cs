/*
 * Checks where SolutionStorage writes a solution's settings and that Save followed by Load returns
 * the same values. Each test gets a fresh temporary solution folder and a mocked DTE whose version
 * helps pick the location. A common folder set under the current user's registry key takes
 * precedence over the solution folder. Dispose removes both the folder and the key. The Registry
 * collection keeps these tests from running alongside other registry tests.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using EnvDTE;
using EnvDTE80;
using Microsoft.Win32;
using Moq;
using TabsStudioExt.Util;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Settings object whose two fields a round trip must bring back unchanged.
    /// </summary>
    public class StoredSettings
    {
        public string Layout;
        public int Count;
    }

    [Collection("Registry")]
    public class SolutionStorageTests : IDisposable
    {
        private const string SettingsKey = @"Software\Example Vendor\Tabs Studio";

        private readonly string solutionDir;
        private readonly string solutionPath;

        public SolutionStorageTests()
        {
            // A GUID-named folder keeps runs apart. The .sln file itself is never created; only
            // its path is used.
            solutionDir = Path.Combine(Path.GetTempPath(), "SolutionStorageTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(solutionDir);
            solutionPath = Path.Combine(solutionDir, "Shop.sln");
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
            Directory.Delete(solutionDir, true);
        }

        private SolutionStorage<StoredSettings> Storage(string version)
        {
            var solution = new Mock<Solution>();
            solution.Setup(s => s.FullName).Returns(solutionPath);
            var dte = new Mock<DTE2>();
            dte.Setup(d => d.Name).Returns("Microsoft Visual Studio");
            dte.Setup(d => d.Version).Returns(version);
            dte.Setup(d => d.Solution).Returns(solution.Object);
            // The tests expect every saved file name to end in .tss.
            return new SolutionStorage<StoredSettings>(dte.Object, "tss", ".tss");
        }

        private static void AssertRoundTrip(SolutionStorage<StoredSettings> storage)
        {
            storage.Save(new StoredSettings { Layout = "vertical", Count = 3 });

            StoredSettings loaded = storage.Load();

            Assert.Equal("vertical", loaded.Layout);
            Assert.Equal(3, loaded.Count);
        }

        [Fact]
        public void SavesBesideTheSolutionAndLoadsItBack()
        {
            AssertRoundTrip(Storage("12.0"));

            Assert.True(File.Exists(Path.Combine(solutionDir, "Shop.tss")));
        }

        [Fact]
        public void SavesIntoTheVsFolderOnlyWhenItExists()
        {
            // With version 17 and no .vs\Shop\v17 folder, the file goes beside the solution. Once
            // that folder exists, the file goes into it as TabsStudio.tss.
            AssertRoundTrip(Storage("17.14"));
            Assert.True(File.Exists(Path.Combine(solutionDir, "Shop.tss")));

            string vsDir = Path.Combine(solutionDir, ".vs", "Shop", "v17");
            Directory.CreateDirectory(vsDir);
            AssertRoundTrip(Storage("17.14"));
            Assert.True(File.Exists(Path.Combine(vsDir, "TabsStudio.tss")));
        }

        [Fact]
        public void SavesIntoTheCommonFolderUnderTheHashOfTheSolutionPath()
        {
            string commonDir = Path.Combine(solutionDir, "common");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
            {
                key.SetValue("SolutionSettingsDir", commonDir);
            }

            AssertRoundTrip(Storage("12.0"));

            // The expected name is the SHA-1 of the upper-cased solution path encoded as UTF-16,
            // written as hex without dashes. Paths that differ only in case therefore map to one
            // file.
            byte[] hash = new SHA1Managed().ComputeHash(Encoding.Unicode.GetBytes(solutionPath.ToUpperInvariant()));
            Assert.True(File.Exists(Path.Combine(commonDir, BitConverter.ToString(hash).Replace("-", "") + ".tss")));
            // With a common folder set, nothing is written beside the solution.
            Assert.False(File.Exists(Path.Combine(solutionDir, "Shop.tss")));
        }

        [Fact]
        public void LoadGivesNullWithoutASavedFile()
        {
            // Load returns null rather than throwing when no file has been saved.
            Assert.Null(Storage("17.14").Load());
        }
    }
}
