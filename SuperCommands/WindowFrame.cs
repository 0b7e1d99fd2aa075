/*
 * Pairs an automation Window with the shell frame that hosts it, so it can be closed.
 */
using EnvDTE;
using Microsoft.VisualStudio.Shell.Interop;

namespace SuperCommands
{
    internal class WindowFrame
    {
        public Window w;
        public IVsWindowFrame frame;

        public WindowFrame(Window w_, IVsWindowFrame frame_)
        {
            w = w_;
            frame = frame_;
        }
    }
}
