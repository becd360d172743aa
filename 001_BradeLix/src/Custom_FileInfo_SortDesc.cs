/*
 * Orders Custom_FileInfo objects newest first by inverting the LastWriteTime comparison: if x was
 * written later, Compare returns -1, so x sorts ahead. Non-null arguments of any other type make
 * the cast throw.
 */
using System;
using System.Collections.Generic;

namespace BradeLix
{
    public class Custom_FileInfo_SortDesc : System.Collections.IComparer
    {
        public int Compare(Object x, Object y)
        {
            if (((Custom_FileInfo)x).LastWriteTime.CompareTo(((Custom_FileInfo)y).LastWriteTime) > 0)
                return (-1);
            else if (((Custom_FileInfo)x).LastWriteTime.CompareTo(((Custom_FileInfo)y).LastWriteTime) == 0)
                return (0);
            else if (((Custom_FileInfo)x).LastWriteTime.CompareTo(((Custom_FileInfo)y).LastWriteTime) < 0)
                return (1);
            return (0);
        }
    }
}
