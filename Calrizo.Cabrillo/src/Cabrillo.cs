using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Torvarex.Common.UnicodeIcons;


namespace Calrizo.Cabrillo {
	/// <summary> 
	/// Cabrillo is a software library that writes a hypertext listing of
	/// the files and directories that are in a directory tree.  
	/// </summary>

	public class Cabrillo : UnicodeIcons {
		internal const bool REGISTERED = false;  // Only true if user has registered

    #region private fields() and methods()

    #region constants

    public const string UNSET = "PROGRAMMING ERROR:  STRING UNINITIATED";
		public const string TITLESTRING = "Cabrillo";
		public readonly static string VERSION = Assembly.GetExecutingAssembly().GetName().Version.ToString();
		public readonly static string CREDITSTRING = "Cabrillo version " + VERSION + " Copyright 2002, 2004 Pat Sample";
    public readonly static string STARTERSTRING = 
      "<html>\n"+
      "<title>\n"+
      "Directory listing created by Cabrillo "+ VERSION + ".\n"+
      "</title>\n"+
      "<body>\n";
		public const string ENDSTRING = "\n</body>\n</html>";
		public const string BASETAG = "<BASE target=\"_top\">\n";
    public const string UNREGISTERED_NAG = "<center><h1>Created by a Shareware Copy of Cabrillo</h1><small>This message only appears when you use the shareware version of Cabrillo. "+
                                           "Would you like it to go away? Check the included product "+
                                           "documentation for prices and purchasing instructions."+
                                           "<br><br><h3>Thank You For Trying Cabrillo!</h3></center>";
		public const string NUMBERSWITCH = "-numbers";
		public const string BULLETSWITCH = "-bullets";
		public const string RELATIVESWITCH = "-relative";
		public const string ABSOLUTESWITCH = "-absolute";
		public const string USAGESWITCH = "-h";
		public const string SORTSWITCH = "-sort";
		public const string NOSORTSWITCH = "-nosort";
		public const string MAPINVISIBLESWITCH = "-maphidden";
		public const string OMITINVISIBLESWITCH = "-nohidden";
		public const string DIRSONLYSWITCH = "-dirsonly";
		public const string FILESTOOSWITCH = "-showfiles";
		public const string BOLDSWITCH = "-bold";
		public const string NOBOLDSWITCH = "-nobold";
		public const string ADDBASESWITCH = "-base";
		public const string NOGUISWITCH = "-console";
    public const string NOPROGRESSSWITCH = "-hideprogress";
		private const int PROGRESS_INDICATOR_SIZE = 70;
		public const string DEFAULTOUTPUTFILE = "cabrillo_output.html";
    #endregion

    #region private variables

    internal static bool start_mapping_clicked = false;

    private static bool using_gui = true;
		private static bool adding_base_tag = false;

		private static String root_directory = System.IO.Directory.GetCurrentDirectory();
		private static int root_directory_relative = 0;
		private static bool use_numbers = true;
		private static bool relative_map = true;
		private static bool sorting = true;
		private static bool omit_invisible_files = true;
		private static bool list_files = true;
		private static bool boldface_dirs = true;
		private static String output_filename = DEFAULTOUTPUTFILE;
		private static int indent_count = 0;
		private static StreamWriter output_file;

		private static WorkingIndicator thisWorkingIndicator = new WorkingIndicator();
		private static int file_count = 0;
		private static int file_index = 0;
		private static bool tracking_progress = true;
		private static bool require_enter = false;

		#endregion end private variables

    /// <summary>
    /// Runs before initialize so that file_count is known before explore draws its progress bar.
    /// The total counts files and directories together, matching the one increment explore makes
    /// per entry.
    /// </summary>
    private static void countFiles(DirectoryInfo thisDI) {
      Console.Out.Write(thisWorkingIndicator.nextFrame());
      // An exception here, such as a directory that cannot be read, is swallowed, which ends the
      // walk of this directory but keeps the count gathered so far.
      try {
        // count all files & directories at this level, examine each directory
        FileSystemInfo[] fileSystemEntries = thisDI.GetFileSystemInfos();
        // Every entry at this level is added before any recursion, so the total includes these
        // entries even if the walk below them stops early.
        file_count += fileSystemEntries.Length;
        foreach (FileSystemInfo fileSystemEntry in fileSystemEntries) {
          // explore leaves out an invisible entry, and all below it, when told to omit them
          if (omitted(fileSystemEntry)) file_count--;
          else if (fileSystemEntry is DirectoryInfo) countFiles((DirectoryInfo) fileSystemEntry);
        } // foreach

      } catch { }
    }

