/*
 * Extension helpers that test whether any object's text parses as a double and convert objects to
 * double.
 */
using System;

namespace SelsaRio
{
    public static class Extensions
    {
        public static bool IsNumeric(this object val)
        {
            double result;
            // Parses ToString under the current culture, so decimal separators follow machine
            // settings; a null val throws before parsing.
            return double.TryParse(val.ToString(), out result);            
        }

        public static double ToDouble(this object val)
        {
            return Convert.ToDouble(val);
        }
    }
}
