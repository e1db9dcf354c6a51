/*
 * Small helpers: copying a stream into a byte array, computing an age in whole years from a birth
 * date, and turning a past date into a short Polish label for how many days ago it was.
 */
using System;

namespace LorraLia.Hi.MobileApp.Utils
{
    public static class Tools
    {
        public static byte[] ReadFully(System.IO.Stream input)
        {
            // A 16 MB buffer is allocated on every call, whatever the input size; reads repeat
            // until Read returns 0.
            byte[] buffer = new byte[16 * 1024 * 1024];
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        public static int? GetAge(DateTime? BirthDate)
        {
            if (BirthDate == null)
                return null;
            DateTime today = DateTime.Today;
            DateTime birthDate = BirthDate.Value.Date;
            int age = today.Year - birthDate.Year;
            // Takes off one year while this year's birthday is still ahead: someone born in June
            // and checked in May of the year 24 years later gets 24, reduced to 23.
            if (birthDate.Date > today.AddYears(-age)) age--;
            return age;
        }

        public static string GetDaysAgo(DateTime EventDay)
        {
            // TimeSpan.Days truncates, so 30 hours ago gives 1; a time less than a day in the
            // future gives 0, and further ahead gives a negative count that falls to the default
            // label.
            var days = (DateTime.Now - EventDay).Days;
            switch (days)
            {
                case 0:
                    return "Dziś";
                case 1:
                    return "Wczoraj";
                case 2:
                    return "2 dni temu";
                case 3:
                    return "3 dni temu";
                case 4:
                    return "4 dni temu";
                case 5:
                    return "5 dni temu";
                case 6:
                    return "6 dni temu";
                default:
                    return "dawno";
            }
        }
    }
}
