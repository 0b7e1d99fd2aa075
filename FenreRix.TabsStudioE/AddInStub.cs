/*
 * Lets a loaded add-in run inside a package by posing as its EnvDTE AddIn host object. Setting
 * Connected is the only member that does work: true calls the add-in's OnConnection as at startup,
 * and false calls OnDisconnection as at host shutdown. The constructor just keeps the DTE, add-in
 * and package for those calls.
 */
using System;
using EnvDTE;
using Extensibility;
using Microsoft.VisualStudio.Shell;
using EnvDTE80;

namespace FenreRix.TabsStudioE
{
    class AddInStub : AddIn
    {
        private DTE2 dte;
        private IDTExtensibility2 addin;
        private Package package;
        /// <summary>
        /// Holds the last value given to Connected and starts false. It is set only after the
        /// add-in call returns, so a call that throws leaves the old value.
        /// </summary>
        private bool connected;

        public AddInStub(DTE2 dte_, IDTExtensibility2 addin_, Package package_)
        {
            this.dte = dte_;
            this.addin = addin_;
            this.package = package_;
            this.connected = false;
        }

        public AddIns Collection { get { throw new System.NotImplementedException(); } }

        public bool Connected
        {
            get
            {
                return connected;
            }
            set
            {
                Array custom;
                if (value)
                {
                    // The package is the single element of the custom array, so the add-in
                    // receives the hosting package through that argument.
                    custom = new object[] { package };
                    // This stub is passed as the AddIn instance, so the add-in sees this object as
                    // its own add-in entry.
                    addin.OnConnection(dte, ext_ConnectMode.ext_cm_Startup, this, ref custom);
                }
                else
                {
                    custom = null;
                    addin.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
                }
                connected = value;
            }
        }

        public string Description { get { throw new System.NotImplementedException(); } set { throw new System.NotImplementedException(); } }

        public DTE DTE {  get {  throw new System.NotImplementedException(); } }

        public string Guid { get { throw new System.NotImplementedException(); } }

        public string Name { get { throw new System.NotImplementedException(); } }

        public object Object { get { throw new System.NotImplementedException(); } set { throw new System.NotImplementedException(); } }

        public string ProgID { get { throw new System.NotImplementedException(); } }

        public string SatelliteDllPath { get { throw new System.NotImplementedException(); } }

        public void Remove()
        {
            throw new System.NotImplementedException();
        }
    }

}
