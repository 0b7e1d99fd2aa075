/*
 * Holds a set of named presentation styles plus two strings fixed at construction: the prefix
 * styles and the default styles usage. The styles dictionary starts empty and is handed out by
 * reference, so callers fill and edit it directly. Only the two strings are read-only.
 */
using System.Collections.Generic;

namespace TabsStudioExt
{
    public class Presentation
    {
        private string prefixStyles;

        private string defaultStylesUsage;

        private Dictionary<string, PresentationStyle> styles;

        public Presentation(string prefixStyles_, string defaultStylesUsage_)
        {
            prefixStyles = prefixStyles_;
            defaultStylesUsage = defaultStylesUsage_;
            styles = new Dictionary<string, PresentationStyle>();
        }

        public Dictionary<string, PresentationStyle> Styles
        {
            get { return styles; }
        }

        public string PrefixStyles
        {
            get { return prefixStyles; }
        }

        public string DefaultStylesUsage
        {
            get { return defaultStylesUsage; }
        }
    }
}
