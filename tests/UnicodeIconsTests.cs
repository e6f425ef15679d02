/*
 * Calls the icons library directly, with no process, to test its text art: the six-row letter
 * banner, the outlined thought bubble, the numbered outliner and the backspace-driven spinner.
 */
using System.Text;
using Torvarex.Common.UnicodeIcons;
using Xunit;

namespace CabrilloTests
{
    public class UnicodeIconsTests
    {
        [Fact]
        public void BannerSetsTheLettersSideBySideInSixRows()
        {
            // The banner's rows are joined by newlines, so splitting gives the six rows that are
            // compared exactly.
            string[] rows = UnicodeIcons.Banner("Cab r").Split('\n');
            Assert.Equal(new[] {
                "  ___    ___   ____      ____  ",
                " / _ \\  / _ \\ |  _ \\    |  _ \\ ",
                "| | |_|| |_| || |_| }   | |_| }",
                "| |  _ |  _  ||  _ <    |    / ",
                "| |_| || | | || |_| }   | |\\ \\ ",
                " \\___/ |_| |_||____/    |_| \\_\\" }, rows);
        }

        [Fact]
        public void EveryLetterIsOfOneWidth()
        {
            // Only A to Z are checked; every row of one letter must match the length of its first
            // row.
            for (char letter = 'A'; letter <= 'Z'; letter++)
            {
                string[] rows = UnicodeIcons.Banner(letter.ToString()).Split('\n');
                Assert.All(rows, row => Assert.Equal(rows[0].Length, row.Length));
            }
        }

        [Fact]
        public void ThoughtBubbleOutlinesTheTitleAndEveryLineOfTheMessage()
        {
            // The bubble's width follows the longest line: "Reality Check" has 13 characters,
            // which gives 13 dashes between the corner pieces, and shorter lines are padded to the
            // same width.
            Assert.Equal(
                "·- ------------- -·\n" +
                "|  Reality Check  |\n" +
                "|  one            |\n" +
                "|  the second     |\n" +
                "·- ------------- -·",
                UnicodeIcons.ThoughtBubble("Reality Check", "one\nthe second"));
        }

        [Fact]
        public void ANumberedOutlineNumbersEachListFromOne()
        {
            // Indent adds five columns to a three-space start (3, 8, 13) and begins a new count at
            // 1. Back returns to the outer list, whose count continues, so b is 2, and indenting
            // again starts another list at 1.
            UnicodeIcons.Outliner outline = new UnicodeIcons.Outliner(UnicodeIcons.Outliner.NUMBERS);
            Assert.Equal("   1. a", outline.AddLine("a"));
            outline.Indent();
            outline.Indent();
            Assert.Equal("             1. deep", outline.AddLine("deep"));
            outline.Back();
            Assert.Equal("        1. sub", outline.AddLine("sub"));
            outline.Back();
            Assert.Equal("   2. b", outline.AddLine("b"));
            outline.Indent();
            Assert.Equal("        1. sub", outline.AddLine("sub"));
        }

        [Fact]
        public void EachSpinnerFrameTakesThePlaceOfTheOneBefore()
        {
            UnicodeIcons.WorkingIndicator spinner = new UnicodeIcons.WorkingIndicator();
            StringBuilder line = new StringBuilder();
            // cursor models the terminal's column, and line models what the terminal shows.
            int cursor = 0;
            string written = spinner.firstFrame("Working");
            for (int i = 0; i < 40; i++) written += spinner.nextFrame();
            // as a terminal shows it: a backspace steps back, any other character overwrites
            foreach (char character in written)
            {
                if (character == '\b') { if (cursor > 0) cursor--; continue; }
                if (cursor == line.Length) line.Append(character); else line[cursor] = character;
                cursor++;
            }
            // After 40 frames the line is the "Working:  " prefix plus 11 characters, with the
            // cursor at its end. This shows every frame backs up over the one before it and never
            // reaches past that width.
            Assert.Equal("Working:  ".Length + 11, line.Length);
            Assert.Equal(line.Length, cursor);
        }
    }
}
