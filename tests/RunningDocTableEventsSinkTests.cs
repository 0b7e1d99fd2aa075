/*
 * Drives RunningDocTableEventsSink with a mocked running document table and checks which attribute
 * changes and unlocks reach its DocDataChanged and DocClosed events. Only cookie 7 resolves to a
 * path; every other cookie returns E_INVALIDARG. The document data handed out is a hand-built COM
 * object whose Release calls are counted. The tests therefore also check that the data is released
 * exactly once for each event raised.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using Moq;
using TabsStudioTrackEd;
using Xunit;

namespace Tests
{
    public class RunningDocTableEventsSinkTests : IDisposable
    {
        /// <summary>
        /// Matches the IUnknown Release shape: it takes the object pointer and returns the new
        /// count.
        /// </summary>
        private delegate uint Release(IntPtr self);

        private const uint KnownCookie = 7;
        private const uint UnknownCookie = 8;

        private readonly List<string> changed = new List<string>();
        private readonly List<string> closed = new List<string>();
        private readonly RunningDocTableEventsSink sink;

        // The document data that GetDocumentInfo hands out is a COM object with one reference
        // added for the caller; only Release, the third entry of its table, is filled and counted.
        private readonly Release release;
        /// <summary>
        /// Sized for the three IUnknown slots, in the order QueryInterface, AddRef, Release.
        /// </summary>
        private readonly IntPtr vtable = Marshal.AllocHGlobal(3 * IntPtr.Size);
        /// <summary>
        /// The object is a single pointer to its table, which is how a COM object begins.
        /// </summary>
        private readonly IntPtr docDataObject = Marshal.AllocHGlobal(IntPtr.Size);
        private int releases;

        public RunningDocTableEventsSinkTests()
        {
            var rdt = new Mock<IVsRunningDocumentTable>();
            uint flags, readLocks, editLocks, itemId;
            string path = null;
            IVsHierarchy hierarchy;
            // The delegate is kept in a field so that the garbage collector cannot reclaim it
            // while native code may still call it through the function pointer.
            release = self => (uint)++releases;
            Marshal.WriteIntPtr(vtable, 0, IntPtr.Zero);
            Marshal.WriteIntPtr(vtable, IntPtr.Size, IntPtr.Zero);
            Marshal.WriteIntPtr(vtable, 2 * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(release));
            Marshal.WriteIntPtr(docDataObject, vtable);

            IntPtr docData;
            // This catch-all is set up first. Moq lets the later, more specific setup win for
            // cookie 7.
            rdt.Setup(r => r.GetDocumentInfo(It.IsAny<uint>(), out flags, out readLocks, out editLocks, out path, out hierarchy, out itemId, out docData))
                .Returns(VSConstants.E_INVALIDARG);
            // Moq takes out values from these variables when Setup is called, so path and docData
            // must be assigned before the second setup.
            path = @"C:\shop\Program.cs";
            docData = docDataObject;
            rdt.Setup(r => r.GetDocumentInfo(KnownCookie, out flags, out readLocks, out editLocks, out path, out hierarchy, out itemId, out docData))
                .Returns(VSConstants.S_OK);

            sink = new RunningDocTableEventsSink(rdt.Object);
            sink.DocDataChanged += (file, a) => changed.Add(file + " " + a);
            sink.DocClosed += file => closed.Add(file);
        }

        public void Dispose()
        {
            // xUnit creates a new instance for each test, so every test gets its own table and its
            // own Release count.
            Marshal.FreeHGlobal(docDataObject);
            Marshal.FreeHGlobal(vtable);
        }

        [Fact]
        public void DirtyNotDirtyAndReloadedRaiseDocDataChangedWithThePath()
        {
            sink.OnAfterAttributeChange(KnownCookie, (uint)__VSRDTATTRIB.RDTA_DocDataIsDirty);
            sink.OnAfterAttributeChange(KnownCookie, (uint)__VSRDTATTRIB.RDTA_DocDataIsNotDirty);
            sink.OnAfterAttributeChange(KnownCookie, (uint)__VSRDTATTRIB.RDTA_DocDataReloaded);

            Assert.Equal(new[] {
                @"C:\shop\Program.cs RDTA_DocDataIsDirty",
                @"C:\shop\Program.cs RDTA_DocDataIsNotDirty",
                @"C:\shop\Program.cs RDTA_DocDataReloaded" }, changed);
            // Each of the three events came with one release of the document data.
            Assert.Equal(3, releases);
        }

        [Fact]
        public void OtherOrCombinedAttributesAndUnknownCookiesRaiseNothing()
        {
            sink.OnAfterAttributeChange(KnownCookie, (uint)__VSRDTATTRIB.RDTA_MkDocument);
            // A combined flag value is not equal to any single attribute, so nothing is raised.
            sink.OnAfterAttributeChange(KnownCookie, (uint)(__VSRDTATTRIB.RDTA_DocDataIsDirty | __VSRDTATTRIB.RDTA_DocDataReloaded));
            sink.OnAfterAttributeChange(UnknownCookie, (uint)__VSRDTATTRIB.RDTA_DocDataIsDirty);

            Assert.Empty(changed);
        }

        [Fact]
        public void OnlyTheLastUnlockRaisesDocClosed()
        {
            // Remaining read or edit locks mean the document stays open.
            sink.OnBeforeLastDocumentUnlock(KnownCookie, 0, 1, 0);
            sink.OnBeforeLastDocumentUnlock(KnownCookie, 0, 0, 1);
            Assert.Empty(closed);

            sink.OnBeforeLastDocumentUnlock(KnownCookie, 0, 0, 0);
            Assert.Equal(new[] { @"C:\shop\Program.cs" }, closed);
            // Only the final unlock looked up the document, so only one release happened.
            Assert.Equal(1, releases);
        }
    }
}
