/*
 * Inclusive range of command IDs, 48 in all, that CommandManager registers.
 */
namespace FenreRix.TabsStudioE
{
    static class PkgCmdIDList
    {
        public const int firstAddinCommand = 0x3E8;
        public const int lastAddinCommand = 0x417;
    };
}
