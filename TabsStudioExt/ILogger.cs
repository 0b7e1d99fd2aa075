/*
 * Logging contract: each call writes one message with a tags string.
 */
using System.Windows;
using EnvDTE;

namespace TabsStudioExt
{
    public interface ILogger
    {
        void WriteLine(string message, string tags);
    }
}
