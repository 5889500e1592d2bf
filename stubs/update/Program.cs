// Stand-in for the updater, update.exe, another program that Form1 starts on closing: it only writes
// the arguments it was started with to update.log in its working folder.
using System.IO;

namespace Update
{
    static class Program
    {
        static void Main(string[] args)
        {
            File.WriteAllText("update.log", string.Join(" ", args));
        }
    }
}
