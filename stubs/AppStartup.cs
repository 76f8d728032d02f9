// Stand-in for the obfuscator's start-up hook, which is not part of this source.
// It has nothing to do here.
namespace AppStartup
{
    internal static class StartupHelper
    {
        internal static void Initialize()
        {
        }
    }
}
