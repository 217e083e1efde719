/*
 * Declares the native entry points of the c4dll library as P/Invoke calls, with every handle
 * carried as a pointer-sized nint. code4initP yields the code base handle that the code4 calls and
 * d4open take. d4open yields a data handle for the d4 calls, and d4field turns that handle plus a
 * field name into the field handle that the f4 readers and assigners need. A maintainer must keep
 * that chain in order: a field handle comes only from an open data handle, which comes only from
 * an initialized code base.
 */
using System;
using System.Runtime.InteropServices;

namespace NorleRio
{
    /// <summary>
    /// The calls into the CodeBase DLL (c4dll) that CBase and the service make.
    /// </summary>
    public static class CodeBase
    {
        const string dll = "c4dll";

        [DllImport(dll)]
        public static extern nint code4initP();

        [DllImport(dll)]
        public static extern int code4initUndoP(nint cb);

        [DllImport(dll)]
        public static extern int code4errOff(nint cb, int value);

        [DllImport(dll)]
        public static extern int code4errorCode(nint cb, int value);

        /// <summary>
        /// CharSet.Ansi marshals the file name as narrow 8-bit text, so names outside the ANSI code
        /// page cannot reach the DLL unchanged.
        /// </summary>
        [DllImport(dll, CharSet = CharSet.Ansi)]
        public static extern nint d4open(nint cb, string name);

        [DllImport(dll)]
        public static extern int d4top(nint d4);

        [DllImport(dll)]
        public static extern int d4skip(nint d4, int count);

        [DllImport(dll)]
        public static extern int d4close(nint d4);

        [DllImport(dll, CharSet = CharSet.Ansi)]
        public static extern nint d4field(nint d4, string name);

        [DllImport(dll)]
        public static extern int d4lockFile(nint d4);

        [DllImport(dll)]
        public static extern int d4zap(nint d4, long start, long end);

        [DllImport(dll)]
        public static extern long d4recCountDo(nint d4);

        [DllImport(dll)]
        public static extern int d4appendBlank(nint d4);

        [DllImport(dll, CharSet = CharSet.Ansi)]
        public static extern int f4assign(nint f4, string data);

        [DllImport(dll)]
        public static extern int f4assignInt(nint f4, int data);

        [DllImport(dll)]
        public static extern int f4assignDouble(nint f4, double data);

        /// <summary>
        /// Kept private because it returns a raw pointer; callers use the string-returning f4str
        /// below.
        /// </summary>
        [DllImport(dll, EntryPoint = "f4str")]
        static extern nint f4strPtr(nint f4);

        /// <summary>
        /// The text at the pointer the DLL returns.
        /// </summary>
        public static string f4str(nint f4)
        {
            // Marshal.PtrToStringAnsi copies up to the first zero byte and gives null for a zero
            // pointer, so callers of f4str may see null.
            return Marshal.PtrToStringAnsi(f4strPtr(f4));
        }

        [DllImport(dll)]
        public static extern int f4int(nint f4);

        [DllImport(dll)]
        public static extern double f4double(nint f4);
    }
}
