/*
 * Central store of shared text and settings for the application. It holds workgroup separators,
 * character sets rejected in paths and file names, a type and assembly name pair, property grid
 * categories and device error texts, the application name, menu labels, and directory paths. Some
 * members are const, some are static readonly, and some are public static and reassignable. The
 * path and warning properties are rebuilt from WinForms Application values on every read.
 */
using System.IO;

namespace Foundation
{
	///<summary>
	///Class to store all the strings used by our program.  This prevents us from running into 
	///spelling and capitalization errors compiling the program.
	/// </summary>
	public class TeltaNexStrings
	{

		//Workgroup strings
		public static string ROOT_WORKGROUP = @"\";
		/// <summary>
		/// This field is public static but not readonly, so any code can reassign the separator at
		/// run time.
		/// </summary>
		public static string WORKGROUP_SEPARATOR = @"\";

		/// <summary>
		/// Being const, this value is compiled into every assembly that uses it. Changing it means
		/// rebuilding those assemblies.
		/// </summary>
		public const string VRACK_NAME = "VRACK";

		//Temp files and directories prefix
		public static readonly string TEMP_PREFIX = "ADLER_TEMP_";

		/// <summary>
		/// These arrays are public and mutable, so any caller can replace or change their elements.
		/// </summary>
		public static char[] ILLEGAL_PATH_CHARS = new char[] { '\\', '?', ':', ';', '\"', '{', '}', '|', ',', '`', '~', '!', '@', '#', '$', '%', '^', '&', '*', '(', ')', '=' };
		/// <summary>
		/// Characters rejected in file names. Unlike ILLEGAL_PATH_CHARS, this set includes / &lt;
		/// &gt; and leaves out the punctuation symbols.
		/// </summary>
		public static char[] ILLEGAL_FILE_CHARS = new char[] { '\\', '/', ':', '*', '?', '<', '>', '|' };


		#region Interfaces

		/// <summary>
		/// Full interface name, kept together with the assembly name on the next line.
		/// </summary>
		public const string MATCH_DEVICE_INTERFACE = "TELTANEX.VALRIBEX.WPFControls.IMatchDevice";
		public const string MATCH_DEVICE_ASSEMBLY = "WPFControls";

		#endregion

		#region Network Properties Strings
		/// <summary>
		/// Getter-only property returning a literal, so unlike the const fields it cannot be used
		/// where a compile-time constant is required.
		/// </summary>
		public static string NETWORK_SETTINGS_DEVICES { get { return "Readdress Devices"; } }

		#endregion

		#region PropertyGrid Strings

		/// <summary>
		/// Category names for grouping entries in a property grid.
		/// </summary>
		public static readonly string PROPERTY_CATEGORY_GENERAL = "General";
		public static readonly string PROPERTY_CATEGORY_PHYSICAL_ERRORS = "Physical Device Errors";
		public static readonly string PROPERTY_CATEGORY_OUTPUT_METER = "Output Meter";
		public static readonly string PROPERTY_CATEGORY_ASSOCIATED_ERRORS = "Associated Amplifier Errors";
		public static readonly string PROPERTY_CATEGORY_PANELS = "Panels";

		/// <summary>
		/// Texts shown for a device's offline and error states.
		/// </summary>
		public static readonly string PROPERTY_DEVICE_OFFLINE_STATE = "Device is Offline";
		public static readonly string PROPERTY_DEVICE_AVBLINK_ERROR_STATE = "No AVB Link";
		public static readonly string PROPERTY_DEVICE_NETWORK_SYNC_ERROR_STATE = "Network not sync'ed";
		public static readonly string PROPERTY_DEVICE_MEDIA_CLOCK_MASTER_ERROR_STATE = "No media clock master";
		public static readonly string PROPERTY_DEVICE_MEDIA_CLOCK_ERROR_STATE = "Media Clock has lost lock";
		public static readonly string PROPERTY_DEVICE_STREAM_ERROR_STATE = "There is a problem with one or more of the configured streams";

