using System;

namespace Obsalin
{
    /// <summary>A row of the log.</summary>
    public class Log
    {
        public DateTime Time { get; set; } = DateTime.Now;
        public string Message { get; set; }
        public string Category { get; set; }
    }
}
