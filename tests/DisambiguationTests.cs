/*
 * Checks the level chosen for a set of paths and each path shortened to that many trailing
 * directories.
 */
using System.Collections.Generic;
using TabsStudioDisambiguator;
using Xunit;

namespace Tests
{
    public class DisambiguationTests
    {
        [Fact]
        public void ShowsTheFewestDirectoriesThatTellThePathsApart()
        {
            // Both separators split. The last directory alone gives Views, Views and Models, which
            // repeats. Two trailing directories give app>Views, lib>Views and lib>Models, all
            // distinct, so the level is 2.
            var paths = new List<string> { @"C:\src\app\Views", "C:/src/lib/Views", @"D:\other/lib\Models" };

            uint level = DirectoryPathDisambiguation.SelectDisambiguationLevel(paths);

            Assert.Equal(2u, level);
            Assert.Equal("app>Views", DirectoryPathDisambiguation.GetDirectoryPath(paths[0], level, '>'));
            Assert.Equal("lib>Views", DirectoryPathDisambiguation.GetDirectoryPath(paths[1], level, '>'));
            Assert.Equal("lib>Models", DirectoryPathDisambiguation.GetDirectoryPath(paths[2], level, '>'));
        }

        [Fact]
        public void PathsThatDifferOnlyInSeparatorsAreOnePath()
        {
            // Both paths reduce to the same directories, so level 0 is expected.
            Assert.Equal(0u, DirectoryPathDisambiguation.SelectDisambiguationLevel(new List<string> { @"C:\src\app", "C:/src/app/" }));
        }

        [Fact]
        public void KeepsAPathShorterThanTheLevelWhole()
        {
            // Empty segments from the doubled, leading and trailing separators are dropped, and a
            // level above the two directories keeps both.
            Assert.Equal("src/app", DirectoryPathDisambiguation.GetDirectoryPath(@"\src\\app\", 5, '/'));
        }

        [Fact]
        public void EmptyPathsSeparatorsOnlyAndLevelZeroGiveNoResult()
        {
            // One empty path, or one made only of separators, makes the whole set give level 0.
            Assert.Equal(0u, DirectoryPathDisambiguation.SelectDisambiguationLevel(new List<string> { "C:/src/app", "" }));
            Assert.Equal(0u, DirectoryPathDisambiguation.SelectDisambiguationLevel(new List<string> { "C:/src/app", @"/\/" }));
            Assert.Null(DirectoryPathDisambiguation.GetDirectoryPath("", 1, '/'));
            Assert.Null(DirectoryPathDisambiguation.GetDirectoryPath(@"\/\", 1, '/'));
            Assert.Null(DirectoryPathDisambiguation.GetDirectoryPath("C:/src/app", 0, '/'));
        }
    }
}
