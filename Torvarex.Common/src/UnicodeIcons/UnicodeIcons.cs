using System;
using System.Collections;
using Torvarex.Common;

namespace Torvarex.Common.UnicodeIcons
{
	/// <summary>
	/// A library to display icons using code page 437 and code page 850 characters with the .NET framework.  Many of the solid characters were removed to prevent confusion with standard icons.
	/// </summary>
	public class UnicodeIcons : ActivatedObject
	{
		#region Ms. Dos characters we're using

		// '▓' (code 178))	dark shade
		// read as filled characters
		internal const char FILLED_CHARACTER 	= '▓';
		// '█' (code 219)	full block
		// used as the bar in the progress indicator
		internal const char SEPARATOR_CHARACTER	= '█';
		// '░' (code 176)	light shade
		// read as empty characters
		internal const char EMPTY_CHARACTER 	= '░';

		// '\b' (code 8)	backspace
		// used for progress indicators and tickers
		internal const char ERASER_CHARACTER 	= (char)8;
		#endregion
		
		#region Characters
		// copyright
		public const char Copyright = (char)169;
		// tm
		public const char RegisteredTM = (char)174;
		// money characters
		public const char Yen = (char)165;
		public const char Pound = (char)163;
		public const char Cent = (char)162;
		public const char Dollar = (char)36;
		// other useful
		public const char Paragraph = (char)182;
		public const char OpenAngleQuote = (char)171;
		public const char CloseAngleQuote = (char)187;
		public const char Degree = (char)176;
		#endregion

		#region Variable used to build the progress indicator
		
		internal const int DEFAULT_PROGRESS_INDICATOR_SIZE	= 50;
		#endregion
		
		#region Variable used to build the arrow

		internal const string BAR = "═";
		internal const string TIP = "►";
		#endregion
		
		#region Variables used to build the divider

		internal const int DEFAULT_DIVIDER_LENGTH	= 79;
		internal const char SINGLE_DIVIDER			= '─';
		internal const char DOUBLE_DIVIDER			= '═';
		#endregion

		#region Variables used to build the box icons
		
		/*
		·- ----- -·
		|         |
		|         |
		|         |
		·- ----- -·

		╔═════════╗
		║         ║
		║         ║
		║         ║
		╚═════════╝
		*/

		// common characters
		internal const char SINGLE_BORDER	= '─';
		internal const char DOUBLE_BORDER	= '═';
		
		// used for word boxes
		internal const char SINGLE_BORDER_HORZ = '─';
		internal const char SINGLE_BORDER_VERT = '│';
		internal const char SINGLE_BORDER_TOPLEFT = '┌';
		internal const char SINGLE_BORDER_TOPRIGHT = '┐';
		internal const char SINGLE_BORDER_BOTTOMLEFT = '└';
		internal const char SINGLE_BORDER_BOTTOMRIGHT = '┘';
		internal const char DOUBLE_BORDER_HORZ = '═';
		internal const char DOUBLE_BORDER_VERT = '║';
		internal const char DOUBLE_BORDER_TOPLEFT = '╔';
		internal const char DOUBLE_BORDER_TOPRIGHT = '╗';
		internal const char DOUBLE_BORDER_BOTTOMLEFT = '╚';
		internal const char DOUBLE_BORDER_BOTTOMRIGHT = '╝';
		internal const char NEWLINE = (char)10;
		#endregion

		#region Working indicator related symbols & characters

		// frames for the working indicator
		private static string[] WorkingIndicator_Chevron = new string[]
		{
			"███████████",
			"█████▓█████",
			"████▓▓▓████",
			"███▓▓▓▓▓███",
			"██▓▓▓▒▓▓▓██",
			"█▓▓▓▒▒▒▓▓▓█",
			"▓▓▓▒▒▒▒▒▓▓▓",
			"▓▓▒▒▒░▒▒▒▓▓",
			"▓▒▒▒░░░▒▒▒▓", 
			"▒▒▒░░░░░▒▒▒",
			"▒▒░░░ ░░░▒▒",
			"▒░░░   ░░░▒",
			"░░░     ░░░",
			"░░       ░░",
			"░         ░",
			"           ",
			"     ░     ",
			"    ░░░    ",
			"   ░░░░░   ",
			"  ░░░▒░░░  ",
			" ░░░▒▒▒░░░ ",
			"░░░▒▒▒▒▒░░░",
			"░░▒▒▒▓▒▒▒░░",
			"░▒▒▒▓▓▓▒▒▒░",
			"▒▒▒▓▓▓▓▓▒▒▒",
			"▒▒▓▓▓█▓▓▓▒▒",
			"▒▓▓▓███▓▓▓▒",
			"▓▓▓█████▓▓▓",
			"▓▓███████▓▓",
			"▓█████████▓"
		};

		#endregion

		#region Constructors

