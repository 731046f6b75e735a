/*
 * Default English texts of the user interface, one settable string per text, so another language
 * can replace any of them.
 */
using Sunny.UI;

namespace Obsalin
{
    /// <summary>The texts of the user interface.</summary>
    public class CT : BaseConfig<CT>
    {
        public string ReadyToStart { get; set; } = "Ready to start";
        /// <summary>
        /// {ToolName} stays in the text as written; nothing here substitutes it, so the code that
        /// shows this text must replace it with the tool's name.
        /// </summary>
        public string SessionNotCompleted { get; set; } = "The last {ToolName} session was not completed. Continue it?";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string NoResultStop { get; set; } = "No results, stopped";
        public string Successfully { get; set; } = "Done";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
        /// <summary>
        /// Interval, GetList, NextPage, GetDetail and Seconds label the settings form's three
        /// min–max delay rows, each measured in seconds.
        /// </summary>
        public string Interval { get; set; } = "Intervals";
        public string GetList { get; set; } = "List";
        public string GetDetail { get; set; } = "Details";
        public string NextPage { get; set; } = "Next page";
        public string Seconds { get; set; } = "seconds";
        /// <summary>
        /// Tells the user to type all blocked URLs as one text, so "ads~track" names two URLs.
        /// </summary>
        public string FilterBlockedUrls { get; set; } = "Blocked URLs, separated by ~";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "phone initials";
    }
}
