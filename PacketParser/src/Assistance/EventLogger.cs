/*
 * Describes one logged event with its type, state, title, message, description, referenced id and
 * date, and announces each one built through the public constructor to subscribers of the shared
 * Instance's OnHappened event. The notification runs on a thread-pool task, so the constructor
 * returns before handlers finish and their exceptions do not reach the code that created the
 * event.
 */
using PacketParser.Entities;
using System;
using System.Threading.Tasks;

namespace PacketParser.Assistance
{
    public class EventLogger
    {
        /// <summary>
        /// Built with the protected constructor, so creating it raises nothing; it only carries the
        /// OnHappened subscriptions.
        /// </summary>
        public static EventLogger Instance = new EventLogger();
        public event Func<object, EventLogger, Task> OnHappened;
        public Guid Guid { get; set; } = Guid.NewGuid();
        public string ReferencedId { get; set; } = Guid.NewGuid().ToString();
        public DateTime Date { get; set; } = DateTime.Now;
        protected EventLogger()
        {

        }
        public EventLogger(EventLoggerType eventLoggerType, string message, ReturnedState state = ReturnedState.Error, string title = "", string referencedId = "",
            string description = "", DateTime? date = null)
        {
            EventLoggerType = eventLoggerType;
            State = state;
            Message = message;
            Description = description;
            Title = title;
            // An empty or null referencedId keeps the random id set by the initializer.
            if (!string.IsNullOrEmpty(referencedId))
                ReferencedId = referencedId;
            if (date != null)
                Date = (DateTime)date;
            // Sender is read when the task runs, not here, so a value assigned right after
            // construction may or may not be the one passed.
            Task.Run(() => Instance.OnHappened?.Invoke(Sender, this));
        }
        public static EventLogger NewInstance(EventLoggerType eventLoggerType, string message, ReturnedState state = ReturnedState.Error, string title = "", string referencedId = "",
            string description = "", DateTime? date = null)
        {
            return new EventLogger(eventLoggerType, message, state, title, referencedId, description, date);
        }
        public EventLoggerType EventLoggerType { get; set; }
        public ReturnedState State { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string Description { get; set; }
        public object Sender { get; set; }
    }
}