		static UnicodeIcons()
		{
			A = new string[]
			{
				"  ___  ",
				" / _ \\ ",
				"| |_| |",
				"|  _  |",
				"| | | |",
				"|_| |_|"
			};

			B = new string[]
			{
				" ____  ",
				"|  _ \\ ",
				"| |_| }",
				"|  _ < ",
				"| |_| }",
				"|____/ "
			};

			C = new string[]
			{
				"  ___  ",
				" / _ \\ ",
				"| | |_|",
				"| |  _ ",
				"| |_| |",
				" \\___/ "
			};

			D = new string[]
			{
				" ____  ",
				"|  _ \\ ",
				"| | | |",
				"| | | |",
				"| |_| |",
				"|____/ "
			};

			E = new string[]
			{
				" ____ ",
				"|  __|",
				"| |_  ",
				"|  _| ",
				"| |__ ",
				"|____|"
			};

			F = new string[]
			{
				" ____ ",
				"|  __|",
				"| |_  ",
				"|  _| ",
				"| |   ",
				"|_|   "
			};

			G = new string[]
			{
				"  ___  ",
				" / __| ",
				"| | __ ",
				"| ||_ |",
				"| |_| |",
				" \\___/ "
			};

			H = new string[]
			{
				" _   _ ",
				"| | | |",
				"| |_| |",
				"|  _  |",
				"| | | |",
				"|_| |_|"
			};

			I = new string[]
			{
				" _____ ",
				"|_   _|",
				"  | |  ",
				"  | |  ",
				" _| |_ ",
				"|_____|"
			};

			J = new string[]
			{
				"     _ ",
				"    | |",
				"    | |",
				" _  | |",
				"| \\_| |",
				" \\___/ "
			};

			K = new string[]
			{
				" _   _ ",
				"| | / |",
				"| |/ / ",
				"|   <  ",
				"| |\\ \\ ",
				"|_| \\_\\"
			};

			L = new string[]
			{
				" _    ",
				"| |   ",
				"| |   ",
				"| |   ",
				"| |__ ",
				"|____|"
			};

			M = new string[]
			{
				" _   _ ",
				"| \\ / |",
				"|  v  |",
				"| \\ / |",
				"| |v| |",
				"|_| |_|"
			};

			N = new string[]
			{
				" _   _ ",
				"| \\ | |",
				"|  \\| |",
				"| \\ | |",
				"| |\\  |",
				"|_| \\_|"
			};

			O = new string[]
			{
				"  ___  ",
				" / _ \\ ",
				"| | | |",
				"| | | |",
				"| |_| |",
				" \\___/ "
			};

			P = new string[]
			{
				" ____  ",
				"|  _ \\ ",
				"| |_| }",
				"|  __/ ",
				"| |    ",
				"|_|    "
			};

			Q = new string[]
			{
				"  ___  ",
				" / _ \\ ",
				"| | | |",
				"| |_| |",
				"| |\\ \\|",
				" \\__\\_\\"
			};

			R = new string[]
			{
				" ____  ",
				"|  _ \\ ",
				"| |_| }",
				"|    / ",
				"| |\\ \\ ",
				"|_| \\_\\"
			};

			S = new string[]
			{
				"  ____ ",
				" / ___|",
				"{ {__  ",
				" \\__ \\ ",
				" ___} }",
				"|____/ "
			};

			T = new string[]
			{
				" _____ ",
				"|_   _|",
				"  | |  ",
				"  | |  ",
				"  | |  ",
				"  |_|  "
			};

			U = new string[]
			{
				" _   _ ",
				"| | | |",
				"| | | |",
				"| | | |",
				"| |_| |",
				" \\___/ "
			};

			V = new string[]
			{
				" _   _ ",
				"| | | |",
				"| | | |",
				" \\ v / ",
				"  \\ /  ",
				"   v   "
			};

			W = new string[]
			{
				" _    _ ",
				"| |  | |",
				"| |/\\| |",
				"|      |",
				"|  /\\  |",
				"|_/  \\_|"
			};

			X = new string[]
			{
				" _    _ ",
				"\\ \\  / /",
				" \\ \\/ / ",
				"  >  <  ",
				" / /\\ \\ ",
				"/_/  \\_\\"
			};

			Y = new string[]
			{
				" _   _ ",
				"| | | |",
				" \\ v / ",
				"  | |  ",
				"  | |  ",
				"  |_|  "
			};

			Z = new string[]
			{
				" _____ ",
				"|___  |",
				"   / / ",
				"  / /  ",
				" / /__ ",
				"|_____|"
			};

			SPACE = new string[]
			{
				"   ",
				"   ",
				"   ",
				"   ",
				"   ",
				"   "
			};

			LAST_SIZE = 0;

			// the checksum used to activate this library
			ClassChecksum = 758345837;
		}
		#endregion

		#region Internal methods

