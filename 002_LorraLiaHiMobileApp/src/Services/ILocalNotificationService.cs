/*
 * Contract to schedule a local notification at a DateTime under an int id, and cancel it.
 */
using System;

namespace LorraLia.Hi.MobileApp.Services
{
    public interface ILocalNotificationService
    {
        void LocalNotification(string title, string body, int id, DateTime notifyTime);

        void Cancel(int id);
    }
}
