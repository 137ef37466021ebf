/*
 * Holds one mod folder's name and its mod.ini details; every field starts as an empty string, so
 * folders without a mod.ini still give non-null values.
 */
using System;

namespace MeteorFE
{
    class ModListEntryClass
    {
        public String FolderName;
        public String ModTitle;
        public String ModAuthor;
        public String ModVersion;
        public String ModUrl;


        public ModListEntryClass()
        {
            FolderName = "";
            ModTitle = "";
            ModAuthor = "";
            ModVersion = "";
            ModUrl = "";
        }
    }


}