		/// <summary>
		/// support method for all objects that report they're not activated
		/// </summary>
		internal static string NAGSTRING
		{
			get
			{
				return "Torvarex Unicode Icons: " + Licensee;
			}
		}

		/// <summary>
		/// support method to display the nag message
		/// </summary>
		internal static void nag()
		{
			Console.Error.WriteLine(NAGSTRING);
		}
		#endregion

		#region Library name used for activation

		private const string LIBRARYNAME = "Torvarex Unicode Icons";
		#endregion

		#region Building the letter icons
		
		internal static readonly string[] A;
		internal static readonly string[] B;
		internal static readonly string[] C;
		internal static readonly string[] D;
		internal static readonly string[] E;
		internal static readonly string[] F;
		internal static readonly string[] G;
		internal static readonly string[] H;
		internal static readonly string[] I;
		internal static readonly string[] J;
		internal static readonly string[] K;
		internal static readonly string[] L;
		internal static readonly string[] M;
		internal static readonly string[] N;
		internal static readonly string[] O;
		internal static readonly string[] P;
		internal static readonly string[] Q;
		internal static readonly string[] R;
		internal static readonly string[] S;
		internal static readonly string[] T;
		internal static readonly string[] U;
		internal static readonly string[] V;
		internal static readonly string[] W;
		internal static readonly string[] X;
		internal static readonly string[] Y;
		internal static readonly string[] Z;
		
		internal static readonly string[] SPACE;

		/// <summary>
		/// draw a text in the letter icons, side by side
		/// lower case is drawn as upper case, anything but a letter as a space
		/// </summary>
		/// <param name="text">the text to draw</param>
		/// <returns>the rows of the letters, joined by newlines</returns>
		public static string Banner(string text)
		{
			if (NotActivated) nag();

			string[][] letters = {A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z};
			string[] rows = new string[SPACE.Length];
			foreach (char character in text.ToUpperInvariant())
			{
				string[] icon = SPACE;
				if (character >= 'A' && character <= 'Z') icon = letters[character - 'A'];
				for (int i = 0; i < rows.Length; i++) rows[i] += icon[i];
			}
			return String.Join("\n", rows);
		}
		#endregion

		#region Progress indicator

		#region properties & fields

		// used in the resize method
		internal static int LAST_SIZE;
		
		// nag to use the progress indicator if the word box isn't accessed
		internal static bool ProgressIndicator_notNaggedYet = true; 
		#endregion
		
		#region ProgressIndicator methods
	
		/// <summary>
		/// make a progress indicator out of solid characters
		/// </summary>
		/// <param name="size">size of bar to display</param>
		/// <param name="progress">percentage out of one that progress has come</param>
		/// <returns>progress indicator string</returns>
		public static string ProgressIndicator(int size, double progress)
		{
			// process is LAZY
			if (NotActivated && ProgressIndicator_notNaggedYet)
			{
				nag();
				ProgressIndicator_notNaggedYet = false;
			}

			// normalize the progress
			if (progress < 0 || Double.IsNaN(progress)) progress = 0;
			if (progress > 1) progress = 1;

			// calculate the unchange region based on the progress
			int coloredPortion = (int)Math.Round(size * progress);

			// calculate the remaining portion left to go
			int remainingPortion = size - coloredPortion;
			// calculate the changed region
			int filledPortion = size - remainingPortion - 1;

			// build the new indicator
			string progressBar = "";
			progressBar += "[";
			for (int i = 0; i < filledPortion; i++) progressBar += FILLED_CHARACTER;
			// the separator is the last changed character, so no progress has none
			if (coloredPortion > 0) progressBar += SEPARATOR_CHARACTER;
			for (int i = 0; i < remainingPortion; i++) progressBar += EMPTY_CHARACTER;
			progressBar += "] " + System.Math.Round(progress*100) + "%";

			// send it back minus the eraser
			return "\r" + progressBar;
		}
		
		/// <summary>
		/// make a progress indicator out of solid characters
		/// reserves a default size of 50 characters
		/// </summary>
		/// <param name="progress">percentage out of one that progress has come</param>
		/// <returns>progress indicator string</returns>
		public static string ProgressIndicator(double progress)
		{
			return ProgressIndicator(DEFAULT_PROGRESS_INDICATOR_SIZE, progress);
		}

		/// <summary>
		/// make a progress indicator out of solid characters
		/// reserves a default size of 50 characters
		/// </summary>
		/// <param name="percentage">percentage out of 100 that progress has come</param>
		/// <returns>progress indicator string</returns>
		public static string ProgressIndicator(int percentage)
		{
			return ProgressIndicator(percentage*.01);
		}
		#endregion
		#endregion

		#region Arrows

		#region Arrow methods
		
		/// <summary>
		/// build a solid arrow
		/// makes a default size of 1
		/// </summary>
		/// <returns>arrow string</returns>
		public static string Arrow()
		{
			if (NotActivated) nag();
			return Arrow(1);
		}

