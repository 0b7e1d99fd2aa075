/*
 * One title rewrite rule: a regex pattern, its replacement text and an id, all fixed at
 * construction. The strings are stored as given; nothing here compiles or checks the pattern.
 */
using System.Windows;

namespace TabsStudioExt
{
    public class TitleTransform
    {
        public TitleTransform(string patternRegex_, string replacementRegex_, string id_)
        {
            patternRegex = patternRegex_;
            replacementRegex = replacementRegex_;
            id = id_;
        }

        private string patternRegex;

        public string PatternRegex
        {
            get { return patternRegex; }
        }

        private string replacementRegex;

        public string ReplacementRegex
        {
            get { return replacementRegex; }
        }

        private string id;

        public string Id
        {
            get { return id; }
        }
    }

}
