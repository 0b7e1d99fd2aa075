/*
 * Persists one XML-serialized object of type T per solution. The file location is chosen by
 * SolutionStoragePath each time Load or Save is called.
 */
using System.IO;
using System.Xml.Serialization;

using EnvDTE80;

using TabsStudioExt.Util.Internal;

namespace TabsStudioExt.Util
{
    public class SolutionStorage<T> where T : class
    {
        private SolutionStoragePath path;

        public SolutionStorage(DTE2 dte, string solutionFileExtension, string commonFileExtension)
        {
            path = new SolutionStoragePath(dte, solutionFileExtension, commonFileExtension);
        }

        public T Load()
        {
            var savedPath = path.FindLoadPath();
            // With no existing settings file, Load returns null rather than a default object.
            if (savedPath == null)
                return null;

            using (FileStream fs = new FileStream(savedPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(T));
                // The as-cast gives null instead of throwing if the deserialized object is not a
                // T.
                return deserializer.Deserialize(fs) as T;
            }
        }

        public void Save(T o)
        {
            // FileMode.Create overwrites any existing file. Its directory has already been created
            // by FindSavePath.
            using (FileStream fs = new FileStream(path.FindSavePath(), FileMode.Create))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(fs, o);
            }
        }
    }
}
