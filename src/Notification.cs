/*
 * Defines the notification record that Edition raises and FormMain displays. It carries a type, a
 * message and a local creation time. The one-argument constructor defaults the type to Message.
 */
using System;

namespace Cataloger {
    public enum NotificationType {
        Message,
        Exception
    }

    public delegate void NotificationHandler(Object sender, Notification args);

    public class Notification {
        public NotificationType Type { get; set; }
        public DateTime WhenOccurred { get; set; }
        public string Message { get; set; }

        public Notification(string message) {
            this.Type = NotificationType.Message;
            this.Message = message;
            this.WhenOccurred = DateTime.Now;
        }

        public Notification(NotificationType type, string message) {
            this.Type = type;
            this.Message = message;
            this.WhenOccurred = DateTime.Now;
        }
    }
}