    // True for an invisible entry when invisible entries are to be left out of the map.
    private static bool omitted(FileSystemInfo entry) {
      return omit_invisible_files && (entry.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
    }

    // Ends the line of the spinner or progress bar written before it, then prints the status.
    private static void printStatus(String status) {
      Console.Out.WriteLine("\n" + BulletLine('·', 3, status));
    }

    private static void debut() {
			Console.Out.WriteLine(WrapperBox(Banner(TITLESTRING)));
			Console.Out.WriteLine(WordBox(CREDITSTRING, 2));
			Console.Out.WriteLine(ExclaimIcon("This is the shareware version of Cabrillo."));
		}

    private static void printUsage() {
      String usagestring = "";
      usagestring += "Usage:\n"+Assembly.GetExecutingAssembly().GetName().Name + " <Root of Subtree> [Output FileName] [-numbers | -bullets]\n[-relative | -absolute] [-sort | -nosort] [-maphidden | -nohidden]\n"+
                "[-dirsonly | -showfiles] [-bold | -nobold] [-base] [-console] [-hideprogress]\n";
      usagestring += Divider();
      usagestring +=
                  "\n<Root of Subtree>\tThe directory where you want Cabrillo to begin mapping.\n"+
                  "[Output Filename]\t(Optional) File to create. Default=" + DEFAULTOUTPUTFILE +"\n";
      usagestring += Divider(DividerTypes.DOUBLE) + '\n';
      usagestring +=
                  "-numbers\tUse a numbered list (HTML ordered list).\n"+
                  "-bullets\tUse a bulleted list (HTML unordered list).\n"+
                  "-relative\tOutput linked paths relative to the starting directory.\n"+
                  "-absolute\tOutput fully qualified linked paths.\n"+
                  "-sort\t\tSort names of directories and files.\n"+
                  "-nosort\t\tUnsorted list of files (OS specific).\n"+
                  "-maphidden\tInclude files that are marked invisible.\n"+
                  "-nohidden\tDon't include invisible files.\n"+
                  "-dirsonly\tDirectories only. Don't list files.\n"+
                  "-showfiles\tList both files and directories.\n"+
                  "-bold\t\tBoldface directory names (not files).\n"+
                  "-nobold\t\tDon't boldface directory names.\n"+
                  "-base\t\tAdds the HTML tag <BASE target=\"_top\">\n"+
                  "-console\tOperates in cosole mode without showing user interface.\n"+
      						"-hideprogress\tMaps faster by not tracking progress.";
      Console.Out.WriteLine(usagestring + "\n");
		}

    /// <summary>
    /// configures this Cabrillo instance based on its array of strings arguments.
    /// </summary>
    /// <param name="args"> the command line arguments that initiate Cabrillo.</param>
    /// <returns> returns false if it finds an unexpected argument
    /// or the USAGESWITCH, true otherwise.
    /// </returns>
    public static bool configure(String[] args) {
			Console.Out.WriteLine(BulletLine("Parsing Command Line Arguments"));
    
			// Doesn't know what to do if the root directory is undeclared in the argument list
			int index;
			bool foundRootDirectory = false; 

			// Arguments are read left to right, so when two opposing switches are given, the later
			// one wins.
			for (index = 0; index < args.Length; index++) {
				// Asking for usage at any position stops parsing at once, even after other valid
				// switches.
				if (args[ index ].CompareTo(USAGESWITCH) == 0  ) {
					return false;
				}

				if (args[ index ].CompareTo(NUMBERSWITCH) == 0  ) {
					use_numbers = true; 
					Console.Out.WriteLine(BulletLine('·', 3, "Using numbered lists"));
				} else if (args[ index ].CompareTo(NOGUISWITCH) == 0  ) {
					using_gui = false;
					Console.Out.WriteLine(BulletLine('·', 3, "Console Mode; No Graphical User Interface"));
				} else if (args[ index ].CompareTo(ADDBASESWITCH) == 0  ) {
					adding_base_tag = true;
					Console.Out.WriteLine(BulletLine('·', 3, "Adding the base tag to HTML documents"));
        } else if (args[ index ].CompareTo(BULLETSWITCH) == 0 ) {
          use_numbers = false;
          Console.Out.WriteLine(BulletLine('·', 3, "Using bulleted lists"));
        } else if (args[ index ].CompareTo(SORTSWITCH) == 0 ) {
          sorting = true;
          Console.Out.WriteLine(BulletLine('·', 3, "Sorting the lists"));
        } else if (args[ index ].CompareTo(NOSORTSWITCH) == 0 ) {
          sorting = false;
          Console.Out.WriteLine(BulletLine('·', 3, "Not sorting the lists"));
        } else if (args[ index ].CompareTo(ABSOLUTESWITCH) == 0 ) {
          relative_map = false;
          Console.Out.WriteLine(BulletLine('·', 3, "Using absolute HTML links"));
        } else if (args[ index ].CompareTo(RELATIVESWITCH) == 0 ) {
          relative_map = true;
          Console.Out.WriteLine(BulletLine('·', 3, "Using relative HTML links"));
        } else if (args[ index ].CompareTo(MAPINVISIBLESWITCH) == 0 ) {
          omit_invisible_files = false;
          Console.Out.WriteLine(BulletLine('·', 3, "Listing invisible files"));
        } else if (args[ index ].CompareTo(OMITINVISIBLESWITCH) == 0 ) {
          omit_invisible_files = true;
          Console.Out.WriteLine(BulletLine('·', 3, "Omitting invisible files"));
        } else if (args[ index ].CompareTo(DIRSONLYSWITCH) == 0 ) {
          list_files = false;
          Console.Out.WriteLine(BulletLine('·', 3, "Only listing directories"));
        } else if (args[ index ].CompareTo(FILESTOOSWITCH) == 0 ) {
          list_files = true;
          Console.Out.WriteLine(BulletLine('·', 3, "Listing both files and directories"));
        } else if (args[ index ].CompareTo(BOLDSWITCH) == 0 ) {
          boldface_dirs = true;
          Console.Out.WriteLine(BulletLine('·', 3, "Boldfacing directory names"));
        } else if (args[ index ].CompareTo(NOBOLDSWITCH) == 0 ) {
          boldface_dirs = false;
          Console.Out.WriteLine(BulletLine('·', 3, "Not boldfacing directory names"));
        } else if (args[ index ].CompareTo(NOPROGRESSSWITCH) == 0 ) {
          tracking_progress = false;
          Console.Out.WriteLine(BulletLine('·', 3, "Not tracking progress during exploration"));
        } else if ((args[index]).StartsWith("-")) {
          //unknown switch.
          return false;
        } else {
          // The first argument that is not a switch is the root. The second and any later ones set
          // the output file, and each one overwrites the one before.
          if (foundRootDirectory) {
            output_filename = args[index];
            Console.Out.WriteLine(BulletLine('·', 3, "Will write output file " + output_filename));
					} else {
						root_directory = args[index];
						foundRootDirectory = true;
						Console.Out.WriteLine(BulletLine('·', 3, "Will begin mapping from " + root_directory));
					}
				}
			}
			Console.Out.WriteLine(BulletLine("Complete"));
			return true;
		}

    //Used to print out a bunch of information after user inputs switches
    //	but before they press return
    private static String realityCheck() {
      // With the default settings this reads "Creating sorted relative map file
      // cabrillo_output.html using numbers, boldfacing directory names, and showing files",
      // followed by the root path.
      String reality = "Creating ";
      if (!sorting) reality += "un";
      reality += "sorted ";
      if (relative_map) reality += "relative";
      else reality += "absolute";
      reality += " map file "+ output_filename + "\nusing ";
      if (use_numbers) reality += "numbers";
      else reality += "bullets";
      reality += ", ";
      if (!boldface_dirs) reality += "not ";
      reality += "boldfacing directory names, and ";
      if (!list_files) reality += "not ";
      reality += "showing files\nbased on directory subtree\n" + root_directory;
      return reality;
    }

		// Wraps the method that writes Strings to the
		// output file.
		private static void writeOut(String out_string) {
			try {
				// Each write is flushed right away, so a partial map remains on disk if a later
				// step fails.
				output_file.Write(out_string);
				output_file.Flush();
			} catch (System.IO.IOException) {
				Console.Out.WriteLine("Can't write to output file.");
			}
		}
    //-------------------------------------------------

    // Used to print out the right HTML for the beginning of lists
    private static void openList() {
			if (use_numbers) writeOut("<ol>"); 
      else writeOut("<ul>");
		}

    // Used to print out the right HTML to end a list
    private static void closeList() {
			if (use_numbers) writeOut("</ol>"); 
      else writeOut("</ul>");
		}

    // Straightforward. 
    private static void newLine() {
			writeOut("\n");
      // An indent_count of 2 gives "\n\t\t". explore raises the count by one around each child, so
      // each nesting level adds one tab.
      for (int i = 0; i < indent_count; i++)
        writeOut("\t");
		}
    
    //Used to sorting the directory file listing (if user wants this)
    public static void bubbleSort( String[] string_array, int length) {
        
      String temp;
      int outer_index, inner_index;
      // With a length of 0 or 1, loop_ends is at most 0 and no passes run. Each full pass moves
      // the largest remaining string to the end. For example, {"b","a","c"} becomes {"a","b","c"}.
      int loop_ends = length - 1;

      for ( outer_index = 0; outer_index < loop_ends; outer_index++ ) {
        for (inner_index = 0; inner_index < loop_ends; inner_index ++) {
          // string.CompareTo compares by culture, not ordinal, so the order can differ from a raw
          // character-code sort.
          if (string_array[inner_index].CompareTo(string_array[inner_index+1]) > 0) {
            temp = string_array[inner_index];
            string_array[ inner_index ] = string_array[ inner_index + 1  ];
            string_array[ inner_index + 1  ] = temp;
          }
        }
      }
    }
    
    // Prepares this class for writing its HTML map.  This includes:
    // -- Creating the output file and writing a starter string
    private static bool initialize() {
			try {
				// The output file stays open in the static field until cleanUp closes it. Every
				// writeOut between these calls depends on that field.
				output_file = new StreamWriter(output_filename);
				// The order of these writes is the order they appear at the top of the page: the
				// starter markup, then the optional base tag, then the banner.
				output_file.Write(STARTERSTRING);
				if (adding_base_tag) output_file.Write(BASETAG);
        output_file.Write(UNREGISTERED_NAG);
			} catch {
				Console.Error.WriteLine(StopSign("Can't write to output file during initiation."));
				return false;
			}
			return true;
		}

    // Map out the directory tree from just one subtree (directory name argument) 
    // on down. Assume that the subtree_root IS a directory.
		public static void explore(String subtree_root) {

      if (tracking_progress) // Display progress indicator
        Console.Out.Write(ProgressIndicator(PROGRESS_INDICATOR_SIZE,(double) file_index/ file_count));
      else //Just displaying a spinner
        Console.Out.Write(thisWorkingIndicator.nextFrame());

      try {
        if (Directory.Exists(subtree_root)) {
          FileInfo subtree_root_directory = new FileInfo(subtree_root);
          String[] directorystring;
          try {
            // The entries come back as full paths, which this method passes into the recursive
            // calls.
            directorystring = Directory.GetFileSystemEntries(subtree_root_directory.FullName);
          } catch ( System.Exception e ) {
            // If listing fails, these three message strings take the place of the entries. They
            // are not directories, so the recursion below writes them as file links, and it does
            // so only when files are listed.
            directorystring = new String[3];
            directorystring[0] = "Cabrillo encountered a problem creating this portion of the map.";
            directorystring[1] = "The following error occurred";
            directorystring[2] = e.ToString();
          }
          String thisHREF = subtree_root;
          // Sorting happens before any output, so the order of the children follows the comparison
          // of their full paths.
          if (sorting) bubbleSort(directorystring,directorystring.Length);
          // Write out a directory entry
          if (relative_map) { // Add the sub-directory name
            // Leave the 'file://' off, very very important. The root's own link is left empty.
            thisHREF = subtree_root.Substring(Math.Min(root_directory_relative, subtree_root.Length));
          } else {
            // Absolute links need the file scheme for a browser to open a local path. Relative
            // links leave it off.
            thisHREF = "file://" + thisHREF;
          }
          newLine(); //After all, an HTML document is not really text, now is it?
          if (boldface_dirs) writeOut("<b>");
          writeOut("<li><a href=\"" + thisHREF + "\">" +
            subtree_root_directory.Name
            + "</a>");
          if (boldface_dirs) writeOut("</b>");
          // ---- Directory itself is done being written out at this point
          newLine(); //After all, an HTML document is not really text, now is it?
          // Process the directory's child members (sub-directories, files)
          openList();
          for (int i = 0; i < directorystring.Length; i++) {
            // The increment and decrement surround every child, including skipped hidden ones, so
            // indent_count always returns to its earlier value.
            indent_count++;
            // I'm trying to avoid mapping invisible files and directories
            // because it's a lot tougher when a file is marked invisible
            // but is actually within a visible directory, like c:\windows
            if (!omitted(new FileInfo(directorystring[i]))) {
              // One count for each entry that is mapped, as countFiles counts them
              file_index++;
              explore(directorystring[i]);
            }
            indent_count--;
          }		// for each piece of the directorystring	
          newLine(); //After all, an HTML document is not really text, now is it?
          closeList();
        } else if (list_files) { // not a directory, just a file.
          String thisHREF = subtree_root;
          if (relative_map) {
            // Leave the 'file://' off, very very important
            thisHREF = subtree_root.Substring(root_directory_relative);
          } else {
            thisHREF = "file://" + thisHREF;
          }
          newLine(); //After all, an HTML document is not really text, now is it?
          String filename_instead = "";
          try {
            filename_instead = Path.GetFileName(subtree_root);
          } catch ( System.Exception e ) {
            filename_instead = "Could not determine filename due to the following problem:  " + e.ToString();
          }
          writeOut("<li><a href=\"" + thisHREF + "\">" +
            filename_instead +
            "</a>");
        } // else ignore -- because we were told to ignore files
      } catch (NullReferenceException) {
        Console.Out.WriteLine(
          "Encountered a Null Reference Exception in "+ subtree_root + "\n"+
          "During testing, this was usually the result of a permissions problem.\n"+
          "Make sure you have permission to access ALL subdirectories of\n"+
          root_directory);
      }
    }// Recursive search

    // Wrap up any loose ends to ensure that there are no deleterious
    // effects to the output file(s).
    public static void cleanUp() {
			try {
				output_file.Write(ENDSTRING);
				output_file.Flush();
				output_file.Close();
			} catch (System.IO.IOException) {
				Console.Out.WriteLine("Can't write to output file during cleanup.");
			}
		}

    #endregion

    /// <summary>
    /// Adding a time-bomb for Cabrillo 1.5  This is a value that we will introduce at a
    /// lower-level than you can modify, so effectively, Cabrillo will no longer work after
    /// this date.
    /// </summary>
    internal static DateTime expirationDate = DateTime.MaxValue;

		#region GUI

		// Maintain/Access registry settings
		private static string reg_key = "SOFTWARE\\Calrizo\\Cabrillo";
		private static string reg_value = "CONFIG";

    /// <summary>
    /// Opens the window with the choices kept from its last Start Mapping (its own defaults the
    /// first time). Once Start Mapping closes it, each choice sets what its switch sets and the
    /// choices are kept for the next time.
    /// </summary>
    /// <returns> false if the window was closed without Start Mapping.</returns>
    private static bool showGUI() {
      GUI gui = new GUI();
      RegistryKey key = Registry.CurrentUser.OpenSubKey(reg_key);
      string[] config = (key == null) ? null : key.GetValue(reg_value) as string[];
      if (config != null) {
        gui.textBox_rootDirectory.Text = config[0];
        gui.textBox_outputFilename.Text = config[1];
        (bool.Parse(config[2]) ? gui.radioButton_mapType_Numbers : gui.radioButton_mapType_Bullets).Checked = true;
        (bool.Parse(config[3]) ? gui.radioButton_html_Relative : gui.radioButton_html_Absolute).Checked = true;
        (bool.Parse(config[4]) ? gui.radioButton_omitInvisible : gui.radiobutton_mapInvisible).Checked = true;
        (!bool.Parse(config[5]) ? gui.radioButton_directoriesOnly : bool.Parse(config[6]) ?
          gui.radioButton_FilesDirectories_Bold : gui.radioButton_filesDirectories_Normal).Checked = true;
        (bool.Parse(config[7]) ? gui.radioButton_sort : gui.radioButton_nosort).Checked = true;
        gui.checkBox_addBaseTag.Checked = bool.Parse(config[8]);
        gui.checkBox_trackProgress.Checked = bool.Parse(config[9]);
      }
      gui.ShowDialog();
      if (!start_mapping_clicked) return false;

      root_directory = gui.textBox_rootDirectory.Text;
      output_filename = gui.textBox_outputFilename.Text;
      use_numbers = gui.radioButton_mapType_Numbers.Checked;
      relative_map = gui.radioButton_html_Relative.Checked;
      omit_invisible_files = gui.radioButton_omitInvisible.Checked;
      list_files = !gui.radioButton_directoriesOnly.Checked;
      boldface_dirs = gui.radioButton_FilesDirectories_Bold.Checked;
      sorting = gui.radioButton_sort.Checked;
      adding_base_tag = gui.checkBox_addBaseTag.Checked;
      tracking_progress = gui.checkBox_trackProgress.Checked;
      using (key = Registry.CurrentUser.CreateSubKey(reg_key)) {
        key.SetValue(reg_value, new string[] { root_directory, output_filename, use_numbers.ToString(),
          relative_map.ToString(), omit_invisible_files.ToString(), list_files.ToString(), boldface_dirs.ToString(),
          sorting.ToString(), adding_base_tag.ToString(), tracking_progress.ToString() });
      }
      return true;
    }

    #endregion GUI

    #region main()

    [STAThread]
    public static void Main(String[] args) {
			
			if (!REGISTERED) {
				debut();
      } // If it's Registered, it ought to shut up on us just now.

      //See if expiration date has been reached.
      // If so, don't run Cabrillo, and leave.
      if (System.DateTime.Now > Cabrillo.expirationDate) {
        Console.Out.WriteLine("Your evaluation license for this copy of Cabrillo has expired.  Please contact Calrizo at www.vendor.example/contact/ for more information.");
        return;
      }
			
			// configure also resets root_directory and output_filename from the arguments. Without
			// a path argument, the root stays at the working directory read at startup.
			bool canContinue = Cabrillo.configure(args);
			if (!canContinue) { // Error in CL arguments (-h or unexpected switch)
				// Provide a usage message.
				Console.Out.WriteLine("Requested Usage Message:\n");
				Console.Out.WriteLine("Usage:\n"+Assembly.GetExecutingAssembly().GetName().Name + " <Root of Subtree> [Output FileName] [-numbers | -bullets]\n[-relative | -absolute] [-sort | -nosort] [-maphidden | -nohidden]\n"+
					"[-dirsonly | -showfiles] [-bold | -nobold] [-base] [-console] [-hideprogress]\n");
        printUsage();
				return;
			} // Error

			// Without -console the window takes the choices; closing it without Start Mapping ends the run.
			if (using_gui && !showGUI()) return;
			// Relative links leave off the full root and the separator after it, whichever way the
			// root was given.
			root_directory = Path.GetFullPath(Path.Combine(root_directory, "."));
			root_directory_relative = root_directory.TrimEnd(Path.DirectorySeparatorChar).Length + 1;

      Console.Out.WriteLine(ThoughtBubble("Reality Check", realityCheck())+"\nPress Enter to proceed");
			// require_enter is false and nothing in this class sets it, so the prompt above does
			// not wait for input.
			if (require_enter) {
				//wait for user to push return
				Console.In.ReadLine();
			}

			// Count how many files are to be included in the map
			// This is an optimistic outcome;  Explore may produce a lower
			// value for file_index.
			Console.Out.WriteLine(BulletLine("Overestimating File Count"));
			DirectoryInfo thisDI = new DirectoryInfo(root_directory);
			// explore assumes that the root is a directory
			if (!thisDI.Exists) {
				Console.Out.WriteLine(StopSign("The root directory to begin mapping from is either illegal or inaccessible:\n" + root_directory));
				return;
			}
			// This count must finish before explore starts, because explore divides by file_count.
			Cabrillo.countFiles(thisDI);
			printStatus("Complete.");

      if (Cabrillo.initialize()) {
        printStatus("Creating " + output_filename);

        try {
          Cabrillo.explore(root_directory);
        } catch (System.StackOverflowException) {
          printStatus("Couldn't map the subtree");
          Console.Out.WriteLine(
            StopSign("No file system error detected. "+
            "Reason: Stack Overflow.  This is most likely the result of a looping symbolic Link or Shortcut.\n"+
            "Try numbering the folder(s) to be explored.  eg:  foldername(1), OR remove the offending link"
            + "\n-----")
            );
        } catch (System.Exception e) {
          printStatus("Couldn't map the subtree");
          Console.Out.WriteLine(
            StopSign("No file system error detected. \n"+ e.ToString() +"\n-----")
            );
        }
				// cleanUp runs after both success and caught failure, so the closing tags are
				// always written once initialize has succeeded.
				Cabrillo.cleanUp();
        // Entries that could not be reached leave file_index below file_count.
        if (file_index != file_count ) {
          printStatus("Complete.");
          Console.Out.WriteLine(
            ExclaimIcon(
              "TAKE CAUTION :  Only "+file_index+" files and directories have been mapped out of the "+file_count+
              " possible files.\nCabrillo cannot reach some files and directories; Review the above listing for problems.")
            );
        } else Console.Out.WriteLine("\n" + ThoughtBubble("Complete","" + output_filename + " written"), 50);

      }
			return;
		}

    #endregion main()


	}// ! \end{Class}

}// ! \end{Namespace}
