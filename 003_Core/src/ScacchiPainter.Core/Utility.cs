/*
 * String helpers for joining lists: one joins with any separator, the other builds a
 * space-separated parameter line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ScacchiPainter.Core
{
    public static class Utility
    {
        /// <summary>
        /// The separator goes only between items, so an empty list yields "" and a single item
        /// comes back unchanged.
        /// </summary>
        public static string GetSingleStringFromList(List<string> lista, string separator)
        {
            StringBuilder sb = new StringBuilder();
            int pos = 0;
            foreach (string s in lista)
            {
                if(pos!=0)
                    sb.Append(separator);
                sb.Append(s);
                pos++;
            }
            return sb.ToString();
        }
        /// <summary>
        /// Items containing a space are wrapped in double quotes, and every item is followed by a
        /// space. For example, -a and b c give -a "b c" with a trailing space.
        /// </summary>
        public static string ListParamsToString(List<string> _parameters)
        {
            string paramstring = "";
            foreach (string param in _parameters)
            {
                if (param.IndexOf(' ') >= 0)
                    paramstring += string.Format("\"{0}\" ", param);
                else paramstring += string.Format("{0} ", param);
            }
            return paramstring;
        }
    }
}
