/*
 * Checks that each marker template resource loads as exactly one Setter element that parses inside
 * a Style carrying the WPF namespaces and those TrackEd adds.
 */
using System.Reflection;
using System.Xml.Linq;
using TabsStudioTrackEd;
using Xunit;

namespace Tests
{
    public class TrackEdTemplatesTests
    {
        [Theory]
        [InlineData("TabNameModificationMarkerTemplate.xml")]
        [InlineData("TabExtensionModificationMarkerTemplate.xml")]
        public void TemplatesLoadAsOneSetterOfWellFormedXaml(string resource)
        {
            // LoadString is private and static, so it is reached by reflection.
            MethodInfo loadString = typeof(TrackEd).GetMethod("LoadString", BindingFlags.NonPublic | BindingFlags.Static);
            string setter = (string)loadString.Invoke(null, new object[] { resource });

            // Wrapping the fragment in a Style declares the prefixes it may use, so parsing fails
            // if a template uses an undeclared one.
            XElement style = XElement.Parse(
                "<Style xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\""
                + " xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" "
                + new TrackEd().GetNamespacesForResourceDictionary() + ">" + setter + "</Style>");

            XElement only = Assert.Single(style.Elements());
            Assert.Equal("Setter", only.Name.LocalName);
        }
    }
}