		/// <summary>
		/// build a solid arrow
		/// </summary>
		/// <param name="size">size of arrow to display</param>
		/// <returns>arrow string</returns>
		public static string Arrow(int size)
		{
			if (size < 1) size = 1;
			string bar = "";
			for (int i = 0; i < size; i++) bar += BAR;
			return bar + TIP;
		}
		#endregion
		#endregion

		#region Dividers

		#region Divider methods
		
		/// <summary>
		/// create a divider out of characters
		/// </summary>
		/// <param name="typeToUse">the type of divider</param>
		/// <param name="length">length of the line</param>
		/// <returns>the divider</returns>
		public static string Divider(DividerTypes typeToUse, int length)
		{
			if (NotActivated) nag();

			char divChar = DOUBLE_DIVIDER;
			// build a divider
			string dividerLine = "";
			// decide which direction it goes
			if (typeToUse == DividerTypes.SINGLE)
			{
				divChar = SINGLE_DIVIDER;
			}
			// create the appropriate line
			for (int i = 0; i < length; i++) dividerLine += divChar;
			// send it back
			return dividerLine;
		}

		/// <summary>
		/// create a divider out of characters
		/// </summary>
		/// <param name="typeToUse">the type of divider</param>
		/// <returns>the divider</returns>
		public static string Divider(DividerTypes typeToUse)
		{
			return Divider(typeToUse, DEFAULT_DIVIDER_LENGTH);
		}
		
		/// <summary>
		/// create a divider out of characters
		/// </summary>
		/// <param name="length">length of the line</param>
		/// <returns>the divider</returns>
		public static string Divider(int length)
		{
            return Divider(DividerTypes.SINGLE, length);
		}

		/// <summary>
		/// create a divider out of characters
		/// </summary>
		/// <returns>the divider</returns>
		public static string Divider()
		{
			return Divider(DEFAULT_DIVIDER_LENGTH);
		}
		#endregion

		#region Mcdonalds-ish headers

		// decide which dividers to use
		/// <summary>
		/// types of dividers to use
		/// </summary>
		public enum DividerTypes {SINGLE=0,DOUBLE=1}

		#endregion
		#endregion

		#region Wordboxes and related boxes

		#region Word box methods
		/// <summary>
		/// build an box around the characters
		/// </summary>
		/// <param name="innerWord">the characters to use in the box</param>
		/// <param name="borders">how wide/tall the border</param>
		/// <param name="header">message above the box</param>
		/// <param name="message">message in line with the box</param>
		/// <param name="footer">message below the box</param>
		/// <returns></returns>
		public static string WordBox(string innerWord, int borders, string header, string message, string footer)
		{
			if (NotActivated) nag();
			// don't allow this to send back an empty string
			if (innerWord == "") innerWord = " ";
			// small formatting patch, add space after headers
			if (header != "") header = " " + header;
			// small formatting patch, add space after messages
			if (message != "") message = " " + message;
			// small formatting patch, add space after footers
			if (footer != "") footer = " " + footer;

			// prepare a string to hold the box
			string barString = "";
			// normal border
			if (borders <= 1)
			{
				// prepare a string to hold the box
				for (int i = 0; i < innerWord.Length; i++) barString += SINGLE_BORDER;
				// build the box
				return SINGLE_BORDER_TOPLEFT + barString + SINGLE_BORDER_TOPRIGHT + header
					  + NEWLINE + SINGLE_BORDER_VERT + innerWord + SINGLE_BORDER_VERT + message
					  + NEWLINE + SINGLE_BORDER_BOTTOMLEFT + barString + SINGLE_BORDER_BOTTOMRIGHT + footer;
			}
			// large border
			else
			{
				// prepare a string to hold the box
				for (int i = 0; i < innerWord.Length; i++) barString += DOUBLE_BORDER;
				// build the box
				return DOUBLE_BORDER_TOPLEFT + barString + DOUBLE_BORDER_TOPRIGHT + header
					  + NEWLINE + DOUBLE_BORDER_VERT + innerWord + DOUBLE_BORDER_VERT + message
					  + NEWLINE + DOUBLE_BORDER_BOTTOMLEFT + barString + DOUBLE_BORDER_BOTTOMRIGHT + footer;
			}
		}

		/// <summary>
		/// build an box around the characters
		/// </summary>
		/// <param name="innerWord">the characters to use in the box</param>
		/// <param name="header">message above the box</param>
		/// <param name="message">message in line with the box</param>
		/// <param name="footer">message below the box</param>
		/// <returns></returns>
		public static string WordBox(string innerWord, string header, string message, string footer)
		{
			return WordBox(innerWord, 1, header, message, footer);
		}

		/// <summary>
		/// build an box around the characters
		/// </summary>
		/// <param name="innerWord">the characters to use in the box</param>
		/// <returns></returns>
		public static string WordBox(string innerWord, string message)
		{
			return WordBox(innerWord, 1, "", message, "");
		}

