/*
 * RASDisplay keeps at most one RAS link handle in a field that Dial sets and Disconnect clears.
 * Dial fills the parameter block and calls RasDial synchronously. A failed dial hangs up whatever
 * handle it left, so callers only need Disconnect after a dial that returned 0.
 */
using System;
using System.Runtime.InteropServices;

namespace NorleRio
{
    /// <summary>
    /// Dials and hangs up a phonebook entry through the Remote Access Service (rasapi32).
    /// </summary>
    public class RASDisplay
    {
        /// <summary>
        /// CharSet.Auto here must match the imports' CharSet, so the strings are marshaled at the
        /// same character width as the RasDial variant chosen.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        struct RASDIALPARAMS
        {
            /// <summary>
            /// Set at 178 from Marshal.SizeOf, so it tracks the marshaled layout rather than a
            /// fixed number.
            /// </summary>
            public int dwSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
            public string szEntryName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
            public string szPhoneNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 129)]
            public string szCallbackNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
            public string szUserName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
            public string szPassword;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szDomain;
        }

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        static extern uint RasDial(IntPtr extensions, string phonebook, ref RASDIALPARAMS parameters, uint notifierType, IntPtr notifier, ref IntPtr connection);

        [DllImport("rasapi32.dll", CharSet = CharSet.Auto)]
        static extern uint RasHangUp(IntPtr connection);

        /// <summary>
        /// Zero means no link is open; Disconnect tests this.
        /// </summary>
        IntPtr handle = IntPtr.Zero;

        /// <summary>
        /// Returns 0 when connected, else the RAS error code; a handle a failed dial leaves is
        /// hung up.
        /// </summary>
        public uint Dial(string entry, string user, string password)
        {
            RASDIALPARAMS parameters = new RASDIALPARAMS();
            parameters.dwSize = Marshal.SizeOf(typeof(RASDIALPARAMS));
            parameters.szEntryName = entry;
            parameters.szPhoneNumber = string.Empty;
            parameters.szCallbackNumber = string.Empty;
            parameters.szUserName = user;
            parameters.szPassword = password;
            parameters.szDomain = string.Empty;
            // RasDial writes the new handle through this ref, so a value left from an earlier link
            // is not mistaken for the new one.
            handle = IntPtr.Zero;
            // A null phonebook and a zero notifier make this a blocking dial on the default
            // phonebook, so the result is final.
            uint result = RasDial(IntPtr.Zero, null, ref parameters, 0, IntPtr.Zero, ref handle);
            if (result != 0)
            {
                Disconnect();
            }
            return result;
        }

        /// <summary>
        /// Hangs up the open link; does nothing when none is open.
        /// </summary>
        public void Disconnect()
        {
            if (handle != IntPtr.Zero)
            {
                RasHangUp(handle);
                handle = IntPtr.Zero;
            }
        }
    }
}
