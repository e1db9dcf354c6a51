/*
 * Removes angle-bracket tags from text, so "<b>x</b>" becomes "x", even when a tag spans lines.
 */
using System;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace LorraLia.Carsharing.Mobile.Portable.Tools
{
    public class Helper
    {
        public static string Strip(string text)
        {
            return Regex.Replace(text, "<(.|\\n)*?>", string.Empty);
        }
    }
}
