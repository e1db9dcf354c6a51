/*
 * Notification contract: initialise, schedule a titled message returning an int, receive one, and
 * raise NotificationReceived.
 */
using System;

namespace LorraLia.Hi.MobileApp.Interfaces
{
    public interface INotificationManager
    {
        event EventHandler NotificationReceived;

        void Initialize();

        int ScheduleNotification(string title, string message);

        void ReceiveNotification(string title, string message);
    }
}
