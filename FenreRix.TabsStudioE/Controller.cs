/*
 * Wires the package to the add-in in a fixed order: it loads the add-in, connects it through the
 * AddInStub, then registers the commands that forward to it. Close disconnects the add-in through
 * the same stub.
 */
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using EnvDTE80;
using Microsoft.VisualStudio.Threading;
using Microsoft.VisualStudio.Shell.Interop;

namespace FenreRix.TabsStudioE
{
    internal class Controller
    {
        private VSServices vs;
        private Extensibility.IDTExtensibility2 addin;
        private AddInStub vsAddInStub;
        private CommandManager commandManager;

        public Controller(Package package)
        {
            this.vs = new VSServices(package);
            this.addin = AddinLoader.Load();
            this.vsAddInStub = new AddInStub(vs.GetDTE(), addin, package);
            this.vsAddInStub.Connected = true;
            this.commandManager = new CommandManager(addin as IDTCommandTarget, vs);
        }

        public void Close()
        {
            this.vsAddInStub.Connected = false;
        }
    }
}
