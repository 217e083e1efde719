using System;
using System.Data;

public static class DataRowExtensions
{
    /// <summary>
    /// Reads the column as text; null gives an empty string, a missing column throws.
    /// </summary>
    public static string fetch(this DataRow dr, string column)
    {
        return NorleRio.myConvert.ToString(dr[column]);
    }

    /// <summary>
    /// Like fetch, but a missing column also gives an empty string.
    /// </summary>
    public static string sfetch(this DataRow dr, string column)
    {
        string result = string.Empty;
        if (dr.Table.Columns.Contains(column))
        {
            result = dr.fetch(column);
        }
        return result;
    }

    public static int ifetch(this DataRow dr, string column)
    {
        return Convert.ToInt32(dr[column]);
    }
}