		/// <summary>
		/// build an box around the characters
		/// </summary>
		/// <param name="innerWord">the characters to use in the box</param>
		/// <param name="borders">how wide/tall the border</param>
		/// <param name="message">message in line with the box</param>
		/// <returns></returns>
		public static string WordBox(string innerWord, int borders, string message)
		{
			return WordBox(innerWord, borders, "", message, "");
		}

		/// <summary>
		/// build an box around the characters
		/// </summary>
		/// <param name="innerWord">the characters to use in the box</param>
		/// <param name="borders">how wide/tall the border</param>
		/// <returns></returns>
		public static string WordBox(string innerWord, int borders)
		{
			return WordBox(innerWord, borders, "");
		}

		/// <summary>
		/// build an box around the characters
		/// </summary>
		/// <param name="innerWord">the characters to use in the box</param>
		/// <returns></returns>
		public static string WordBox(string innerWord)
		{
			return WordBox(innerWord, "");
		}
		#endregion

		#region Character Box methods

		/// <summary>
		/// build an box around the characters
		/// </summary>
		/// <param name="character">the character to use in the box</param>
		/// <param name="borders">how wide/tall the border</param>
		/// <param name="message">message in line with the box</param>
		/// <returns></returns>
		public static string CharBox(char character, int borders, string message)
		{
			return WordBox(character.ToString(), borders, message);
		}

		/// <summary>
		/// build an box around the characters
		/// </summary>
		/// <param name="character">the character to use in the box</param>
		/// <param name="message">message in line with the box</param>
		/// <returns></returns>
		public static string CharBox(char character, string message)
		{
			return CharBox(character, 1, message);
		}

		/// <summary>
		/// build an box around the characters
		/// </summary>
		/// <param name="character">the character to use in the box</param>
		/// <param name="borders">how wide/tall the border</param>
		/// <returns></returns>
		public static string CharBox(char character, int borders)
		{
			return CharBox(character, borders, "");
		}

		/// <summary>
		/// build an box around the characters
		/// </summary>
		/// <param name="character">the character to use in the box</param>
		/// <returns></returns>
		public static string CharBox(char character)
		{
			return CharBox(character, 1);
		}

		#endregion

		#region Specific Character Box methods

		/// <summary>
		/// build an exclamation icon
		/// </summary>
		/// <param name="borders">how wide/tall the border</param>
		/// <param name="message">message in line with the box</param>
		/// <returns></returns>
		public static string ExclaimIcon(int borders, string message)
		{
			return CharBox('!', borders, message);
		}

		/// <summary>
		/// build an exclamation icon
		/// </summary>
		/// <param name="message">message in line with the box</param>
		/// <returns></returns>
		public static string ExclaimIcon(string message)
		{
			return ExclaimIcon(2, message);
		}

		/// <summary>
		/// build an exclamation icon
		/// </summary>
		/// <param name="borders">how wide/tall the border</param>
		/// <returns></returns>
		public static string ExclaimIcon(int borders)
		{
			return ExclaimIcon(borders, "");
		}

		/// <summary>
		/// build an exclamation icon
		/// </summary>
		/// <returns></returns>
		public static string ExclaimIcon()
		{
			return ExclaimIcon("");
		}



		/// <summary>
		/// build a question icon
		/// </summary>
		/// <param name="borders">how wide/tall the border</param>
		/// <param name="message">message in line with the box</param>
		/// <returns></returns>
		public static string QuestionIcon(int borders, string message)
		{
			return CharBox('?', borders, message);
		}

		/// <summary>
		/// build a question icon
		/// </summary>
		/// <param name="message">message in line with the box</param>
		/// <returns></returns>
		public static string QuestionIcon(string message)
		{
			return QuestionIcon(2, message);
		}

		/// <summary>
		/// build a question icon
		/// </summary>
		/// <param name="borders">how wide/tall the border</param>
		/// <returns></returns>
		public static string QuestionIcon(int borders)
		{
			return QuestionIcon(borders, "");
		}

		/// <summary>
		/// build a question icon
		/// </summary>
		/// <returns></returns>
		public static string QuestionIcon()
		{
			return QuestionIcon("");
		}

		/// <summary>
		/// build an info icon
		/// </summary>
		/// <param name="borders">how wide/tall the border</param>
		/// <param name="message">message in line with the box</param>
		/// <returns></returns>
		public static string InfoIcon(int borders, string message)
		{
			return CharBox('i', borders, message);
		}

		/// <summary>
		/// build an info icon
		/// </summary>
		/// <param name="message">message in line with the box</param>
		/// <returns></returns>
		public static string InfoIcon(string message)
		{
			return InfoIcon(2, message);
		}

		/// <summary>
		/// build an info icon
		/// </summary>
		/// <param name="borders">how wide/tall the border</param>
		/// <returns></returns>
		public static string InfoIcon(int borders)
		{
			return InfoIcon(borders, "");
		}

