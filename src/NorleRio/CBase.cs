/*
 * Wraps a CodeBase engine handle and one open table handle, with per-field read and write calls. A
 * constructor either takes an existing engine handle or makes one with code4initP. Use then closes
 * any table already open, opens the named file and moves to its top. Every field call looks up the
 * field by name through d4field on the current table handle, so it depends on Use having opened a
 * table.
 */
using System;

namespace NorleRio
{
    public class CBase
    {
        nint d4 = IntPtr.Zero;
        public CBase(nint cb)
        {
            _cb = cb;
        }

        public CBase()
        {
            _cb = CodeBase.code4initP();
        }

        public nint cbMain
        {
            get
            {
                return _cb;
            }
        }

        public nint data4
        {
            get
            {
                return d4;
            }
        }

        nint _cb;

        public int Use(string fileName)
        {
            Close(false);
            d4 = CodeBase.d4open(_cb, fileName);
            // Returned when d4open gives a zero handle; otherwise the result of d4top is returned.
            int res = 70;
            if (d4 != IntPtr.Zero)
            {
                res = CodeBase.d4top(d4);
            }
            return res;
        }

        public void replace(string field, string data)
        {
            CodeBase.f4assign(CodeBase.d4field(d4, field), data);
        }

        public void replace(string field, int data)
        {
            CodeBase.f4assignInt(CodeBase.d4field(d4, field), data);
        }

        public void replace(string field, double data)
        {
            CodeBase.f4assignDouble(CodeBase.d4field(d4, field), data);
        }

        public string fetch(string field)
        {
            return CodeBase.f4str(CodeBase.d4field(d4, field)).TrimEnd();
        }

        public int ifetch(string field)
        {
            return CodeBase.f4int(CodeBase.d4field(d4, field));
        }

        public bool tfetch(string field)
        {
            // The raw value is compared untrimmed, so only the exact text "T" counts as true.
            string val = CodeBase.f4str(CodeBase.d4field(d4, field));
            return val == "T";
        }

        public double dfetch(string field)
        {
            return CodeBase.f4double(CodeBase.d4field(d4, field));
        }

        /// <summary>
        /// Parses the trimmed text as eight digits of year, month and day. Empty or malformed text
        /// falls back to DateTime.Now instead of throwing.
        /// </summary>
        public DateTime dtfetch(string field)
        {
            string val = fetch(field);
            DateTime dt = new DateTime();
            try
            {
                dt = DateTime.ParseExact(val, "yyyyMMdd", null);
            }
            catch
            {
                dt=DateTime.Now;
            }
            return dt;
        }

        public int skip(int amt)
        {
            return CodeBase.d4skip(d4, amt);
        }

        public int skip()
        {
            return skip(1);
        }

        /// <summary>
        /// The table handle is zeroed whether or not one was open, so a repeated call closes
        /// nothing twice. killCb also passes the engine handle to code4initUndoP.
        /// </summary>
        public void Close(bool killCb)
        {
            if (d4 != IntPtr.Zero)
            {
                CodeBase.d4close(d4);
            }
            d4 = IntPtr.Zero;
            if (killCb)
            {
                CodeBase.code4initUndoP(_cb);
            }
        }
    }
}
