// Stand-in for Mentalis.org's IniReader (Org.Mentalis.Files), which no registry serves: only the
// members that MeteorFE calls, handing the reading on to the ini-parser-netstandard package.
using System;
using IniParser;
using IniParser.Model;

namespace Org.Mentalis.Files
{
    public class IniReader
    {
        private IniData data;

        public IniReader(String file)
        {
            data = new FileIniDataParser().ReadFile(file);
        }

        public String ReadString(String section, String key, String defVal)
        {
            KeyDataCollection keys = data[section];
            if (keys == null || keys[key] == null)
            {
                return defVal;
            }
            return keys[key];
        }
    }
}