		#endregion

		#region Venue Explorer Strings

		/// <summary>
		/// DEPRECATED app name Adler that will be replaced by the dynamic name of the application
		/// </summary>
		private static string _appName = @"Adler";
		/// <summary>
		/// Settable at run time. Every reader sees the latest assigned value, which starts as the
		/// default held in _appName.
		/// </summary>
		public static string APP_NAME
		{ 
			get { return _appName;}
			set { _appName = value; }
		}

		#endregion

		#region File, Program, Directory and Process Strings

		public static string RACK_TEMPLATE_DIRECTORY { get { return "RackTemplates"; } }
		public static string GENERIC_SPEAKER_DIRECTORY { get { return "devices"; } }
		/// <summary>
		/// Evaluated on each read, so it follows the current CommonAppDataPath, which WinForms
		/// builds from the company, product and version.
		/// </summary>
		public static string RACK_TEMPLATE_PATH { get { return Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, RACK_TEMPLATE_DIRECTORY); } }
		/// <summary>
		/// Uses the startup folder, not the common data folder used for generic speakers. The
		/// trailing separator makes the result end in a backslash: startup folder X gives
		/// X\devices\.
		/// </summary>
		public static string DEVICE_INFO_PATH { get { return Path.Combine(System.Windows.Forms.Application.StartupPath, "devices\\"); } }
		public static string GENERIC_SPEAKER_INFO_PATH { get { return Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, GENERIC_SPEAKER_DIRECTORY); } }

		//Pro Venue file strings
		public static readonly string MEDIA_FILE_EXTENSIONS = @"All Audio Files (*.mp3, *.mid, *.rmi, *.midi, *.wav, *.snd, *.au, *.aiff, *.m3u, *.wma)|*.mp3;*.mid;*.rmi;.midi;*.wav;*.snd;*.au;*.aiff;*.m3u;*.wma|MP3 File (*.mp3)|*.mp3|MIDI File (*.mid, *.rmi, *.midi)|*.mid;*.rmi;.midi|Windows Audio (*.wav, *.snd, *.au, *.aiff, *.m3u)|*.wav;*.snd;*.au;*.aiff;*.m3u|Windows Media (*.wma)|*.wma";

		/// <summary>
		/// Built on each read so that it includes the current product name. The text ends with an
		/// "Error Details are:" label so callers can append the details.
		/// </summary>
		public static string MissingDllWarning
		{
			get
			{
				return "There was a problem adding the requested device into the venue. " +
						"The probable reason is that the product DLL associated with the device could not be located. " +
						"Please ensure that the latest version of " + System.Windows.Forms.Application.ProductName + " is loaded.\r\n\r\n" +
						"Error Details are:  ";
			}
		}

		/// <summary>
		/// File menu labels as compile-time constants.
		/// </summary>
		public const string FILE_MENU_NEW = "New";
		public const string FILE_MENU_OPTIONS = "Options";

		#endregion

		#region Design Documents

		/// <summary>
		/// Title text for a panel, exposed as a getter-only property.
		/// </summary>
		public static string AvbHealthPanelTitle { get { return "AVB Health Panel"; } }

		#endregion

		#region System Info
		/// <summary>
		/// Major version number kept as a const, so it is copied into the assemblies that use it.
		/// </summary>
		public const int VISTA_MAJOR_VER = 6;
        #endregion

        #region Application Strings

        /// <summary>
        /// Application class names as compile-time constants.
        /// </summary>
        public const string SYSTEM_ARCHITECT_CLASSNAME = "System Architect";
        public const string LONDON_ARCHITECT_CLASSNAME = "HiQnet London Architect";
        public const string LONDON_NODE_MANAGER_CLASSNAME = "London Node Manager";
        public const string IPAD_APP_CLASSNAME = "Powered by Crown";

        #endregion

    }
}
