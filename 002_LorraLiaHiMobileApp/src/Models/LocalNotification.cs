/*
 * Plain data for a local notification: title, body, id, icon id and a DateTime for when to notify.
 */
using System;

namespace LorraLia.Hi.MobileApp.Models
{
    public class LocalNotification
    {
        public string Title { get; set; }
        public string Body { get; set; }
        public int Id { get; set; }
        public int IconId { get; set; }
        public DateTime NotifyTime { get; set; }
    }
}
