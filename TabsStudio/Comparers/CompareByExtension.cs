/*
 * A 16-byte native-layout value type whose copy and destruction go to native helpers that treat it
 * as an ExtensionPair. Use assign and destroy rather than a plain byte copy.
 */
using Microsoft.VisualC;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Comparers
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [MiscellaneousBits(65)]
    [NativeCppClass]
    [DebugInfoInPDB]
    internal struct CompareByExtension
    {
        [SpecialName]
        public unsafe static void assign(CompareByExtension* target, CompareByExtension* source)
        {
            // Both pointers are reinterpreted as ExtensionPair, so this struct's 16-byte layout
            // must match that type.
            NativeHelpers.assign_extension_pair((ExtensionPair*)target, (ExtensionPair*)source);
        }

        [SpecialName]
        public unsafe static void destroy(CompareByExtension* target)
        {
            NativeHelpers.destroy_extension_pair((ExtensionPair*)target);
        }
    }
}
