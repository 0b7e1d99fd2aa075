/*
 * Represents one style as two lists of strings, setters and triggers. Both lists start empty and
 * are returned by reference, so callers add entries in place.
 */
using System.Collections.Generic;

namespace TabsStudioExt
{
    public class PresentationStyle
    {
        public PresentationStyle()
        {
            setters = new List<string>();
            triggers = new List<string>();
        }

        private List<string> setters;

        public List<string> Setters
        {
            get { return setters; }
        } 

        private List<string> triggers;

        public List<string> Triggers
        {
            get { return triggers; }
        } 
    }
}
