/*
 * Drives the program's Windows Forms window in-process by calling its static Main with no
 * arguments. Test steps are scheduled on WinForms timers, which fire on the UI thread inside
 * Main's message loop. Each step gets the open GUI form (or null) and sets controls or clicks
 * buttons as a user would. One test clears the saved per-user settings so it can show that choices
 * from one run appear in the next. The last test checks for the about pages beside the test
 * binaries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Calrizo.Cabrillo;
using Microsoft.Win32;
using Xunit;

namespace CabrilloTests
{
    public class WindowTests
    {
        // Opens the window as Cabrillo does without -console and works it as a user would: each step
        // half a second after the one before, even while that one waits on a message box. Returns
        // true if the window was still open after the steps (it is closed then).
        static bool RunWindow(params Action<GUI>[] steps)
        {
            bool leftOpen = false;
            List<Action<GUI>> all = new List<Action<GUI>>(steps);
            // The added final step records whether the window is still open and closes it, so that
            // Main returns.
            all.Add(gui => { leftOpen = gui != null; if (leftOpen) gui.Close(); });
            List<Timer> timers = new List<Timer>();
            Timer next = null;
            // Timers are built from last to first, so each tick can start the timer of the step
            // after it.
            for (int i = all.Count - 1; i >= 0; i--)
            {
                Action<GUI> step = all[i];
                Timer timer = new Timer { Interval = 500 }, after = next;
                timer.Tick += delegate {
                    timer.Stop();
                    // The next timer starts before the step runs, so a step that blocks in a modal
                    // box still lets the next step fire 500 ms later from the box's message loop.
                    if (after != null) after.Start();
                    step(Application.OpenForms.OfType<GUI>().FirstOrDefault());
                };
                timers.Add(next = timer);
            }
            // Static state on the program class outlives a run in the same test process, so it is
            // reset before each run.
            Cabrillo.start_mapping_clicked = false;
            next.Start();
            // Main blocks until the window closes, and the timer steps all run inside its message
            // loop.
            Cabrillo.Main(new string[0]);
            foreach (Timer timer in timers) timer.Dispose();
            return leftOpen;
        }

        static Form MessageBoxOpen()
        {
            // Any open form other than the main window is taken to be the box or dialog that a
            // step opened.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(form => !(form is GUI));
        }

        [Fact]
        public void StartMappingMapsWithTheWindowsChoicesAndTheNextStartShowsThem()
        {
            // Deleting the saved settings first (false: no error if absent) means the second run's
            // values can only have come from the first run.
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\Calrizo\\Cabrillo", false);
            Site site = new Site();
            string output = site.In("window.html");
            bool pictures = false;
            // The click must have closed the window before the final step runs, so RunWindow
            // returns false.
            Assert.False(RunWindow(gui => {
                pictures = gui.pictureBox1.Image != null && gui.BackgroundImage != null && gui.Icon != null;
                gui.textBox_rootDirectory.Text = site.Root;
                gui.textBox_outputFilename.Text = output;
                gui.radioButton_mapType_Bullets.Checked = true;
                gui.radioButton_directoriesOnly.Checked = true;
                gui.radioButton_nosort.Checked = true;
                gui.button_startMapping.PerformClick();
            }));
            string map = File.ReadAllText(output);
            Assert.True(pictures);
            Assert.Contains("<ul>", map);
            Assert.DoesNotContain("<ol>", map);
            Assert.Contains("href=\"docs\"", map);
            Assert.DoesNotContain("a.html", map);

            File.Delete(output);
            string root = null;
            bool bullets = false, directoriesOnly = false, unsorted = false;
            Assert.False(RunWindow(gui => {
                root = gui.textBox_rootDirectory.Text;
                bullets = gui.radioButton_mapType_Bullets.Checked;
                directoriesOnly = gui.radioButton_directoriesOnly.Checked;
                unsorted = gui.radioButton_nosort.Checked;
                gui.Close();
            }));
            Assert.Equal(site.Root, root);
            Assert.True(bullets && directoriesOnly && unsorted);
            Assert.False(File.Exists(output));
        }

        [Fact]
        public void ARootThatDoesNotExistGivesTheErrorBoxAndTheWindowStaysOpen()
        {
            Site site = new Site();
            bool errorBox = false, stillOpen = false;
            Assert.False(RunWindow(
                gui => {
                    gui.textBox_rootDirectory.Text = site.In("missing");
                    gui.textBox_outputFilename.Text = site.In("never.html");
                    gui.button_startMapping.PerformClick();
                },
                gui => { Form box = MessageBoxOpen(); errorBox = box != null; if (errorBox) box.Close(); },
                gui => { stillOpen = gui.Visible; gui.Close(); }));
            Assert.True(errorBox && stillOpen);
            Assert.False(File.Exists(site.In("never.html")));
        }

        [Fact]
        public void BrowsingForTheOutputFromAnEmptyNameLeavesTheWindowEnabled()
        {
            string dialog = null;
            bool enabled = false;
            Assert.False(RunWindow(
                gui => {
                    gui.textBox_outputFilename.Text = "";
                    gui.button_browseForOutputFilename.PerformClick();
                },
                gui => { Form box = MessageBoxOpen(); dialog = box == null ? "none" : box.GetType().Name; if (box != null) box.Close(); },
                gui => { enabled = gui.Enabled; gui.Enabled = true; gui.Close(); }));
            Assert.Equal("DialogForm", dialog);
            Assert.True(enabled);
        }

        [Fact]
        public void TheAboutPagesLieBesideCabrillo()
        {
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "about_cabrillo.html")));
            Assert.Contains("www.vendor.example/contact/",
                File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "about_calrizo.html")));
        }
    }
}
