/*
 * Lists the mods under a folder: prints the folder path, then one tab-separated line per entry
 * with folder name, title, version, author and URL.
 */
using System;

namespace MeteorFE
{
    class Program
    {
        static void Main(String[] args)
        {
            // The flag is false only when a second argument is exactly -names.
            ModListClass modlist = new ModListClass(!(args.Length > 1 && args[1] == "-names"));

            if (args.Length > 0)
            {
                modlist.SetPath(args[0]);
            }
            modlist.refresh();

            Console.WriteLine(modlist.GetPath());
            for (int i = 0; i < modlist.count; i++)
            {
                ModListEntryClass mod = modlist.mods[i];
                Console.WriteLine(String.Join("\t", mod.FolderName, mod.ModTitle, mod.ModVersion, mod.ModAuthor, mod.ModUrl));
            }
        }
    }
}
