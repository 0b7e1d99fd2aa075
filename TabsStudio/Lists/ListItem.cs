/*
 * Read-only record of a list entry's name, title and path. Nothing in this class assigns the three
 * fields, so each property returns whatever its field holds, which is null by default.
 */
namespace Lists
{
    internal class ListItem
    {
        private string name;

        private string title_string;

        private string path_string;

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public string Title
        {
            get
            {
                return this.title_string;
            }
        }

        public string Path
        {
            get
            {
                return this.path_string;
            }
        }
    }
}
