/*
 * Registers one menu command per ID in the PkgCmdIDList range under the package command set. Each
 * invocation is forwarded to the add-in's Exec: the DTE Commands collection turns the numeric ID
 * back into a name, which is rewritten into the Connect-qualified form. Failures in the lookup or
 * in Exec appear in a message box and are not propagated.
 */
using System;
using System.ComponentModel.Design;
using EnvDTE;
using EnvDTE80;

namespace FenreRix.TabsStudioE
{
    class CommandManager
    {
        private IDTCommandTarget addin;
        private Commands2 commands;

        public CommandManager(IDTCommandTarget addin_, VSServices vs)
        {
            this.addin = addin_;
            //command Services and Tool Windows: https://msdn.microsoft.com/en-us/library/bb166441.aspx
            this.commands = vs.GetDTE().Commands as Commands2;
            for (int i = PkgCmdIDList.firstAddinCommand; i <= PkgCmdIDList.lastAddinCommand; i++)
            {
                // A for loop shares one variable across iterations, so each handler needs its own
                // copy to keep its ID rather than the last value of i.
                int locali = i; 
                CommandID commandId = new CommandID(GuidList.guidTabsStudioECmdSet, locali);
                MenuCommand item = new MenuCommand((sender, args) => { ItemCallback(locali); }, commandId);
                vs.GetMenuCommandService().AddCommand(item);
            }
        }

        private void ItemCallback(int commandID)
        {
            try
            {
                bool handled = false;
                string name = this.GetCommandName(commandID);
                // For example, "TabsStudio.Foo" becomes "TabsStudio.Connect.Foo" and "Bar" becomes
                // "TabsStudio.Connect.Bar". Replace rewrites every occurrence of "TabsStudio" in
                // the name.
                string commandName = name.StartsWith("TabsStudio.") ? name.Replace("TabsStudio", "TabsStudio.Connect") : "TabsStudio.Connect." + name;
                object variantIn = null;
                object variantOut = null;
                this.addin.Exec(commandName, vsCommandExecOption.vsCommandExecOptionDoDefault, ref variantIn, ref variantOut, ref handled);
            }
            catch (Exception e)
            {
                ExceptionHandler.UnhandledException(e);
            }
        }

        private string GetCommandName(int ID)
        {
            Command command = commands.Item(GuidList.guidTabsStudioECmdSetString, ID);
            return command.Name;
        }
    }
}
