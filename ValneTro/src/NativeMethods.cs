/*
 * Declares the platform-invoke entry points for two native calls, together with the marshalled
 * structures and result codes they need. GetLastInputInfo fills a LASTINPUTINFO. MAPISendMail
 * takes a MapiMessage whose originator, recipients and attachments are passed as pointers to
 * further native structures. All layouts are sequential with ANSI strings, so field order and
 * sizes must match the native definitions exactly.
 */
using System;
using System.Runtime.InteropServices;

namespace ValneTro
{
    /// <summary>
    /// Windows functions called by mainForm: GetLastInputInfo (idle time for the automatic
    /// log-off) and Simple MAPI's MAPISendMail (support mail). Under Mono, ValneTro.exe.config
    /// maps both DLLs to the stand-ins libidle.so and libmapi32.so.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// cbSize must hold the structure size (8 bytes) before the call. dwTime receives the tick
        /// count of the last input event in milliseconds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        /// <summary>
        /// Returns false on failure; the 4-byte Win32 BOOL is converted to a managed bool.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// Simple MAPI MapiMessage; ULONG is 32 bits, pointers are native size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        internal class MapiMessage
        {
            /// <summary>
            /// These are declared as classes, so passing one as a parameter marshals a pointer to
            /// the laid-out fields. Reordering or resizing any field shifts every member after it.
            /// </summary>
            public int ulReserved;
            public string lpszSubject;
            public string lpszNoteText;
            public string lpszMessageType;
            public string lpszDateReceived;
            public string lpszConversationID;
            public int flFlags;
            public IntPtr lpOriginator;
            public int nRecipCount;
            /// <summary>
            /// Must point to nRecipCount consecutive MapiRecipDesc structures in unmanaged memory;
            /// lpFiles likewise holds nFileCount MapiFileDesc structures.
            /// </summary>
            public IntPtr lpRecips;
            public int nFileCount;
            public IntPtr lpFiles;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        internal class MapiFileDesc
        {
            public int ulReserved;
            public int flFlags;
            public int nPosition;
            public string lpszPathName;
            public string lpszFileName;
            public IntPtr lpFileType;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        internal class MapiRecipDesc
        {
            public int ulReserved;
            public int ulRecipClass;
            public string lpszName;
            public string lpszAddress;
            public int ulEIDSize;
            public IntPtr lpEntryID;
        }

        /// <summary>
        /// lhSession and ulUIParam are native handles, and the result is one of the codes below.
        /// flFlags combines MAPI_LOGON_UI, which allows a logon prompt, with MAPI_DIALOG, which
        /// shows the compose window to the user.
        /// </summary>
        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        internal static extern int MAPISendMail(IntPtr lhSession, IntPtr ulUIParam, MapiMessage lpMessage, int flFlags, int ulReserved);

        /// <summary>
        /// Recipient class used in MapiRecipDesc.ulRecipClass.
        /// </summary>
        internal const int MAPI_TO = 1;
        internal const int MAPI_LOGON_UI = 0x00000001;
        internal const int MAPI_DIALOG = 0x00000008;

        /// <summary>
        /// Return codes of MAPISendMail: 0 means sent, and MAPI_E_USER_ABORT means the user
        /// cancelled the dialog.
        /// </summary>
        internal const int SUCCESS_SUCCESS = 0;
        internal const int MAPI_E_USER_ABORT = 1;
        internal const int MAPI_E_FAILURE = 2;
        internal const int MAPI_E_LOGIN_FAILURE = 3;
        internal const int MAPI_E_INSUFFICIENT_MEMORY = 5;
        internal const int MAPI_E_TOO_MANY_FILES = 9;
        internal const int MAPI_E_TOO_MANY_RECIPIENTS = 10;
        internal const int MAPI_E_ATTACHMENT_NOT_FOUND = 11;
        internal const int MAPI_E_ATTACHMENT_OPEN_FAILURE = 12;
        internal const int MAPI_E_UNKNOWN_RECIPIENT = 14;
        internal const int MAPI_E_BAD_RECIPTYPE = 15;
        internal const int MAPI_E_TEXT_TOO_LARGE = 18;
        internal const int MAPI_E_AMBIGUOUS_RECIP = 21;
        internal const int MAPI_E_INVALID_RECIPS = 25;
        internal const int MAPI_E_UNICODE_NOT_SUPPORTED = 27;
        internal const int MAPI_E_ATTACHMENT_TOO_LARGE = 28;
    }
}
