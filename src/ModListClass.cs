/*
 * Lists the subfolders of a base folder as mod entries, optionally filling title, version, author
 * and URL from each folder's mod.ini through IniReader. The constructor fixes whether ini data is
 * read and starts at the current folder. SetPath replaces the folder and adds a trailing
 * backslash. refresh rebuilds mods and count from the disk.
 */
using System;
using System.IO;
using Org.Mentalis.Files;

namespace MeteorFE
{
    class ModListClass  
    {
        private String path;
        private Boolean LoadInfo;

        public int count;

        public ModListEntryClass[] mods;

        public ModListClass( Boolean LoadExtendedInformation )
        {
            count = 0;
            path = ".\\";
            LoadInfo = LoadExtendedInformation;
        }

        public void SetPath(String NewPath)
        {
            path = NewPath;
            AddBackslashToString(ref path);
        }

        public String GetPath()
        {
            return path;
        }

        public void refresh()
        {
            String[] folders;
            IniReader inireader;
            String modinipath;

            count = 0;
            folders = Directory.GetDirectories(path);

            foreach (String folder in folders)
            {
                // add new entry!
                Array.Resize(ref mods, count + 1);
                // mods grows by one slot per folder, so entries keep the order in which
                // GetDirectories returns the folders.
                mods[count] = new ModListEntryClass();

                if (LoadInfo)                                                                                                                       
                {
                    modinipath = folder + "\\mod.ini";

                    if (File.Exists(modinipath))
                    {
                        // open mod.ini with inireader
                        inireader = new IniReader(modinipath);

                        // retrieve mod data
                        mods[count].ModTitle = inireader.ReadString("info", "ModTitle", "");
                        mods[count].ModVersion = inireader.ReadString("info", "ModVersion", "");
                        mods[count].ModAuthor = inireader.ReadString("info", "ModAuthor", "");
                        mods[count].ModUrl = inireader.ReadString("info", "ModUrl", "");
                    }
                }
                // Removing the base path leaves the bare folder name, for example path "C:\mods\"
                // and folder "C:\mods\Alpha" give "Alpha".
                mods[count].FolderName = folder.Replace( path, "" );

                count++;
            }


        }

               
        

        public void AddBackslashToString(ref String PathString)
        {
            // Only the last character is checked, so "mods" becomes "mods\" while "mods\" is left
            // unchanged.
            if (PathString.Substring(PathString.Length - 1, 1) != "\\")
            {
                PathString += "\\";
            }
        }

    }
}
