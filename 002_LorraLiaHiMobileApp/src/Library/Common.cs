using System;

namespace LorraLia.Hi.Library.Common
{
    public static class DateTimeTranslate
    {
        /// <summary>
        /// How long ago the stamp was, e.g. "przed chwilą", "5 min temu", "3 godz. temu"; older
        /// than a week gives the date.
        /// </summary>
        public static string GetDelayString(DateTimeOffset stamp)
        {
            var delay = DateTimeOffset.Now - stamp;
            if (delay.TotalMinutes < 1)
                return "przed chwilą";
            if (delay.TotalHours < 1)
                return $"{(int)delay.TotalMinutes} min temu";
            if (delay.TotalDays < 1)
                return $"{(int)delay.TotalHours} godz. temu";
            if (delay.TotalDays < 7)
                return (int)delay.TotalDays == 1 ? "wczoraj" : $"{(int)delay.TotalDays} dni temu";
            return stamp.LocalDateTime.ToString("dd.MM.yyyy");
        }
    }

    public static class ChatInfo
    {
        // The "GetProvisionForRecommendation" info command's parameter.
        public class GetProvisionForRecommendation
        {
            public decimal value { get; set; }
            public string Title { get; set; }
        }
    }
}
