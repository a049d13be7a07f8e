/*
 * Declares Shell32's SHFileOperation entry point and the Unicode structure it takes by reference.
 * Sequential layout keeps the fields in their declared order, so callers fill the structure and
 * pass it in for the native call to read.
 */
using System;
using System.Runtime.InteropServices;

namespace RapidStreams.WindowsSubSystems
{
	/// <summary>
	/// P/Invoke declarations of Shell32.dll.
	/// </summary>
	internal static class NativeMethods
	{
		[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
		internal struct SHFILEOPSTRUCT
		{
			public IntPtr hwnd;
			public WindowsFileOperations.FileOperationFunctions wFunc;
			public string pFrom;
			public string pTo;
			public ushort fFlags;
			public bool fAnyOperationsAborted;
			public IntPtr hNameMappings;
			public string lpszProgressTitle;
		}

		[DllImport( "shell32.dll", CharSet = CharSet.Unicode )]
		internal static extern int SHFileOperation( ref SHFILEOPSTRUCT lpFileOp );
	}
}
