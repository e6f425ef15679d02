/*
 * A Windows Forms dialog that gathers the options for mapping a directory tree to an HTML file:
 * the starting folder, the output path, and choices for numbering, invisible files, sorting,
 * bolding, a base tag and progress tracking. The controls are internal, so other classes in the
 * assembly can read their states. The Browse buttons fill the two text boxes from a folder dialog
 * and a save dialog. Start Mapping checks the root folder and the output path, then sets
 * Cabrillo.start_mapping_clicked and closes the form. While a dialog or message box is open, the
 * form disables itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Calrizo.Cabrillo
{
	/// <summary>
	/// Summary description for GUI.
	/// </summary>
	public class GUI : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sits in groupBox_mapType with the Bullets button, so only one of the two can be checked
		/// at a time; Numbers starts checked.
		/// </summary>
		internal System.Windows.Forms.RadioButton radioButton_mapType_Numbers;
		internal System.Windows.Forms.GroupBox groupBox_mapType;
		internal System.Windows.Forms.PictureBox pictureBox1;
		internal System.Windows.Forms.GroupBox groupBox_outputFileType;
		/// <summary>
		/// Absolute and relative paths share groupBox_outputFileType; the relative option starts
		/// checked.
		/// </summary>
		internal System.Windows.Forms.RadioButton radioButton_html_Absolute;
		internal System.Windows.Forms.RadioButton radioButton_html_Relative;
		internal System.Windows.Forms.GroupBox groupBox_sorting;
		/// <summary>
		/// Sort and no-sort share groupBox_sorting; sorting starts checked.
		/// </summary>
		internal System.Windows.Forms.RadioButton radioButton_nosort;
		internal System.Windows.Forms.RadioButton radioButton_sort;
		internal System.Windows.Forms.GroupBox groupBox_invisibleFiles;
		/// <summary>
		/// Map and omit share groupBox_invisibleFiles; mapping invisible files starts checked.
		/// </summary>
		internal System.Windows.Forms.RadioButton radiobutton_mapInvisible;
		internal System.Windows.Forms.RadioButton radioButton_omitInvisible;
		internal System.Windows.Forms.GroupBox groupBox_fileAndDirectories;
		/// <summary>
		/// This is one of three exclusive choices in groupBox_fileAndDirectories; the
		/// bold-directories choice starts checked.
		/// </summary>
		internal System.Windows.Forms.RadioButton radioButton_directoriesOnly;
		internal System.Windows.Forms.RadioButton radioButton_filesDirectories_Normal;
		/// <summary>
		/// Starts as "C:\", and button_startMapping_Click tests this text with Directory.Exists.
		/// </summary>
		internal System.Windows.Forms.TextBox textBox_rootDirectory;
		internal System.Windows.Forms.Button button_browseForRootDirectory;
		/// <summary>
		/// Starts as the bare name "cabrillo_output.html", with no folder part.
		/// </summary>
		internal System.Windows.Forms.TextBox textBox_outputFilename;
		internal System.Windows.Forms.Button button_browseForOutputFilename;
		internal System.Windows.Forms.GroupBox groupBox_startingDirectory;
		internal System.Windows.Forms.GroupBox groupBox_outputFilename;
		internal System.Windows.Forms.RadioButton radioButton_FilesDirectories_Bold;
		internal System.Windows.Forms.RadioButton radioButton_mapType_Bullets;
		/// <summary>
		/// One dialog object is reused across clicks, so its SelectedPath carries over from the
		/// last browse.
		/// </summary>
		internal System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_startingDirectory;
		/// <summary>
		/// ValidateNames is off, so the dialog does not reject names that fail its file-name
		/// checks.
		/// </summary>
		internal System.Windows.Forms.SaveFileDialog saveFileDialog_outputFilename;
		internal System.Windows.Forms.Button button_startMapping;
		/// <summary>
		/// Starts checked, like checkBox_trackProgress.
		/// </summary>
		internal System.Windows.Forms.CheckBox checkBox_addBaseTag;
		internal System.Windows.Forms.Button button_aboutCabrillo;
		private System.Windows.Forms.Label label_copyrightLabel;
		internal System.Windows.Forms.CheckBox checkBox_trackProgress;
		/// <summary>
		/// Shows "(Expiry Date)" until the constructor replaces it with the date from
		/// Cabrillo.expirationDate.
		/// </summary>
		private System.Windows.Forms.Label label_unregisteredWarning;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		internal System.Windows.Forms.Button button_aboutCalrizo;

		/// <summary>
		/// Builds the controls, then reads Cabrillo.VERSION and Cabrillo.expirationDate, so those
		/// members of Cabrillo must be usable by the time the form is created.
		/// </summary>
		public GUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This runs after InitializeComponent, which sets the title and expiry label to
			// placeholder text; done earlier, those values would be overwritten.
			Text = "Cabrillo version " + Cabrillo.VERSION;
			// ToShortDateString formats the date using the current culture.
			label_unregisteredWarning.Text = "Expires " + Cabrillo.expirationDate.ToShortDateString();
			label_unregisteredWarning.Visible = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				// InitializeComponent never assigns components, so here it stays null and the
				// check skips the call.
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Layout is suspended while controls are created and added, then resumed once at the end.
		/// </summary>
		private void InitializeComponent()
		{
 
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GUI));
 
			this.radioButton_mapType_Numbers = new System.Windows.Forms.RadioButton();
			this.groupBox_mapType = new System.Windows.Forms.GroupBox();
			this.radioButton_mapType_Bullets = new System.Windows.Forms.RadioButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox_outputFileType = new System.Windows.Forms.GroupBox();
			this.radioButton_html_Relative = new System.Windows.Forms.RadioButton();
			this.radioButton_html_Absolute = new System.Windows.Forms.RadioButton();
			this.groupBox_sorting = new System.Windows.Forms.GroupBox();
			this.radioButton_sort = new System.Windows.Forms.RadioButton();
			this.radioButton_nosort = new System.Windows.Forms.RadioButton();
			this.groupBox_invisibleFiles = new System.Windows.Forms.GroupBox();
			this.radioButton_omitInvisible = new System.Windows.Forms.RadioButton();
			this.radiobutton_mapInvisible = new System.Windows.Forms.RadioButton();
			this.groupBox_fileAndDirectories = new System.Windows.Forms.GroupBox();
			this.radioButton_FilesDirectories_Bold = new System.Windows.Forms.RadioButton();
			this.radioButton_filesDirectories_Normal = new System.Windows.Forms.RadioButton();
			this.radioButton_directoriesOnly = new System.Windows.Forms.RadioButton();
			this.textBox_rootDirectory = new System.Windows.Forms.TextBox();
			this.button_browseForRootDirectory = new System.Windows.Forms.Button();
			this.textBox_outputFilename = new System.Windows.Forms.TextBox();
			this.button_browseForOutputFilename = new System.Windows.Forms.Button();
			this.groupBox_startingDirectory = new System.Windows.Forms.GroupBox();
			this.groupBox_outputFilename = new System.Windows.Forms.GroupBox();
			this.checkBox_addBaseTag = new System.Windows.Forms.CheckBox();
			this.folderBrowserDialog_startingDirectory = new System.Windows.Forms.FolderBrowserDialog();
			this.saveFileDialog_outputFilename = new System.Windows.Forms.SaveFileDialog();
			this.button_startMapping = new System.Windows.Forms.Button();
			this.button_aboutCabrillo = new System.Windows.Forms.Button();
			this.button_aboutCalrizo = new System.Windows.Forms.Button();
			this.label_copyrightLabel = new System.Windows.Forms.Label();
			this.checkBox_trackProgress = new System.Windows.Forms.CheckBox();
			this.label_unregisteredWarning = new System.Windows.Forms.Label();
			this.groupBox_mapType.SuspendLayout();
			this.groupBox_outputFileType.SuspendLayout();
			this.groupBox_sorting.SuspendLayout();
			this.groupBox_invisibleFiles.SuspendLayout();
			this.groupBox_fileAndDirectories.SuspendLayout();
			this.groupBox_startingDirectory.SuspendLayout();
			this.groupBox_outputFilename.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButton_mapType_Numbers
			// 
			this.radioButton_mapType_Numbers.Checked = true;
			this.radioButton_mapType_Numbers.Location = new System.Drawing.Point(8, 24);
			this.radioButton_mapType_Numbers.Name = "radioButton_mapType_Numbers";
			this.radioButton_mapType_Numbers.Size = new System.Drawing.Size(80, 16);
			this.radioButton_mapType_Numbers.TabIndex = 80;
			this.radioButton_mapType_Numbers.TabStop = true;
			this.radioButton_mapType_Numbers.Text = "Numbers";
			// 
			// groupBox_mapType
			// 
			this.groupBox_mapType.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_mapType.Controls.Add(this.radioButton_mapType_Bullets);
			this.groupBox_mapType.Controls.Add(this.radioButton_mapType_Numbers);
			this.groupBox_mapType.Font = new System.Drawing.Font("Palatino Linotype", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.groupBox_mapType.Location = new System.Drawing.Point(8, 72);
			this.groupBox_mapType.Name = "groupBox_mapType";
			this.groupBox_mapType.Size = new System.Drawing.Size(96, 72);
			this.groupBox_mapType.TabIndex = 70;
			this.groupBox_mapType.TabStop = false;
			this.groupBox_mapType.Text = "Map Type";
			// 
			// radioButton_mapType_Bullets
			// 
			this.radioButton_mapType_Bullets.Location = new System.Drawing.Point(8, 48);
			this.radioButton_mapType_Bullets.Name = "radioButton_mapType_Bullets";
			this.radioButton_mapType_Bullets.Size = new System.Drawing.Size(80, 16);
			this.radioButton_mapType_Bullets.TabIndex = 90;
			this.radioButton_mapType_Bullets.Text = "Bullets";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(16, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(256, 72);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// groupBox_outputFileType
			// 
			this.groupBox_outputFileType.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_outputFileType.Controls.Add(this.radioButton_html_Relative);
			this.groupBox_outputFileType.Controls.Add(this.radioButton_html_Absolute);
			this.groupBox_outputFileType.Font = new System.Drawing.Font("Palatino Linotype", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.groupBox_outputFileType.Location = new System.Drawing.Point(88, 152);
			this.groupBox_outputFileType.Name = "groupBox_outputFileType";
			this.groupBox_outputFileType.Size = new System.Drawing.Size(192, 64);
			this.groupBox_outputFileType.TabIndex = 130;
			this.groupBox_outputFileType.TabStop = false;
			this.groupBox_outputFileType.Text = "Output File Type";
			// 
			// radioButton_html_Relative
			// 
			this.radioButton_html_Relative.Checked = true;
			this.radioButton_html_Relative.Location = new System.Drawing.Point(8, 40);
			this.radioButton_html_Relative.Name = "radioButton_html_Relative";
			this.radioButton_html_Relative.Size = new System.Drawing.Size(184, 24);
			this.radioButton_html_Relative.TabIndex = 150;
			this.radioButton_html_Relative.TabStop = true;
			this.radioButton_html_Relative.Text = "HTML with relative paths";
			// 
			// radioButton_html_Absolute
			// 
			this.radioButton_html_Absolute.Location = new System.Drawing.Point(8, 16);
			this.radioButton_html_Absolute.Name = "radioButton_html_Absolute";
			this.radioButton_html_Absolute.Size = new System.Drawing.Size(192, 24);
			this.radioButton_html_Absolute.TabIndex = 140;
			this.radioButton_html_Absolute.Text = "HTML with absolute paths";
			// 
			// groupBox_sorting
			// 
			this.groupBox_sorting.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_sorting.Controls.Add(this.radioButton_sort);
			this.groupBox_sorting.Controls.Add(this.radioButton_nosort);
			this.groupBox_sorting.Font = new System.Drawing.Font("Palatino Linotype", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.groupBox_sorting.Location = new System.Drawing.Point(288, 200);
			this.groupBox_sorting.Name = "groupBox_sorting";
			this.groupBox_sorting.Size = new System.Drawing.Size(168, 72);
			this.groupBox_sorting.TabIndex = 200;
			this.groupBox_sorting.TabStop = false;
			this.groupBox_sorting.Text = "Sorting";
			// 
			// radioButton_sort
			// 
			this.radioButton_sort.Checked = true;
			this.radioButton_sort.Location = new System.Drawing.Point(8, 40);
			this.radioButton_sort.Name = "radioButton_sort";
			this.radioButton_sort.Size = new System.Drawing.Size(168, 24);
			this.radioButton_sort.TabIndex = 220;
			this.radioButton_sort.TabStop = true;
			this.radioButton_sort.Text = "Sort Directories && Files";
			// 
			// radioButton_nosort
			// 
			this.radioButton_nosort.Location = new System.Drawing.Point(8, 16);
			this.radioButton_nosort.Name = "radioButton_nosort";
			this.radioButton_nosort.Size = new System.Drawing.Size(120, 24);
			this.radioButton_nosort.TabIndex = 210;
			this.radioButton_nosort.Text = "Leave Unsorted";
			// 
			// groupBox_invisibleFiles
			// 
			this.groupBox_invisibleFiles.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_invisibleFiles.Controls.Add(this.radioButton_omitInvisible);
			this.groupBox_invisibleFiles.Controls.Add(this.radiobutton_mapInvisible);
			this.groupBox_invisibleFiles.Font = new System.Drawing.Font("Palatino Linotype", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.groupBox_invisibleFiles.Location = new System.Drawing.Point(112, 72);
			this.groupBox_invisibleFiles.Name = "groupBox_invisibleFiles";
			this.groupBox_invisibleFiles.Size = new System.Drawing.Size(168, 72);
			this.groupBox_invisibleFiles.TabIndex = 100;
			this.groupBox_invisibleFiles.TabStop = false;
			this.groupBox_invisibleFiles.Text = "Invisible Files";
			// 
			// radioButton_omitInvisible
			// 
			this.radioButton_omitInvisible.Location = new System.Drawing.Point(8, 40);
			this.radioButton_omitInvisible.Name = "radioButton_omitInvisible";
			this.radioButton_omitInvisible.Size = new System.Drawing.Size(152, 24);
			this.radioButton_omitInvisible.TabIndex = 120;
			this.radioButton_omitInvisible.Text = "Omit Invisible Files";
			// 
			// radiobutton_mapInvisible
			// 
			this.radiobutton_mapInvisible.Checked = true;
			this.radiobutton_mapInvisible.Location = new System.Drawing.Point(8, 16);
			this.radiobutton_mapInvisible.Name = "radiobutton_mapInvisible";
			this.radiobutton_mapInvisible.Size = new System.Drawing.Size(144, 24);
			this.radiobutton_mapInvisible.TabIndex = 110;
			this.radiobutton_mapInvisible.TabStop = true;
			this.radiobutton_mapInvisible.Text = "Map Invisible Files";
			// 
			// groupBox_fileAndDirectories
			// 
			this.groupBox_fileAndDirectories.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_fileAndDirectories.Controls.Add(this.radioButton_FilesDirectories_Bold);
			this.groupBox_fileAndDirectories.Controls.Add(this.radioButton_filesDirectories_Normal);
			this.groupBox_fileAndDirectories.Controls.Add(this.radioButton_directoriesOnly);
			this.groupBox_fileAndDirectories.Font = new System.Drawing.Font("Palatino Linotype", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.groupBox_fileAndDirectories.Location = new System.Drawing.Point(288, 96);
			this.groupBox_fileAndDirectories.Name = "groupBox_fileAndDirectories";
			this.groupBox_fileAndDirectories.Size = new System.Drawing.Size(248, 96);
			this.groupBox_fileAndDirectories.TabIndex = 160;
			this.groupBox_fileAndDirectories.TabStop = false;
			this.groupBox_fileAndDirectories.Text = "Files and Directories";
			// 
			// radioButton_FilesDirectories_Bold
			// 
			this.radioButton_FilesDirectories_Bold.Checked = true;
			this.radioButton_FilesDirectories_Bold.Location = new System.Drawing.Point(8, 64);
			this.radioButton_FilesDirectories_Bold.Name = "radioButton_FilesDirectories_Bold";
			this.radioButton_FilesDirectories_Bold.Size = new System.Drawing.Size(208, 24);
			this.radioButton_FilesDirectories_Bold.TabIndex = 190;
			this.radioButton_FilesDirectories_Bold.TabStop = true;
			this.radioButton_FilesDirectories_Bold.Text = "Files && Boldfaced Directories";
			// 
			// radioButton_filesDirectories_Normal
			// 
			this.radioButton_filesDirectories_Normal.Location = new System.Drawing.Point(8, 40);
			this.radioButton_filesDirectories_Normal.Name = "radioButton_filesDirectories_Normal";
			this.radioButton_filesDirectories_Normal.Size = new System.Drawing.Size(232, 24);
			this.radioButton_filesDirectories_Normal.TabIndex = 180;
			this.radioButton_filesDirectories_Normal.Text = "Files && Directories (Neither Bold)";
			// 
			// radioButton_directoriesOnly
			// 
			this.radioButton_directoriesOnly.Location = new System.Drawing.Point(8, 16);
			this.radioButton_directoriesOnly.Name = "radioButton_directoriesOnly";
			this.radioButton_directoriesOnly.Size = new System.Drawing.Size(128, 24);
			this.radioButton_directoriesOnly.TabIndex = 170;
			this.radioButton_directoriesOnly.Text = "Directories Only";
			// 
			// textBox_rootDirectory
			// 
			this.textBox_rootDirectory.BackColor = System.Drawing.Color.Ivory;
			this.textBox_rootDirectory.Font = new System.Drawing.Font("Palatino Linotype", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.textBox_rootDirectory.Location = new System.Drawing.Point(8, 16);
			this.textBox_rootDirectory.Name = "textBox_rootDirectory";
			this.textBox_rootDirectory.Size = new System.Drawing.Size(176, 24);
			this.textBox_rootDirectory.TabIndex = 20;
			this.textBox_rootDirectory.Text = "C:\\";
			// 
			// button_browseForRootDirectory
			// 
			this.button_browseForRootDirectory.Location = new System.Drawing.Point(192, 16);
			this.button_browseForRootDirectory.Name = "button_browseForRootDirectory";
			this.button_browseForRootDirectory.Size = new System.Drawing.Size(64, 24);
			this.button_browseForRootDirectory.TabIndex = 30;
			this.button_browseForRootDirectory.Text = "Browse";
			this.button_browseForRootDirectory.Click += new System.EventHandler(this.button_browseForRootDirectory_Click);
			// 
			// textBox_outputFilename
			// 
			this.textBox_outputFilename.BackColor = System.Drawing.Color.Ivory;
			this.textBox_outputFilename.Font = new System.Drawing.Font("Palatino Linotype", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.textBox_outputFilename.Location = new System.Drawing.Point(8, 16);
			this.textBox_outputFilename.Name = "textBox_outputFilename";
			this.textBox_outputFilename.Size = new System.Drawing.Size(176, 24);
			this.textBox_outputFilename.TabIndex = 50;
			this.textBox_outputFilename.Text = "cabrillo_output.html";
			// 
			// button_browseForOutputFilename
			// 
			this.button_browseForOutputFilename.Location = new System.Drawing.Point(192, 16);
			this.button_browseForOutputFilename.Name = "button_browseForOutputFilename";
			this.button_browseForOutputFilename.Size = new System.Drawing.Size(64, 24);
			this.button_browseForOutputFilename.TabIndex = 60;
			this.button_browseForOutputFilename.Text = "Browse";
			this.button_browseForOutputFilename.Click += new System.EventHandler(this.button_browseForOutputFilename_Click);
			// 
			// groupBox_startingDirectory
			// 
			this.groupBox_startingDirectory.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_startingDirectory.Controls.Add(this.textBox_rootDirectory);
			this.groupBox_startingDirectory.Controls.Add(this.button_browseForRootDirectory);
			this.groupBox_startingDirectory.Font = new System.Drawing.Font("Palatino Linotype", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.groupBox_startingDirectory.Location = new System.Drawing.Point(280, 8);
			this.groupBox_startingDirectory.Name = "groupBox_startingDirectory";
			this.groupBox_startingDirectory.Size = new System.Drawing.Size(264, 48);
			this.groupBox_startingDirectory.TabIndex = 10;
			this.groupBox_startingDirectory.TabStop = false;
			this.groupBox_startingDirectory.Text = "Starting Directory to Map";
			// 
			// groupBox_outputFilename
			// 
			this.groupBox_outputFilename.BackColor = System.Drawing.Color.Transparent;
			this.groupBox_outputFilename.Controls.Add(this.textBox_outputFilename);
			this.groupBox_outputFilename.Controls.Add(this.button_browseForOutputFilename);
			this.groupBox_outputFilename.Font = new System.Drawing.Font("Palatino Linotype", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.groupBox_outputFilename.Location = new System.Drawing.Point(280, 48);
			this.groupBox_outputFilename.Name = "groupBox_outputFilename";
			this.groupBox_outputFilename.Size = new System.Drawing.Size(264, 48);
			this.groupBox_outputFilename.TabIndex = 40;
			this.groupBox_outputFilename.TabStop = false;
			this.groupBox_outputFilename.Text = "Output Filename";
			// 
			// checkBox_addBaseTag
			// 
			this.checkBox_addBaseTag.BackColor = System.Drawing.Color.Transparent;
			this.checkBox_addBaseTag.Checked = true;
			this.checkBox_addBaseTag.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_addBaseTag.Font = new System.Drawing.Font("Palatino Linotype", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.checkBox_addBaseTag.Location = new System.Drawing.Point(456, 200);
			this.checkBox_addBaseTag.Name = "checkBox_addBaseTag";
			this.checkBox_addBaseTag.TabIndex = 230;
			this.checkBox_addBaseTag.Text = "Add Base Tag";
			this.checkBox_addBaseTag.Size = new System.Drawing.Size(96, 16);
			// 
			// saveFileDialog_outputFilename
			// 
			this.saveFileDialog_outputFilename.Title = "Select a file to write to";
			this.saveFileDialog_outputFilename.ValidateNames = false;
			// 
			// button_startMapping
			// 
			this.button_startMapping.BackColor = System.Drawing.Color.Transparent;
			this.button_startMapping.Font = new System.Drawing.Font("Palatino Linotype", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.button_startMapping.Location = new System.Drawing.Point(464, 240);
			this.button_startMapping.Name = "button_startMapping";
			this.button_startMapping.Size = new System.Drawing.Size(80, 40);
			this.button_startMapping.TabIndex = 250;
			this.button_startMapping.Text = "Start Mapping";
			this.button_startMapping.Click += new System.EventHandler(this.button_startMapping_Click);
			// 
			// button_aboutCabrillo
			// 
			this.button_aboutCabrillo.BackColor = System.Drawing.Color.Transparent;
			this.button_aboutCabrillo.Font = new System.Drawing.Font("Palatino Linotype", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.button_aboutCabrillo.Location = new System.Drawing.Point(8, 152);
			this.button_aboutCabrillo.Name = "button_aboutCabrillo";
			this.button_aboutCabrillo.Size = new System.Drawing.Size(72, 48);
			this.button_aboutCabrillo.TabIndex = 260;
			this.button_aboutCabrillo.Text = "About Cabrillo";
			this.button_aboutCabrillo.Click += new System.EventHandler(this.button_aboutCabrillo_Click);
			// 
			// button_aboutCalrizo
			// 
			this.button_aboutCalrizo.BackColor = System.Drawing.Color.Transparent;
			this.button_aboutCalrizo.Font = new System.Drawing.Font("Palatino Linotype", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.button_aboutCalrizo.Location = new System.Drawing.Point(8, 208);
			this.button_aboutCalrizo.Name = "button_aboutCalrizo";
			this.button_aboutCalrizo.Size = new System.Drawing.Size(72, 40);
			this.button_aboutCalrizo.TabIndex = 270;
			this.button_aboutCalrizo.Text = "About Calrizo";
			this.button_aboutCalrizo.Click += new System.EventHandler(this.button_aboutCalrizo_Click);
			// 
			// label_copyrightLabel
			// 
			this.label_copyrightLabel.BackColor = System.Drawing.Color.Transparent;
			this.label_copyrightLabel.Font = new System.Drawing.Font("Palatino Linotype", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.label_copyrightLabel.Location = new System.Drawing.Point(24, 256);
			this.label_copyrightLabel.Name = "label_copyrightLabel";
			this.label_copyrightLabel.Size = new System.Drawing.Size(248, 24);
			this.label_copyrightLabel.TabIndex = 0;
			this.label_copyrightLabel.Text = "© 2002, 2004 Jordan Sample";
			// 
			// checkBox_trackProgress
			// 
			this.checkBox_trackProgress.BackColor = System.Drawing.Color.Transparent;
			this.checkBox_trackProgress.Checked = true;
			this.checkBox_trackProgress.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_trackProgress.Font = new System.Drawing.Font("Palatino Linotype", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.checkBox_trackProgress.Location = new System.Drawing.Point(456, 216);
			this.checkBox_trackProgress.Name = "checkBox_trackProgress";
			this.checkBox_trackProgress.TabIndex = 240;
			this.checkBox_trackProgress.Text = "Track Progress";
			this.checkBox_trackProgress.Size = new System.Drawing.Size(96, 16);
			// 
			// label_unregisteredWarning
			// 
			this.label_unregisteredWarning.BackColor = System.Drawing.Color.Transparent;
			this.label_unregisteredWarning.Font = new System.Drawing.Font("Palatino Linotype", 16F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.label_unregisteredWarning.ForeColor = System.Drawing.Color.Firebrick;
			this.label_unregisteredWarning.Location = new System.Drawing.Point(80, 224);
			this.label_unregisteredWarning.Name = "label_unregisteredWarning";
			this.label_unregisteredWarning.Size = new System.Drawing.Size(200, 28);
			this.label_unregisteredWarning.TabIndex = 18;
			this.label_unregisteredWarning.Text = "(Expiry Date)";
			// 
			// GUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(550, 280);
			this.Controls.Add(this.label_unregisteredWarning);
			this.Controls.Add(this.checkBox_trackProgress);
			this.Controls.Add(this.label_copyrightLabel);
			this.Controls.Add(this.button_aboutCalrizo);
			this.Controls.Add(this.button_startMapping);
			this.Controls.Add(this.checkBox_addBaseTag);
			this.Controls.Add(this.groupBox_outputFilename);
			this.Controls.Add(this.groupBox_startingDirectory);
			this.Controls.Add(this.groupBox_fileAndDirectories);
			this.Controls.Add(this.groupBox_invisibleFiles);
			this.Controls.Add(this.groupBox_sorting);
			this.Controls.Add(this.groupBox_outputFileType);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBox_mapType);
			this.Controls.Add(this.button_aboutCabrillo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "GUI";
			this.Text = "Cabrillo";
			this.groupBox_mapType.ResumeLayout(false);
			this.groupBox_outputFileType.ResumeLayout(false);
			this.groupBox_sorting.ResumeLayout(false);
			this.groupBox_invisibleFiles.ResumeLayout(false);
			this.groupBox_fileAndDirectories.ResumeLayout(false);
			this.groupBox_startingDirectory.ResumeLayout(false);
			this.groupBox_outputFilename.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void button_browseForRootDirectory_Click(object sender, System.EventArgs e)
		{
			//disable the GUI's controls while the text dialog is up
			this.Enabled = false;

			// The description is set again on each click, just before the dialog opens.
			this.folderBrowserDialog_startingDirectory.Description = "Select the directory from which you wish to begin mapping.";

			//browse for a directory
			this.folderBrowserDialog_startingDirectory.ShowDialog(this); //show the dialog window and wait for user input

			//tell the textBox to display the selected path
			if(this.folderBrowserDialog_startingDirectory.SelectedPath != "")
			{
				// The dialog's return value is not checked; only a non-empty SelectedPath replaces
				// the text.
				this.textBox_rootDirectory.Text = this.folderBrowserDialog_startingDirectory.SelectedPath;
			}

			//re-enable the GUI's controls
			this.Enabled = true;

		}

		private void button_browseForOutputFilename_Click(object sender, System.EventArgs e)
		{
			//disable the GUI's controls while the text dialog is up
			this.Enabled = false;

			// This becomes the folder where the save dialog opens, worked out from the current
			// output text.
			string initialDir;

			//Figure out the directory of the text in the text box for the Output Filename.
			//This is only necessary because the Save file dialog doesn't accept a directory in lieu of a file.

			initialDir = this.textBox_outputFilename.Text;

			// A path ending in a backslash is already a folder. Otherwise the file name is
			// stripped, e.g. "C:\maps\out.html" becomes "C:\maps".
			if(!(initialDir.EndsWith("\\")))
			{
				//call it a directory, not a filename
				try
				{
					// A bare file name such as the default "cabrillo_output.html" has no folder
					// part, so the result is empty.
					initialDir = Path.GetDirectoryName(initialDir);
				}
				catch //an empty or illegal path names no directory; the dialog opens at its own
				{
					initialDir = "";
				}
			}

			this.saveFileDialog_outputFilename.InitialDirectory = initialDir;

			//browse for the output file
			this.saveFileDialog_outputFilename.ShowDialog(this); //show the dialog window and wait for user input

			//set the text in the text box to the file picked.  This will also guarantee that the file path is well-formed.
			if(this.saveFileDialog_outputFilename.FileName != "")
			{
				// As with the folder dialog, the return value is ignored and only a non-empty
				// FileName updates the text box.
				this.textBox_outputFilename.Text = this.saveFileDialog_outputFilename.FileName;
			}

			//re-enable the GUI's controls
			this.Enabled = true;
		}

		/// <summary>
		/// Checks the root folder first and the output file second. The form closes only if both
		/// checks pass; otherwise an error is shown, or the overwrite is declined, and the form
		/// stays open.
		/// </summary>
		private void button_startMapping_Click(object sender, System.EventArgs e)
		{
			//disable the GUI's controls while doing things and showing dialog boxes
			this.Enabled = false;

			//Check to make sure the directory picked is valid
			if(System.IO.Directory.Exists(this.textBox_rootDirectory.Text))
			{
				// This is cleared if the user declines to overwrite or if the output path throws.
				bool allOkay = true;

				// Any exception from the existence check or the prompt is reported as a bad output
				// path and keeps the form open.
				try
				{
					//check to see if the file we're about to write to already exists
					if(System.IO.File.Exists(this.textBox_outputFilename.Text)
						&& MessageBox.Show(
							"The output file you specified already exists.  Are you sure that you want to over write it?  (All information in the file will be lost if you over write.)", 
							"Cabrillo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
						== DialogResult.No)
					{
						// Declining the overwrite leaves the form open, so the user can pick
						// another file.
						allOkay = false;
					}
				}
				catch
				{
					allOkay = false;
					// An exception also stops the mapping, through allOkay, and the form stays
					// open for a new path.
					MessageBox.Show("The specified path for the output file is either illegal or inaccessible.", "Cabrillo", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// The form closes only when the root exists and the output path passed; otherwise
				// it is re-enabled below for another try.
				if (allOkay == true)
				{
					// The form does no mapping itself. It records the choice in this static flag
					// and closes.
					Cabrillo.start_mapping_clicked = true;
					// Mono ignores Close on a disabled form
					this.Enabled = true;
					// After Close, execution still reaches the final re-enable at the end of the
					// method.
					this.Close();
				}

			}
			else 
			{
				// Whichever branch runs, the form is re-enabled below.
				MessageBox.Show("The root directory to begin mapping from is either illegal or inaccessible.", "Cabrillo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			//re-enable the GUI's controls
			this.Enabled = true;
		}

		private void button_aboutCabrillo_Click(object sender, System.EventArgs e)
		{
			// show the about file in a browser window

			try //try to show the program's "about" file, which is an html file named about_cabrillo.html
			{
				// Opens the page with its associated program, resolved against the working
				// directory. Any failure is reported as a missing file.
				System.Diagnostics.Process.Start("about_cabrillo.html");
			}
			catch //no about file
			{
				MessageBox.Show("The Cabrillo documentation file is missing!", "Cabrillo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		private void button_aboutCalrizo_Click(object sender, System.EventArgs e)
		{
			// show the about file in a browser window

			try //try to show the "about" file, which is an html file named about_calrizo.html
			{
				// Like the Cabrillo page, this name is resolved against the working directory and
				// opened by its associated program.
				System.Diagnostics.Process.Start("about_calrizo.html");
			}
			catch //no about file
			{
				// Any failure to start the file lands here and is reported as the file being
				// missing.
				MessageBox.Show("The html file containing information about Calrizo Software's products is missing!", "Cabrillo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

	} //end of GUI class
} //end of namespace
