/*
 * A log entry stamped with the local time when it is created; ToString gives text such as
 * "14:05:09 [Info] Stopped", which is what the list box shows.
 */
using System;

namespace Obsalin
{
    public class Log
    {
        public DateTime Time { get; set; } = DateTime.Now;
        public string Type { get; set; }
        public string Message { get; set; }

        public Log(string message, string type)
        {
            Message = message;
            Type = type;
        }

        public override string ToString() => string.Format("{0:HH:mm:ss} [{1}] {2}", Time, Type, Message);
    }
}
