/*
 * Keeps scheduled notifications in an in-memory list and delivers them from a per-frame hook
 * instead of a system service. The constructor attaches DeliverDue to Application.onBeforeRender.
 * ScheduleAfterSeconds stores a due time in game seconds, CancelAllNotification empties the list,
 * and each rendered frame delivers every entry whose time has come.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RRPlugin {

    public class RRLocalNotification {

        public static event Action<Hashtable> OnLocalNotificationReceivedEvent;

        private class Notification {
            public float DueTime;
            public string Message;
            public string Action;
            public Hashtable UserInfo;
        }

        private readonly List<Notification> pending = new List<Notification>();

        public RRLocalNotification() {
            // The handler goes onto a static event, so this instance is called every frame for as
            // long as the event holds it.
            Application.onBeforeRender += DeliverDue;
        }

        public void ScheduleAfterSeconds(int aSeconds, string aMessage, string aAction, Hashtable aUserInfo) {
            // At Time.time 2.0 with aSeconds 5 the entry is due at 7.0, and it goes out on the
            // first frame at or after that time.
            pending.Add(new Notification { DueTime = Time.time + aSeconds, Message = aMessage, Action = aAction, UserInfo = aUserInfo });
        }

        public void CancelAllNotification() {
            pending.Clear();
        }

        /// <summary>
        /// Logs each due notification (this desktop has no notification centre), raises
        /// OnLocalNotificationReceivedEvent and sends its action to every active MonoBehaviour.
        /// </summary>
        private void DeliverDue() {
            List<Notification> due = pending.FindAll(aNotification => aNotification.DueTime <= Time.time);
            // Due entries leave the pending list before any is delivered, so each one is delivered
            // once.
            pending.RemoveAll(due.Contains);
            foreach (Notification notification in due) {
                RRDebugLog.Log(notification.Message);
                OnLocalNotificationReceivedEvent?.Invoke(notification.UserInfo);
                if (!string.IsNullOrEmpty(notification.Action)) {
                    foreach (MonoBehaviour behaviour in MonoBehaviour.FindObjectsOfType<MonoBehaviour>()) {
                        behaviour.SendMessage(notification.Action, SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
        }
    }
}