		/// <summary>
		/// build an info icon
		/// </summary>
		/// <returns></returns>
		public static string InfoIcon()
		{
			return InfoIcon("");
		}

		#endregion

		#region Specific word box methods

		/// <summary>
		/// build a stop sign (word box type)
		/// </summary>
		/// <param name="header">header for the word box</param>
		/// <param name="message">message in line with the word box</param>
		/// <param name="footer">footer for the word box</param>
		/// <returns></returns>
		public static string StopSign(string header, string message, string footer)
		{
			return WordBox("STOP", 2, header, message, footer);
		}

		/// <summary>
		/// build a stop sign (word box type)
		/// </summary>
		/// <param name="message">message in line with the word box</param>
		/// <returns></returns>
		public static string StopSign(string message)
		{
			return StopSign("", message, "");
		}

		/// <summary>
		/// build a fail notice (word box type)
		/// </summary>
		/// <param name="header">header for the word box</param>
		/// <param name="message">message in line with the word box</param>
		/// <param name="footer">footer for the word box</param>
		/// <returns></returns>
		public static string FailNotice(string header, string message, string footer)
		{
			return WordBox("FAIL", 2, header, message, footer);
		}

		/// <summary>
		/// build a fail notice (word box type)
		/// </summary>
		/// <param name="message">message in line with the word box</param>
		/// <returns></returns>
		public static string FailNotice(string message)
		{
			return FailNotice("", message, "");
		}

		/// <summary>
		/// build a pass notice (word box type)
		/// </summary>
		/// <param name="header">header for the word box</param>
		/// <param name="message">message in line with the word box</param>
		/// <param name="footer">footer for the word box</param>
		/// <returns></returns>
		public static string PassNotice(string header, string message, string footer)
		{
			return WordBox("PASS", header, message, footer);
		}

		/// <summary>
		/// build a pass notice (word box type)
		/// </summary>
		/// <param name="message">message in line with the word box</param>
		/// <returns></returns>
		public static string PassNotice(string message)
		{
			return PassNotice("", message, "");
		}

		/// <summary>
		/// build a warn notice (word box type)
		/// </summary>
		/// <param name="header">header for the word box</param>
		/// <param name="message">message in line with the word box</param>
		/// <param name="footer">footer for the word box</param>
		/// <returns></returns>
		public static string WarnNotice(string header, string message, string footer)
		{
			return WordBox("WARN", header, message, footer);
		}

		/// <summary>
		/// build a warn notice (word box type)
		/// </summary>
		/// <param name="message">message in line with the word box</param>
		/// <returns></returns>
		public static string WarnNotice(string message)
		{
			return WarnNotice("", message, "");
		}

		/// <summary>
		/// build a notice (word box type)
		/// </summary>
		/// <param name="header">header for the word box</param>
		/// <param name="message">message in line with the word box</param>
		/// <param name="footer">footer for the word box</param>
		/// <returns></returns>
		public static string Notice(string header, string message, string footer)
		{
			return WordBox("NOTE", header, message, footer);
		}

		/// <summary>
		/// build a notice (word box type)
		/// </summary>
		/// <param name="message">message in line with the word box</param>
		/// <returns></returns>
		public static string Notice(string message)
		{
			return Notice("", message, "");
		}
		#endregion
		#endregion

		#region Bullets

		#region Bullet methods

		/// <summary>
		/// indent a message with a bullet character
		/// </summary>
		/// <param name="bulletCharacter">the bullet to use</param>
		/// <param name="indent">number of spaces to indent before the bullet</param>
		/// <param name="message">the message to show next to the bullet</param>
		/// <returns>indented line w/ bullet</returns>
		public static string BulletLine(string bulletCharacter, int indent, string message)
		{
			if (NotActivated) nag();

			// if the library is not activated then still
			// protect the user from weird input
			if (indent < 0) indent = 0;

			// build the indent
			string indentStr = "";
			for (int i = 0; i < indent; i++) indentStr += " ";
			// build the line...
			return indentStr + bulletCharacter + message;
		}

		/// <summary>
		/// indent a message with a bullet character
		/// </summary>
		/// <param name="bulletCharacter">the bullet to use</param>
		/// <param name="indent">number of spaces to indent before the bullet</param>
		/// <param name="message">the message to show next to the bullet</param>
		/// <returns>indented line w/ bullet</returns>
		public static string BulletLine(char bulletCharacter, int indent, string message)
		{
			return BulletLine(bulletCharacter.ToString(), indent, message);
		}

		/// <summary>
		/// indent a message with the defualt ° bullet
		/// </summary>
		/// <param name="indent">number of spaces to indent before the bullet</param>
		/// <param name="message">the message to show next to the bullet</param>
		/// <returns>indented line</returns>
		public static string BulletLine(int indent, string message)
		{
			return BulletLine(Degree, indent, message);
		}

