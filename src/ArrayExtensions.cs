/*
 * Adds linear-search Contains overloads for arrays: one takes a caller-supplied non-generic
 * comparer and needs a reference type, the other uses the default equality of T. Both stop at the
 * first match, and an empty array gives false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Collections;

public static class ArrayExtensions
{
    public static bool Contains<T>(this T[] array, T searchValue, IEqualityComparer si)
       where T:class
    {
        bool result = false;
        foreach (T c in array)
        {
            if (si.Equals(c, searchValue))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    public static bool Contains<T>(this T[] array, T searchValue)
    {
        bool result = false;
        foreach (T c in array)
        {
            if (EqualityComparer<T>.Default.Equals(c, searchValue))
            {
                result = true;
                break;
            }
        }
        return result;
    }
}
