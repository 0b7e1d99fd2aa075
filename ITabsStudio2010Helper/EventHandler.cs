/*
 * Declares callback shapes: parameterless, or command events identified by GUID string and integer
 * ID.
 */
namespace ITabsStudio2010Helper
{
    public delegate void CommandEventHandler(string Guid, int ID);

    public delegate void EventHandler();
}
