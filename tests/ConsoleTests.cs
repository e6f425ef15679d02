/*
 * Runs the mapping executable in console mode through Site.Map on a small temporary tree, then
 * checks both the HTML map it writes and the text it prints. Each test builds a fresh Site, so no
 * two tests share a folder. Map's first argument names the file to read back, and the remaining
 * strings go to the executable as its arguments. A null result means no map file was written,
 * which the tests use to show that a run stopped early. Output and Error hold whatever the latest
 * Map call captured, so checks on them apply to the run just before.
 */
using System.IO;
using Xunit;

namespace CabrilloTests
{
    public class ConsoleTests
    {
        /// <summary>
        /// This warning text is never expected in a run's output; several tests assert that it is
        /// absent.
        /// </summary>
        const string Caution = "TAKE CAUTION";

        [Fact]
        public void ConsoleRunWritesTheMapAndEndsWithTheCompleteBubble()
        {
            Site site = new Site();
            string map = site.Map("out.html", "site", "out.html", "-console");

            Assert.StartsWith("<html>", map);
            Assert.Contains("Created by a Shareware Copy of Cabrillo", map);
            Assert.Contains("<ol>", map);
            // Directories are bold and link by their path relative to the root, while files link
            // by their full relative path, as in docs/a.html.
            Assert.Contains("<b><li><a href=\"docs\">docs</a></b>", map);
            Assert.Contains("<li><a href=\"docs/a.html\">a.html</a>", map);
            Assert.EndsWith("</body>\n</html>", map);

            string[] lines = site.Output.Split('\n');
            Assert.Contains("| | |_|| |_| || |_| }| |_| }  | |  | |   | |   | | | |", site.Output);
            Assert.Contains("|  Reality Check", site.Output);
            Assert.Contains("   ·Creating out.html", lines);
            Assert.Contains("100%", site.Output);
            Assert.Contains("|  out.html written  |", site.Output);
            Assert.DoesNotContain(Caution, site.Output);
            // The icons notice is read from standard error, not from standard output.
            Assert.Contains("Torvarex Unicode Icons: Not Activated", site.Error);
        }

        [Fact]
        public void HideProgressStillCountsEveryEntry()
        {
            Site site = new Site();
            Assert.NotNull(site.Map("out.html", "site", "out.html", "-console", "-hideprogress"));
            // With -hideprogress no percentage is printed, yet the completion bubble still
            // appears.
            Assert.DoesNotContain("%", site.Output);
            Assert.Contains("|  out.html written  |", site.Output);
            Assert.DoesNotContain(Caution, site.Output);
        }

        [Fact]
        public void AnInvisibleEntryIsOmittedWithoutTheCautionUnlessMapped()
        {
            Site site = new Site();
            Directory.CreateDirectory(Path.Combine(site.Root, "docs", ".secret"));
            File.WriteAllText(Path.Combine(site.Root, "docs", ".secret", "s.html"), "s");

            // The dot-named folder is left out of the default map without the warning; the second
            // run adds -maphidden and must list it.
            Assert.DoesNotContain(".secret", site.Map("out.html", "site", "out.html", "-console"));
            Assert.DoesNotContain(Caution, site.Output);

            // This Map call replaces Output, so the check below applies to the -maphidden run.
            Assert.Contains("href=\"docs/.secret/s.html\"", site.Map("all.html", "site", "all.html", "-console", "-maphidden"));
            Assert.DoesNotContain(Caution, site.Output);
        }

        [Fact]
        public void ARootThatDoesNotExistStopsBeforeAnyMap()
        {
            Site site = new Site();
            // "missing" is resolved against Folder and never created, so the run must stop before
            // writing out.html.
            Assert.Null(site.Map("out.html", "missing", "out.html", "-console", "-absolute"));
            Assert.Contains("STOP", site.Output);
            Assert.DoesNotContain("written", site.Output);
        }

        [Fact]
        public void AnEmptyRootIsMappedAlone()
        {
            Site site = new Site();
            Directory.CreateDirectory(site.In("empty"));
            // With nothing beneath it, the root is the only entry and is linked by an empty
            // relative path.
            Assert.Contains("<li><a href=\"\">empty</a>", site.Map("out.html", "empty", "out.html", "-console"));
            Assert.Contains("|  out.html written  |", site.Output);
        }

        [Fact]
        public void TheRootMapsTheSameHoweverItIsGiven()
        {
            Site site = new Site();
            // Site.Root is absolute, while "site" and "site/" are resolved against Folder as the
            // working directory; all three must give identical maps.
            string full = site.Map("full.html", site.Root, "full.html", "-console");
            Assert.Equal(full, site.Map("relative.html", "site", "relative.html", "-console"));
            Assert.Equal(full, site.Map("slash.html", "site/", "slash.html", "-console"));
            Assert.Contains("<li><a href=\"file://" + site.Root + "\">site</a>",
                site.Map("absolute.html", "site", "absolute.html", "-console", "-absolute"));
        }

        [Theory]
        [InlineData("-bullets", "<ul>", "<ol>")]
        [InlineData("-absolute", "href=\"file://", "href=\"docs")]
        [InlineData("-dirsonly", "href=\"img\"", "a.html")]
        [InlineData("-nobold", "<li><a href=\"docs\">", "<b>")]
        [InlineData("-base", "<BASE target=\"_top\">", "")]
        public void EachSwitchGivesTheMapItSays(string option, string present, string absent)
        {
            Site site = new Site();
            string map = site.Map("out.html", "site", "out.html", "-console", option);
            Assert.Contains(present, map);
            // An empty absent value means the switch only adds something, so no absence check is
            // made.
            if (absent != "") Assert.DoesNotContain(absent, map);
        }

        [Fact]
        public void UsageIsShownForHelpOrAnUnknownSwitchAndNothingIsMapped()
        {
            Site site = new Site();
            // The switch comes before -console here, and each run must still show usage and write
            // no map; each run replaces Output, so each pass checks its own run.
            foreach (string option in new[] { "-h", "-unknown" })
            {
                Assert.Null(site.Map("out.html", "site", "out.html", option, "-console"));
                Assert.Contains("Requested Usage Message", site.Output);
                Assert.Contains(new string('═', 79), site.Output);
            }
        }
    }
}
