/*
 * Translates Tabs Studio tab context menus by replacing each item's header with a resource string
 * looked up by the item's name. OnConnection stores the engine, subscribes both menu-opening
 * events to one shared routine and picks the resource set from the Visual Studio locale.
 * OnDisconnection unsubscribes and relies on OnConnection having set the engine.
 */
using EnvDTE80;
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Controls;
using TabsStudioExt;

namespace TabsStudioLocalizer
{
    public class Localizer : ITabsStudioAddin
    {
        private ITabsStudioEngine engine;
        private ResourceManager tabContextMenuResources;

        public void OnConnection(ITabsStudioEngine engine_, DTE2 dte_)
        {
            engine = engine_;
            engine.OpeningTabExtensionContextMenu += new OpeningTabExtensionContextMenuEventHandler(OpeningTabExtensionContextMenu);
            engine.OpeningTabContextMenu += new OpeningTabContextMenuEventHandler(OpeningTabContextMenu);
            // The LCID becomes a two-letter language code that names the resource set, e.g.
            // English gives "Localizer.TabContextMenu(en)".
            CultureInfo culture = CultureInfo.GetCultureInfo(dte_.LocaleID);
            tabContextMenuResources = new ResourceManager(
                "Localizer.TabContextMenu(" + culture.TwoLetterISOLanguageName + ")",
                Assembly.GetExecutingAssembly());
        }

        public void OnDisconnection()
        {
            // Removal with a new delegate works because delegates compare equal by target and
            // method.
            engine.OpeningTabExtensionContextMenu -= new OpeningTabExtensionContextMenuEventHandler(OpeningTabExtensionContextMenu);
            engine.OpeningTabContextMenu -= new OpeningTabContextMenuEventHandler(OpeningTabContextMenu);
        }

        private void OpeningTabExtensionContextMenu(object sender, OpeningTabExtensionContextMenuEventArgs e)
        {
            LocalizeMenu(e.ContextMenu);
        }

        private void OpeningTabContextMenu(object sender, OpeningTabContextMenuEventArgs e)
        {
            LocalizeMenu(e.ContextMenu);
        }

        private void LocalizeMenu(ContextMenu menu)
        {
            foreach (object o in menu.Items)
            {
                MenuItem menuItem = (o as MenuItem);
                if (menuItem != null)
                {
                    // A null result means the resource set has no entry for this name, so the
                    // header stays as it is.
                    string localizedString = null;
                    try
                    {
                        localizedString = tabContextMenuResources.GetString(menuItem.Name);
                    }
                    catch (MissingManifestResourceException)
                    {
                        // Without the resource set no item can be translated, so the loop stops at
                        // the first item.
                        break;
                    }
                    if (localizedString != null)
                    {
                        // These two strings are format patterns whose placeholder gets the file
                        // name from the current header.
                        if (menuItem.Name.Equals("Open") || menuItem.Name.Equals("Save"))
                            menuItem.Header = String.Format(localizedString, GetFilePart(menuItem.Header));
                        else
                            menuItem.Header = localizedString;
                    }
                }
            }
        }

        private static string GetFilePart(object header)
        {
            string headerTitle = (header as string);
            if (headerTitle == null)
                return "";

            // The file name is everything after the first space, e.g. "Open Program.cs" gives
            // "Program.cs"; no space gives "".
            int index = headerTitle.IndexOf(" ");
            if (index == -1)
                return "";

            return headerTitle.Substring(index + 1);
        }
    }
}