		/// <summary>
		/// indent a message with the defualt ° bullet
		/// </summary>
		/// <param name="bulletCharacter">the bullet to use</param>
		/// <param name="message">the message to show next to the bullet</param>
		/// <returns>indented line</returns>
		public static string BulletLine(char bulletCharacter, string message)
		{
			return BulletLine(bulletCharacter, 0, message);
		}

		/// <summary>
		/// add a bullet w/ basic string
		/// </summary>
		/// <param name="message">message to show with bullet</param>
		/// <returns>bulleted line</returns>
		public static string BulletLine(string message)
		{
			return BulletLine(0, message);
		}

		#region code page 437 & 850 bullet styes

		/// <summary>
		/// character constants for various bullet styles
		/// </summary>
		public class BulletStyle
		{
			// used bullet styles from code page 437 or 850
			public const char TINY_DOT = '·';
			public const char NORMAL_BULLET = Degree;
			public const char OPEN_CIRCLE = 'O';
			public const char DIAMOND = '♦';
			public const char ARROW = '►';
			public const char FILLED_SQUARE = '■';
			public const char OPEN_SMILEY = '☺';
			public const char FILLED_SMILEY = '☻';
			public const char SUNBURST = '☼';
			public const char ASTERISK = '*';
			public const char DOUBLE_NOTE = '♫';
			public const char DOUBLE_ANGLE = CloseAngleQuote;
			public const char POINTY_BRACKET = '>';
		}
		#endregion

		#region Justfied string

		/// <summary>
		/// simple method to send back a left-justified string
		/// of a given length so a message will line up with bullets
		/// remember to always send bullets from the same justified string!
		/// </summary>
		/// <param name="size">the total width of the string</param>
		/// <param name="message">the message</param>
		/// <returns>the message with or without appended spaces</returns>
		public static string JustifiedString(int size, string message)
		{
			// if the library is not activated then still
			// protect the user from weird input

			// fix bad sizes
			if (size < 0) size = 0;
			if (size < message.Length) size = message.Length;

			// create a well-sized string
			char[] newBox = new string(' ', size).ToCharArray();

			// copy over the string (testing to nip any indexing errors)
			for (int i = 0; i < message.Length; i++) newBox[i] = message[i];

			// send it back
			return new string(newBox);
		}

		/// <summary>
		/// simple method to send back a left-justified string
		/// of about 75 characters
		/// </summary>
		/// <param name="message">the message</param>
		/// <returns>the message with or without appended spaces</returns>
		public static string JustifiedString(string message)
		{
			return JustifiedString(75, message);
		}
		#endregion
		#endregion
		#endregion

		#region Wrapper boxes

		/// <summary>
		///  wrap messages in dynamically-sized boxes
		/// </summary>
		/// <param name="borders">how wide is the banner</param>
		/// <param name="message">the message</param>
		/// <returns>your fancy message ...</returns>
		public static string WrapperBox(int borders, string message)
		{
			if (NotActivated) nag();

			// small or large as per usual
			char line = SINGLE_BORDER;
			char vert = SINGLE_BORDER_VERT;
			char topLeft = SINGLE_BORDER_TOPLEFT;
			char topRight = SINGLE_BORDER_TOPRIGHT;
			char btmLeft = SINGLE_BORDER_BOTTOMLEFT;
			char btmRight = SINGLE_BORDER_BOTTOMRIGHT;
			if (borders >= 2)
			{
				line = DOUBLE_BORDER;
				vert = DOUBLE_BORDER_VERT;
				topLeft = DOUBLE_BORDER_TOPLEFT;
				topRight = DOUBLE_BORDER_TOPRIGHT;
				btmLeft = DOUBLE_BORDER_BOTTOMLEFT;
				btmRight = DOUBLE_BORDER_BOTTOMRIGHT;
			}

			// process newlines
			string[] lines = message.Split("\n".ToCharArray());

			// find longest line in message
			int biggest = 0;
			for (int i = 0; i < lines.Length; i++)
			{
				if (biggest < lines[i].Length) biggest = lines[i].Length;
			}
			// apply manual formatting
			biggest += 2;

			// protect ticker displays by making this line different
			LAST_SIZE = biggest+2;

			// pre-compute the top and bottom lines
			string tb = new string(line, biggest);

			// build the outline
			string bubble = topLeft + tb + topRight +"\n";
			// build blank line
			string blankLine = vert + new string(' ', biggest) + vert + "\n";
			bubble += blankLine;

			// build lines inside bubble
			for (int i = 0; i < lines.Length; i++)
			{
				// add each line to the bubble
				bubble += "" + vert + ' ' + lines[i]
						  + new string(' ', biggest-1-lines[i].Length) + vert + '\n';
			}
			// close off with blank line
			bubble += blankLine;
			// close off the bubbble
			bubble += btmLeft + tb + btmRight;

			// send it back
			return bubble;
		}

