/*
 * Checks how TabInfo classifies a window. A Controller.cs file under Controllers and a file under
 * Views get a type and a group name taken from their path. Two tabs share a group only when the
 * project, the group name and the kinds fit together. Anything else, including tool windows and
 * documents that cannot be read, is Unknown.
 */
using System;
using EnvDTE;
using Moq;
using TabsStudioMvcGroup;
using Xunit;

namespace Tests
{
    public class TabInfoTests
    {
        /// <summary>
        /// Builds a mocked window of the given type whose Document reports the given full name; the
        /// type defaults to document.
        /// </summary>
        private static TabInfo Info(string fullName, vsWindowType type = vsWindowType.vsWindowTypeDocument)
        {
            var document = new Mock<Document>();
            document.Setup(d => d.FullName).Returns(fullName);
            var window = new Mock<Window>();
            window.Setup(w => w.Type).Returns(type);
            window.Setup(w => w.Document).Returns(document.Object);
            return new TabInfo(window.Object);
        }

        [Fact]
        public void AControllerAndItsViewsOfOneProjectAreOneGroup()
        {
            TabInfo controller = Info("/shop/Controllers/HomeController.cs");
            TabInfo view = Info("/shop/Views/Home/Index.cshtml");

            Assert.Equal(TabType.Controller, controller.type);
            Assert.Equal("Home", controller.groupName);
            Assert.Equal(TabType.View, view.type);
            Assert.Equal("Home", view.groupName);
            Assert.True(TabInfo.SameGroup(controller, view));
            // The same group name in another project, another group name in the same project, and
            // a model file each fail to share the group.
            Assert.False(TabInfo.SameGroup(controller, Info("/blog/Views/Home/Index.cshtml")));
            Assert.False(TabInfo.SameGroup(controller, Info("/shop/Views/Account/Login.cshtml")));
            Assert.False(TabInfo.SameGroup(controller, Info("/shop/Models/Home.cs")));
        }

        [Fact]
        public void OtherDocumentsAndToolWindowsAreUnknown()
        {
            Assert.Equal(TabType.Unknown, Info("/shop/Controllers/Routes.cs").type);
            // The file name alone is not enough; the file must also sit under Controllers.
            Assert.Equal(TabType.Unknown, Info("/shop/Models/HomeController.cs").type);
            // A tool window is Unknown even when its path matches a controller.
            Assert.Equal(TabType.Unknown, Info("/shop/Controllers/HomeController.cs", vsWindowType.vsWindowTypeToolWindow).type);

            var window = new Mock<Window>();
            window.Setup(w => w.Type).Returns(vsWindowType.vsWindowTypeDocument);
            // A Document getter that throws must still leave the tab as Unknown rather than fail.
            window.Setup(w => w.Document).Throws(new InvalidOperationException());
            Assert.Equal(TabType.Unknown, new TabInfo(window.Object).type);
        }
    }
}
