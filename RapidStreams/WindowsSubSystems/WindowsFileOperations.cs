using System;
using System.Collections.Generic;

namespace RapidStreams.WindowsSubSystems
{
	/// <summary>
	/// This class wraps the Windows FileOperations functionality of Shell32.dll.
	/// </summary>
	public class WindowsFileOperations
	{
        /// <summary>
        /// Constructor of WindowsFileOperations class.
        /// </summary>
		public WindowsFileOperations()
		{
			this.Flags = new FileOperationFlags();
			// Copy and the empty strings are only starting values; each public operation sets the
			// function and paths before it calls the shell.
			this._ShFile = new NativeMethods.SHFILEOPSTRUCT
			{
				                hwnd = IntPtr.Zero,
				                wFunc = FileOperationFunctions.Copy,
				                pFrom = string.Empty,
				                pTo = string.Empty,
				                fAnyOperationsAborted = false,
				                hNameMappings = IntPtr.Zero,
				                lpszProgressTitle = string.Empty
			                };
		}

        /// <summary>
        /// Flags.
        /// </summary>
        public FileOperationFlags Flags { get; set; }

        /// <summary>
        /// hwnd
        /// </summary>
        private IntPtr hwnd {
			set { this._ShFile.hwnd = value;}
		}

        /// <summary>
        /// FileOperationFunction
        /// </summary>
        public FileOperationFunctions FileOperationFunction {
			set { this._ShFile.wFunc = value; }
		}

        /// <summary>
        /// pFrom
        /// </summary>
        private string pFrom {
			set{ this._ShFile.pFrom = value; }
		}

        /// <summary>
        /// pTo
        /// </summary>
        private string pTo {
			set{ this._ShFile.pTo = value; }
		}

        /// <summary>
        /// DestinationFolder
        /// </summary>
        private string DestinationFolder {
			// The shell reads pTo as a list of null-terminated strings ended by an extra null, so
			// a single folder still needs the trailing terminators.
			set{ this._ShFile.pTo = value + "\0\0"; }
		}

        /// <summary>
        /// fAnyOperationsAborted
        /// </summary>
        private bool fAnyOperationsAborted {
			set{ this._ShFile.fAnyOperationsAborted = value; }
		}

        /// <summary>
        /// hNameMappings
        /// </summary>
		private IntPtr hNameMappings {
			set{ this._ShFile.hNameMappings = value; }
		}

        /// <summary>
        /// lpszProgressTitle
        /// </summary>
        private string lpszProgressTitle {
			set{ this._ShFile.lpszProgressTitle = value + '\0'; }
		}

		/// <summary>
		/// Converts the files list to Windows FileOperations format.
		/// </summary>
		/// <param name="items">The list of file names (with absolute path).</param>
		/// <returns>The list of file names in Windows FileOperations format.</returns>
		private static string ConvertFilesList( List<string> items ) {
			// For example, ["C:\a.txt", "C:\b.txt"] becomes "C:\a.txt\0C:\b.txt\0\0". An empty
			// list yields an empty string with no terminators.
			string convertedList = string.Join( "\0", items.ToArray() );
			if ( items.Count > 0 ) convertedList += "\0\0";
			return convertedList;
		}

		/// <summary>
		/// Executes the Windows FileOperation.
		/// </summary>
		/// <returns>Returns true if OK, false otherwise.</returns>
		private bool Execute() {
			// Flags are read at call time, so changes made to Flags after construction apply to
			// the next operation.
			_ShFile.fFlags = Flags.Flag;
			// Any nonzero shell result counts as failure, and the code itself is not passed back
			// to the caller.
			return NativeMethods.SHFileOperation( ref _ShFile ) == 0;
		}

		/// <summary>
		/// Executes the Windows FileOperation. This function moves the given files/directories to the given directory.
		/// </summary>
		/// <param name="items">The list of file names (with absolute path).</param>
		/// <param name="destinationFolder">The name of the destination folder.</param>
		/// <returns>Returns true if OK, false otherwise.</returns>
		public bool MoveToFolder( List<string> items, string destinationFolder ) {
			FileOperationFunction = FileOperationFunctions.Move;
			pFrom = ConvertFilesList( items );
			// This is a Move with one destination, so every source ends up inside this folder.
			Flags.MultiDestinationFiles = false;
			DestinationFolder = destinationFolder;
			return Execute();
		}

		/// <summary>
		/// Executes the Windows FileOperation. This function renames the given files/directories.
		/// </summary>
		/// <param name="items">The list of file names (with absolute path).</param>
		/// <returns>Returns true if OK, false otherwise.</returns>
        public bool ExecuteBatchRename( List<FileRenameArgs> items ) {
			// Original and new names pair up by position, so both lists must hold the same count
			// in the same order.
			string origNames = "", newNames = "";
			items.ForEach( s =>
			               {
			               	origNames += s.OriginalFilename + '\0';
			               	newNames += s.NewFilename + '\0';
			               } );
			// The extra null that ends each list is added only when at least one item was given.
			if (!origNames.Length.Equals(0) && !newNames.Length.Equals(0)) {
				origNames += '\0';
				newNames += '\0';
			}
			pFrom = origNames;
			pTo = newNames;
			// The shell's rename takes one item a call, so the pairs go as a Move with one
			// destination file for each source.
			FileOperationFunction = FileOperationFunctions.Move;
			// This is set on the shared Flags object, so it stays on until MoveToFolder clears it.
			Flags.MultiDestinationFiles = true;
			return Execute();
		}

        /// <summary>
        /// Class storing batch rename data.
        /// </summary>
		public class FileRenameArgs
		{
            public string OriginalFilename { get; set; }
            public string NewFilename { get; set; }
		}

