/*
 * Loads TabsStudio.dll from the directory of the running assembly. It then creates the first type
 * in it that implements IDTExtensibility2, using that type's parameterless constructor.
 */
using System;
using System.IO;
using System.Reflection;
using Extensibility;

namespace FenreRix.TabsStudioE
{
    class AddinLoader
    {
        public static IDTExtensibility2 Load()
        {
            return Activator.CreateInstance(FindType()) as IDTExtensibility2;
        }

        private static Type FindType()
        {
            Assembly assembly = Assembly.LoadFile(Path.Combine(ExecutingAssemblyDirectory(), "TabsStudio.dll"));
            foreach (Type t in assembly.GetTypes())
            {
                if (typeof(IDTExtensibility2).IsAssignableFrom(t))
                    return t;
            }
            // With no matching type, Load passes null to Activator.CreateInstance, which throws.
            return null;
        }

        private static string ExecutingAssemblyDirectory()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
    }
}
