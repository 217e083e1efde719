using System;
using System.Collections.Generic;
using System.Globalization;

namespace NorleRio
{
    /// <summary>
    /// Gathers column names and values and builds INSERT and UPDATE text for DoSQL. Values go
    /// in as literals in the Access dialect: quoted strings, #dates#, True/False.
    /// </summary>
    public class SqlHelper
    {
        List<string> names = new List<string>();
        List<string> values = new List<string>();

        public void Clear()
        {
            names.Clear();
            values.Clear();
        }

        void Add(string name, string literal)
        {
            names.Add(name);
            values.Add(literal);
        }

        public void SafeAdd(string name, string value)
        {
            Add(name, value == null ? "NULL" : "'" + value.Replace("'", "''") + "'");
        }

        public void SafeAdd(string name, bool value)
        {
            Add(name, value ? "True" : "False");
        }

        public void SafeAdd(string name, int value)
        {
            Add(name, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SafeAdd(string name, double value)
        {
            Add(name, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public void SafeAdd(string name, DateTime value)
        {
            Add(name, "#" + value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#");
        }

        /// <summary>
        /// "INSERT INTO t" gives "INSERT INTO t (a, b) VALUES (1, 'x')".
        /// </summary>
        public string BuildInsert(string insert)
        {
            return string.Format("{0} ({1}) VALUES ({2})", insert, string.Join(", ", names), string.Join(", ", values));
        }

        /// <summary>
        /// "UPDATE t" and "WHERE id = 1" give "UPDATE t SET a = 1, b = 'x' WHERE id = 1".
        /// </summary>
        public string BuildUpdate(string update, string where)
        {
            List<string> sets = new List<string>();
            for (int i = 0; i < names.Count; i++)
            {
                sets.Add(names[i] + " = " + values[i]);
            }
            return string.Format("{0} SET {1} {2}", update, string.Join(", ", sets), where);
        }
    }
}