		/// <summary>
		/// Flags object of Windows FileOperations.
		/// </summary>
		public class FileOperationFlags
		{
            /// <summary>
            /// The pTo member specifies multiple destination files (one for each source file) rather than one 
            /// directory where all source files are to be deposited.
            /// </summary>
			public bool MultiDestinationFiles { get; set; }

		    /// <summary>
		    /// Not currently used.
		    /// </summary>
			public bool ConfirmMouse { get; set; }

            /// <summary>
            /// Do not display a progress dialog box.
            /// </summary>
			public bool Silent { get; set; }

            /// <summary>
            /// Give the file being operated on a new name (such as "Copy #1 of...") in a move, copy, or rename 
            /// operation if a file with the target name already exists. 
            /// </summary>
			public bool RenameOnCollision { get; set; }

            /// <summary>
            /// Respond with "yes to all" for any dialog box that is displayed.
            /// </summary>
			public bool NoConfirmation { get; set; }

            /// <summary>
            /// Request a mapping handle. 
            /// </summary>
			public bool WantMappingHandle { get; set; }

            /// <summary>
            /// Preserve undo information, if possible.
            /// </summary>
			public bool AllowUndo { get; set; }

            /// <summary>
            /// Perform the operation on files only if a wildcard is specified.
            /// </summary>
			public bool FilesOnly { get; set; }

            /// <summary>
            /// Displays a progress dialog box but does not show the file names.
            /// </summary>
			public bool SimpleProgress { get; set; }

            /// <summary>
            /// Do not confirm the creation of a new directory.
            /// </summary>
			public bool NoConfirmMakeDirectories { get; set; }

            /// <summary>
            /// Do not display a user interface if an error occurs.
            /// </summary>
			public bool NoErrorUI { get; set; }

            /// <summary>
            /// Do not copy the security attributes of the file.
            /// </summary>
			public bool NoCopySecurityAttributes { get; set; }

            /// <summary>
            /// Only operate in the local directory. Do not operate recursively into subdirectories.
            /// </summary>
			public bool NoRecursion { get; set; }

            /// <summary>
            /// Despite the existence of FOF_NOCONFIRMATION, the system will prompt as appropriate for this 
            /// operation. 
            /// </summary>
			public bool NoConnectedElements { get; set; }

            /// <summary>
            /// Give me the nuke warning if necessary (ignored if NOCONFIRMATION)
            /// </summary>
			public bool WantNukeWarning { get; set; }

            /// <summary>
            /// If the target is a reparse point, operate on the target as opposed to the link itself.
            /// </summary>
			public bool NoRecurseReparse { get; set; }

			/// <summary>
			/// The bit values match the shell's FOF_ constants and are passed through unchanged by
			/// Flag, so they must not be renumbered.
			/// </summary>
			[Flags]
			public enum FILEOP_FLAGS_ENUM : ushort
			{
				FOF_MULTIDESTFILES = 0x0001,
				FOF_CONFIRMMOUSE = 0x0002,
				FOF_SILENT = 0x0004,
				FOF_RENAMEONCOLLISION = 0x0008,
				FOF_NOCONFIRMATION = 0x0010,
				FOF_WANTMAPPINGHANDLE = 0x0020,
				FOF_ALLOWUNDO = 0x0040,
				FOF_FILESONLY = 0x0080,
				FOF_SIMPLEPROGRESS = 0x0100,
				FOF_NOCONFIRMMKDIR = 0x0200,
				FOF_NOERRORUI = 0x0400,
				FOF_NOCOPYSECURITYATTRIBS = 0x0800,
				FOF_NORECURSION = 0x1000,
				FOF_NO_CONNECTED_ELEMENTS = 0x2000,
				FOF_WANTNUKEWARNING = 0x4000,
				FOF_NORECURSEREPARSE = 0x8000
			}

            /// <summary>
            /// Gets the Flags.
            /// </summary>
			internal ushort Flag {
				get {
					// For example, Silent and NoConfirmation give 0x0004 | 0x0010 = 0x0014. All
					// sixteen bits fit in a ushort.
					ushort flags = 0;
					if (this.MultiDestinationFiles) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_MULTIDESTFILES;
					if (this.ConfirmMouse) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_CONFIRMMOUSE;
					if (this.Silent) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_SILENT;
					if (this.RenameOnCollision) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_RENAMEONCOLLISION;
					if (this.NoConfirmation) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_NOCONFIRMATION;
					if (this.WantMappingHandle) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_WANTMAPPINGHANDLE;
					if (this.AllowUndo) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_ALLOWUNDO;
					if (this.FilesOnly) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_FILESONLY;
					if (this.SimpleProgress) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_SIMPLEPROGRESS;
					if (this.NoConfirmMakeDirectories) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_NOCONFIRMMKDIR;
					if (this.NoErrorUI) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_NOERRORUI;
					if (this.NoCopySecurityAttributes) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_NOCOPYSECURITYATTRIBS;
					if (this.NoRecursion) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_NORECURSION;
					if (this.NoConnectedElements) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_NO_CONNECTED_ELEMENTS;
					if (this.WantNukeWarning) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_WANTNUKEWARNING;
					if (this.NoRecurseReparse) flags |= (ushort)FILEOP_FLAGS_ENUM.FOF_NORECURSEREPARSE;

					return flags;
				}

			}
		}

		private NativeMethods.SHFILEOPSTRUCT _ShFile;

		/// <summary>
		/// These values match the shell's operation codes carried in wFunc.
		/// </summary>
		public enum FileOperationFunctions : uint
		{
			Move = 0x0001,
			Copy = 0x0002,
			Delete = 0x0003,
			Rename = 0x0004
		}
	}
}
