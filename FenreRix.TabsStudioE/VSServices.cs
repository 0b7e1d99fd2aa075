/*
 * Gives the controller typed access to two package services: the DTE2 automation object and the
 * menu command service. Each call asks the package anew. A service that is missing or of another
 * type yields null.
 */
using System;
using System.ComponentModel.Design;
using EnvDTE80;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace FenreRix.TabsStudioE
{
    class VSServices
    {
        private Package package;
        private IServiceProvider serviceProvider;

        public VSServices(Package package_)
        {
            package = package_;
            serviceProvider = package;
        }

        public DTE2 GetDTE()
        {
            return serviceProvider.GetService(typeof(SDTE)) as DTE2;
        }

        public OleMenuCommandService GetMenuCommandService()
        {
            return serviceProvider.GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
        }
    }
}
