/*
 * Read-only description of one extension within a tab: its WPF Label, whether the extension is
 * active, an EnvDTE Window, and its title manager. All four values are set once in the
 * constructor. Window resolves to EnvDTE.Window because the namespace imports EnvDTE and not
 * System.Windows.
 */
namespace TabsStudioExt
{
    using EnvDTE;
    using System.Windows.Controls;

    public class TabExtension
    {
        public TabExtension(
            Label label_,
            bool isExtensionActive_,
            Window window_,
            ITitleManager titleManager_
            )
        {
            label = label_;
            isExtensionActive = isExtensionActive_;
            window = window_;
            titleManager = titleManager_;
        }

        private Label label;

        public Label Label
        {
            get
            {
                return label;
            }
        }

        private bool isExtensionActive;

        public bool IsExtensionActive
        {
            get 
            { 
                return isExtensionActive; 
            }
        }

        private Window window;

        public Window Window
        {
            get 
            {
                return window; 
            }
        }

        private ITitleManager titleManager;

        public ITitleManager TitleManager
        {
            get 
            {
                return titleManager; 
            }
        }
    }

}