		/// <summary>
		///  wrap messages in dynamically-sized boxes
		/// </summary>
		/// <param name="message">the message</param>
		/// <returns>your fancy message ...</returns>
		public static string WrapperBox(string message)
		{
			return WrapperBox(1, message);
		}
		#endregion
		
		#region Announcement boxes

		/// <summary>
		/// announcement box for the console
		/// </summary>
		/// <param name="title">announcement title</param>
		/// <param name="message">announcement message</param>
		/// <returns>the announcement</returns>
		public static string AnnouncementBox(string title, string message)
		{
			// get the message into shape
			string subMessage = WrapperBox(JustifiedString(70, message));
			// compute properly sized title with border
			string subTitle = new string(' ', Math.Max(0, (LAST_SIZE-title.Length)/2));
			// return the announcement message
			return WrapperBox(2, subTitle + title + subTitle + '\n' + subMessage);
		}
		#endregion

		#region Thought bubbles

		/// <summary>
		/// outline a title and the lines of a message
		/// </summary>
		/// <param name="title">the bubble's first line</param>
		/// <param name="message">the lines below the title</param>
		/// <returns>the bubble</returns>
		public static string ThoughtBubble(string title, string message)
		{
			if (NotActivated) nag();

			// process newlines
			string[] lines = (title + NEWLINE + message).Split(NEWLINE);

			// find longest line in message
			int biggest = 0;
			foreach (string text in lines) biggest = Math.Max(biggest, text.Length);

			// the top and bottom of the outline
			string edge = "·- " + new string('-', biggest) + " -·";

			// build lines inside bubble
			string bubble = edge + NEWLINE;
			foreach (string text in lines) bubble += "|  " + text.PadRight(biggest) + "  |" + NEWLINE;
			return bubble + edge;
		}
		#endregion

		#region Working indication

		// working indicator
		/// <summary>
		/// used for spinners and other types of working indicators in X-Platform
		/// consoles, etc.
		/// </summary>
		public class WorkingIndicator
		{

			/// <summary>
			/// constant to use as a return code for eraser on process indicator
			/// if using a spinner or throbber
			/// </summary>
			public const string ERASER = "\b";

			/// <summary>
			/// constant to use as a return code for the final frame on process indicator
			/// if using a spinner or throbber
			/// </summary>
			public readonly string LASTFRAME = "";

			/// <summary>
			/// internal memory of the frame being shown
			/// </summary>
			private int step = 1;

			/// <summary>
			/// default frames to use
			/// </summary>
			private string[] frames = WorkingIndicator_Chevron;

			/// <summary>
			///  initialize a new working indicator
			/// </summary>
			public WorkingIndicator()
			{
			}

			/// <summary>
			/// display the first frame 
			/// </summary>
			/// <returns>the message and the indicator</returns>
			public string firstFrame(string message)
			{
				if (NotActivated) nag();
				return message + ":  " + frames[0];
			}

			/// <summary>
			/// get the next defined frame 
			/// </summary>
			/// <returns>the next frame specified, after an eraser for each character of the one before</returns>
			public string nextFrame()
			{
				if (step > frames.Length - 1) step = 0;
				// every frame of the set is of one width
				return new string(ERASER_CHARACTER, frames[step].Length) + frames[step++];
			}
		}
		#endregion

		#region Outliner

		/// <summary>
		/// builds indented outline lines with bullets or numbers
		/// </summary>
		public class Outliner
		{
			private int indent=0;
			private int style = BULLETS;
			private ArrayList outlineNumbers = new ArrayList();
			
			public Outliner() : base()
			{
			}

			public Outliner(int newStyle) : base()
			{
				this.style = newStyle;
			}
			public const int BULLETS = 7;
			public const int NUMBERS = 9;

			public void Indent()
			{
				indent++;
			}
			public void Back()
			{
				indent--;
				if (indent < 0) indent = 0;
			}

			public string AddLine(string message)
			{
				string bullet = UnicodeIcons.BulletStyle.NORMAL_BULLET.ToString();
				if (style == NUMBERS)
				{
					try
					{
						bullet =  ((int)outlineNumbers[indent]).ToString()  + '.';
						bullet = bullet.PadLeft(5,' ');
						outlineNumbers[indent] = ((int)outlineNumbers[indent]) +1;
						// a line at this level ends the lists below it, so they number from 1 again
						outlineNumbers.RemoveRange(indent + 1, outlineNumbers.Count - indent - 1);
					}
					catch
					{
						// a level that was indented past without a line starts at 1 too
						while (outlineNumbers.Count < indent) outlineNumbers.Add(1);
						outlineNumbers.Insert(indent, 2);
						bullet = "   1.";
					}
				}

				return UnicodeIcons.BulletLine(bullet,indent*5,' ' + message);
			}
		}
		#endregion
	}
}
