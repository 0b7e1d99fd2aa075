// Stand-in for Visual Studio's view manager (the host's window layout), not the real one: it
// holds only the members the package calls, so the package compiles. Visual Studio is the host
// and is not rebuilt; inside it the real assembly binds in this one's place.
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.PlatformUI.Shell.Controls;

namespace Microsoft.VisualStudio.PlatformUI.Shell
{
    public class ViewManager
    {
        private static readonly ViewManager instance = new ViewManager();

        private readonly FloatingWindowManager floatingWindowManager = new FloatingWindowManager();

        public static ViewManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Raised by the host before it switches the window layout; nothing raises it here.
        /// </summary>
#pragma warning disable CS0067
        public event EventHandler<WindowProfileChangingEventArgs> WindowProfileChanging;
#pragma warning restore CS0067

        public FloatingWindowManager FloatingWindowManager
        {
            get { return floatingWindowManager; }
        }
    }

    public class WindowProfileChangingEventArgs : EventArgs
    {
    }

    public class FloatingWindowManager
    {
        private readonly List<FloatingWindow> floatingWindows = new List<FloatingWindow>();

        public IEnumerable<FloatingWindow> FloatingWindows
        {
            get { return floatingWindows; }
        }
    }
}
