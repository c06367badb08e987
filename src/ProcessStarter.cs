/*
 * Hands a path or URI to the operating system shell to open.
 */
using System.Diagnostics;

namespace EasyGenerico
{
    class ProcessStarter
    {
        public static void Open(string URI)
        {
            Process.Start(URI);
        }
    }
}
