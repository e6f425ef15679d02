/*
 * Builds a throwaway folder in the temp directory holding a small site tree, then runs the mapping
 * executable under mono with that folder as the working directory. Stdout and stderr are captured
 * into Output and Error. Relative paths passed to Map therefore resolve against Folder, one level
 * above Root.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace CabrilloTests
{
    // A small tree to map, and Cabrillo.exe run on it the way a user runs it.
    class Site
    {
        /// <summary>
        /// A GUID in the name gives each Site its own folder; nothing here deletes it afterwards.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "cabrillo-" + Guid.NewGuid().ToString("N"));
        public string Root { get { return Path.Combine(Folder, "site"); } }
        public string Output, Error;

        public Site()
        {
            Directory.CreateDirectory(Path.Combine(Root, "docs"));
            Directory.CreateDirectory(Path.Combine(Root, "img"));
            // The tree holds index.html at the root plus docs/a.html and img/c.png, so docs and
            // img are the only subdirectories.
            File.WriteAllText(Path.Combine(Root, "index.html"), "i");
            File.WriteAllText(Path.Combine(Root, "docs", "a.html"), "a");
            File.WriteAllText(Path.Combine(Root, "img", "c.png"), "c");
        }

        public string In(string name) => Path.Combine(Folder, name);

        // Runs Cabrillo.exe in the folder above the root (for a minute at most), then returns the
        // map it wrote (or null).
        public string Map(string output, params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cabrillo.exe");
            StringBuilder line = new StringBuilder("\"" + exe + "\"");
            // Each argument is wrapped in quotes so a path with spaces stays one argument; quotes
            // inside an argument are not escaped.
            foreach (string arg in args) line.Append(" \"" + arg + "\"");
            ProcessStartInfo start = new ProcessStartInfo("mono", line.ToString())
            {
                UseShellExecute = false, WorkingDirectory = Folder,
                RedirectStandardOutput = true, RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            using (Process process = Process.Start(start))
            {
                // Both streams are read asynchronously before waiting, so the child cannot stall
                // on a full pipe while the test waits for it to exit.
                var printed = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEndAsync();
                // 60000 ms is the one-minute limit, and a run that is still going then is killed.
                if (!process.WaitForExit(60000)) process.Kill();
                Output = printed.Result;
                Error = error.Result;
            }
            string file = In(output);
            // Returns null when the program wrote no file, which the tests treat as a run that
            // stopped early.
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }
    }
}
