/*
 * Classifies an editor window as a controller, a view or neither, based on its file path. It also
 * derives a group name and a project root, so that a controller and its views compare as one
 * group.
 */
using System;
using System.IO;
using EnvDTE;
using EnvDTE80;

namespace TabsStudioMvcGroup
{
    public enum TabType
    {
        Unknown,
        Controller,
        View,
    }

    public class TabInfo
    {
        public TabType type;
        public string groupName;

        private string rootDirectory;
        private readonly string controllerTail = "Controller.cs";

        /// <summary>
        /// For example, \App\Controllers\HomeController.cs becomes Controller with group Home and
        /// root \App, and \App\Views\Home\Index.cshtml becomes View with group Home and the same
        /// root \App.
        /// </summary>
        public TabInfo(Window w)
        {
            type = TabType.Unknown;
            if (w.Type != vsWindowType.vsWindowTypeDocument)
                return;

            string fileName = null;
            string dir = null;
            string root = null;

            try
            {
                Document d = w.Document;
                if (d != null)
                {
                    fileName = Path.GetFileName(d.FullName);

                    root = Path.GetDirectoryName(d.FullName);
                    dir = Path.GetFileName(root);
                    root = Path.GetDirectoryName(root);
                }
            }
            catch (Exception)
            {
                // Any failure while reading the document leaves the tab as Unknown.
                return;
            }

            // The root can be null when the file sits too near the top of the drive; in that case
            // the tab stays Unknown.
            if (fileName == null || dir == null || root == null)
                return;

            // The controller test runs first and both tests ignore case, so a Controller.cs file
            // inside Controllers counts as a controller even if Views is above it.
            if (String.Compare(dir, "Controllers", true) == 0 && fileName.EndsWith(controllerTail, StringComparison.CurrentCultureIgnoreCase))
            {
                type = TabType.Controller;
                groupName = fileName.Substring(0, fileName.Length - controllerTail.Length);
                rootDirectory = root;
            }
            else if (String.Compare(Path.GetFileName(root), "Views", true) == 0)
            {
                type = TabType.View;
                groupName = dir;
                rootDirectory = Path.GetDirectoryName(root);
            }
        }

        /// <summary>
        /// Used for preview tabs; groupName and rootDirectory stay null.
        /// </summary>
        public TabInfo()
        {
            type = TabType.Unknown;
        }

        /// <summary>
        /// The comparison ignores case. Two null names compare as equal, so two Unknown infos match
        /// each other; this is why callers check the type first.
        /// </summary>
        public static bool SameGroup(TabInfo lhs, TabInfo rhs)
        {
            return
                String.Compare(lhs.groupName, rhs.groupName, true) == 0 &&
                String.Compare(lhs.rootDirectory, rhs.rootDirectory, true) == 0;
        }
    }
}
