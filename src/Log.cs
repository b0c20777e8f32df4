/*
 * One log entry: a message and its type, stamped with the local time when it is created.
 */
using System;

namespace Obsalin
{
    public class Log
    {
        public DateTime Time { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }

        public Log(string message, string type)
        {
            Time = DateTime.Now;
            Type = type;
            Message = message;
        }
    }
}
