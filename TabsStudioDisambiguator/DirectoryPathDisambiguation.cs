using System;
using System.Collections.Generic;
using System.IO;

namespace TabsStudioDisambiguator
{
	/// <summary>
	/// This class can be used to find which parts of the title of tabs must be
	/// shown to disambiguate a set of paths.
	/// </summary>
	public static class DirectoryPathDisambiguation
	{
		/// <summary>
		/// Returns a shortened <paramref name="path"/>, where the indicated <paramref name="level"/> of directories is displayed. See 
		/// <see cref="SelectDisambiguationLevel"/> for more details on the parameter <paramref name="level"/>. Level 0 (=no subdirectories) and
		/// empty paths are not allowed, and a <see cref="T:System.Null"/> is returned for them.
		/// </summary>
		/// <param name="path">Path to be shortened.</param>
		/// <param name="level">Number of subdirectories to be kept in the title, starting from the end of the path.</param>
		/// <param name="outputSeparatorChar">Character which will be used as the output separator.</param>
		/// <returns>Title of the path to be shown in the display. If the path is empty or contains only directory separators, or if the
		/// level is 0, returns <see cref="T:System.Null"/>.</returns>
		public static string GetDirectoryPath(string path, uint level, char outputSeparatorChar)
		{
			List<string> splittedPath = Split(path);
			if (splittedPath == null || level == 0)
			{
				return null;
			}
			// A path with fewer parts than the level is kept whole. This condition also guarantees
			// the cast to int below cannot overflow.
			if (splittedPath.Count > level)
			{
				splittedPath.RemoveRange(0, splittedPath.Count - (int)level);
			}
			return string.Join(new string(outputSeparatorChar, 1), splittedPath);
		}

		/// <summary>
		/// Returns the minimum number of subdirectories that must be shown in the title of the paths to uniquely identify all of the
		/// <paramref name="directoryPaths"/>. The method searches for the optimal number of subdirectories to show, starting from one subdirectory,
		/// up to the maximum number of subdirectories present in the paths.
		/// If the algorithm can not find a satisfying solution (when one of the <paramref name="directoryPaths"/> is empty or contains
		/// only directory separators) the method returns 0.
		/// </summary>
		/// <param name="directoryPaths">Directory paths to be used as the disambiguation input.</param>
		/// <returns>The minimum number of subdirectories that must be shown in the title of the paths to uniquely identify all of the
		/// <paramref name="directoryPaths"/>, or 0 if a solution was not found.</returns>
		public static uint SelectDisambiguationLevel(List<string> directoryPaths)
		{
			uint maxNumberOfSubdirectories = 0;
			foreach (string path in directoryPaths)
			{
				List<string> splittedPath = Split(path);
				if (splittedPath == null)
				{
					return 0;
				}
				maxNumberOfSubdirectories = Math.Max(maxNumberOfSubdirectories, (uint)splittedPath.Count);
			}

			// The counter starts at 1 rather than 0, so a level is only chosen when it tells apart
			// more paths than a single shared title. If every level yields one distinct title (a
			// single path, or identical paths), the result stays 0. An empty list also returns 0.
			uint minLevelToUniquelyIdentifyPaths = 0, maxPathsUniquelyIdentified = 1;

			for (uint i = 1; i <= maxNumberOfSubdirectories; ++i)
			{
				UniqueStringsCounter numberOfPaths = new UniqueStringsCounter();

				foreach (string path in directoryPaths)
				{
					// Every path is rejoined with the same separator, so paths written with mixed
					// '/' and '\' compare equal at a given level.
					numberOfPaths.Add(GetDirectoryPath(path, i, Path.DirectorySeparatorChar));
				}

				uint numberOfPathsWithLevel = numberOfPaths.GetCount();
				// The strict comparison keeps the smallest level that reaches each new maximum.
				// For example, with "a\x" and "b\x", level 1 gives {"x"} (count 1) and level 2
				// gives two distinct titles, so the result is 2.
				if (numberOfPathsWithLevel > maxPathsUniquelyIdentified)
				{
					maxPathsUniquelyIdentified = numberOfPathsWithLevel;
					minLevelToUniquelyIdentifyPaths = i;
				}
			}

			return minLevelToUniquelyIdentifyPaths;
		}

		/// <summary>
		/// Splits a path in a <see cref="T:System.Collections.Generic.List"/> of strings, where each entry is a directory.
		/// </summary>
		/// <remarks>
		/// Empty paths are not allowed and will result in a <see cref="T:System.Null"/>, as well as paths which contains only directory
		/// separators.
		/// </remarks>
		/// <param name="path">Path to split.</param>
		/// <returns>A list of strings which each represent a directory in the path, or <see cref="T:System.Null"/> in case of an error.</returns>
		public static List<string> Split(string path)
		{
			if (string.IsNullOrWhiteSpace(path))
			{
				return null;
			}
			// Removing empty entries drops leading, trailing and doubled separators. For example,
			// "\a\\b\" splits to ["a","b"].
			string[] splittedPath = path.Split(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar },
				StringSplitOptions.RemoveEmptyEntries);
			// A path made only of separators leaves no entries here.
			if (splittedPath.Length == 0)
			{
				return null;
			}
			return new List<string>(splittedPath);
		}
	}
}
