/*
 * Read-only settings object that carries only the tabs layout string given to the constructor.
 */
namespace TabsStudioExt
{
    public class Settings
    {
        public Settings(string tabsLayout_)
        {
            tabsLayout = tabsLayout_;
        }

        private string tabsLayout;

        public string TabsLayout
        {
            get 
            {
                return tabsLayout; 
            }
        }
    }
}
