/*
 * Runs the program's entry point with console output captured, against a temporary folder holding
 * alpha, which has a mod.ini, and beta, which has none, then checks the printed lines.
 */
using System;
using System.IO;
using Xunit;

namespace MeteorFE
{
    public class ModListTests : IDisposable
    {
        private const String AlphaLine = "alpha\tAlpha Mod\t1.2\tAnn\thttp://example.org/alpha";
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own random folder.
        /// </summary>
        private String mods = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ModListTests()
        {
            Directory.CreateDirectory(Path.Combine(mods, "alpha"));
            Directory.CreateDirectory(Path.Combine(mods, "beta"));
            File.WriteAllText(Path.Combine(mods, "alpha", "mod.ini"),
                "[info]\nModTitle=Alpha Mod\nModVersion=1.2\nModAuthor=Ann\nModUrl=http://example.org/alpha\n");
        }

        public void Dispose()
        {
            Directory.Delete(mods, true);
        }

        private String[] Run(params String[] args)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // The args array is wrapped in an object[] because Main takes one String[] parameter.
            typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { args });
            Console.SetOut(console);
            // RemoveEmptyEntries drops the empty piece that follows the last newline.
            return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ListsModInfoAndBlankFieldsWithoutModIni()
        {
            String[] lines = Run(mods);

            Assert.Equal(mods + "\\", lines[0]);
            // One path line plus one line for each of the two folders.
            Assert.Equal(3, lines.Length);
            Assert.Single(lines, l => l.EndsWith(AlphaLine));
            // A folder without mod.ini yields four empty fields.
            Assert.Single(lines, l => l.EndsWith("beta\t\t\t\t"));
        }

        [Fact]
        public void NamesOptionSkipsModIni()
        {
            // With -names, alpha's fields are blank even though it has a mod.ini.
            Assert.Single(Run(mods, "-names"), l => l.EndsWith("alpha\t\t\t\t"));
        }

        [Fact]
        public void ListsCurrentFolderWithoutArgument()
        {
            String current = Directory.GetCurrentDirectory();
            // The current directory is process-wide, so it is restored right after the run.
            Directory.SetCurrentDirectory(mods);
            String[] lines = Run();
            Directory.SetCurrentDirectory(current);

            Assert.Equal(".\\", lines[0]);
            Assert.Single(lines, l => l.EndsWith(AlphaLine));
        }

        [Fact]
        public void SetPathAddsOneBackslash()
        {
            ModListClass modlist = new ModListClass(false);
            // A path that already ends in a backslash gets no second one.
            modlist.SetPath("mods\\");
            Assert.Equal("mods\\", modlist.GetPath());
        }

        [Fact]
        public void RefreshCountsOnlyRemainingFolders()
        {
            ModListClass modlist = new ModListClass(true);
            modlist.SetPath(mods);
            modlist.refresh();
            Directory.Delete(Path.Combine(mods, "beta"));

            modlist.refresh();

            Assert.Equal(1, modlist.count);
            Assert.Equal("Alpha Mod", modlist.mods[0].ModTitle);
        }
    }
}
