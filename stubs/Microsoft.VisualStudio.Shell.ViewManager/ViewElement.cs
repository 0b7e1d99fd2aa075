// Stand-in for Visual Studio's view elements (the docked and tabbed parts of the host's window
// layout), not the real ones: only the members the package calls, so the package compiles.
using System.Collections.ObjectModel;

namespace Microsoft.VisualStudio.PlatformUI.Shell
{
    public class ViewElement
    {
        internal ViewGroup Parent { get; set; }

        public bool IsVisible { get; set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// Takes the element out of the group that holds it.
        /// </summary>
        public void Detach()
        {
            if (Parent != null)
                Parent.Children.Remove(this);
        }
    }

    public class View : ViewElement
    {
        public bool IsActive { get; set; }
    }

    public class ViewGroup : ViewElement
    {
        private readonly ViewElementCollection children;

        public ViewGroup()
        {
            children = new ViewElementCollection(this);
        }

        public Collection<ViewElement> Children
        {
            get { return children; }
        }

        private class ViewElementCollection : Collection<ViewElement>
        {
            private readonly ViewGroup owner;

            public ViewElementCollection(ViewGroup owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, ViewElement item)
            {
                base.InsertItem(index, item);
                item.Parent = owner;
            }

            protected override void RemoveItem(int index)
            {
                this[index].Parent = null;
                base.RemoveItem(index);
            }
        }
    }

    public class DocumentGroup : ViewGroup
    {
        /// <summary>
        /// The host shows a document in its preview tab until it is kept; nothing here opens one.
        /// </summary>
        public static bool GetIsPreviewView(View view)
        {
            return false;
        }
    }
}
