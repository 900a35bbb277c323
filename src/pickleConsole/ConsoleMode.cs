/*
 * Lookup states for the console executable: not yet searched, missing, or found.
 */
namespace pickleConsole
{
    public enum ConsoleMode
    {
        Unknow,
        NotFound,
        x64,
        x86,
    }
}
