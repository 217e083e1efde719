using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace NorleRio
{
    public static class myDirectory
    {
        /// <summary>
        /// Makes the folder and its parents when missing; an empty path is no folder.
        /// </summary>
        public static void Create(string path)
        {
            if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }

    public static class myConvert
    {
        /// <summary>
        /// null and DBNull give an empty string.
        /// </summary>
        public static string ToString(object value)
        {
            if (value == null || Convert.IsDBNull(value))
            {
                return string.Empty;
            }
            return value.ToString();
        }

        public static string[][] DataTableToStringArray(DataTable table)
        {
            List<string[]> result = new List<string[]>();
            foreach (DataRow dr in table.Rows)
            {
                string[] row = new string[table.Columns.Count];
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = ToString(dr[i]);
                }
                result.Add(row);
            }
            return result.ToArray();
        }
    }
}
