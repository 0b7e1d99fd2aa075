using System.Collections.Generic;

namespace TabsStudioDisambiguator
{
	/// <summary>
	/// Counts how many different strings were added; adding a string again does not change the count.
	/// </summary>
	internal class UniqueStringsCounter
	{
		private HashSet<string> strings = new HashSet<string>();

		public void Add(string s)
		{
			strings.Add(s);
		}

		public uint GetCount()
		{
			return (uint)strings.Count;
		}
	}
}
