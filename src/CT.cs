/*
 * Holds the default texts shown in the plug-in's windows and log lines. Each property is a
 * settable string, and callers read the active set through BaseConfig<CT>.Current, as the scrape
 * and cache-clearing handlers do.
 */
using Sunny.UI;

namespace Obsalin
{
    /// <summary>The texts of the plug-in's windows and log lines.</summary>
    public class CT : BaseConfig<CT>
    {
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string ReadyToStart { get; set; } = "Ready to start";
        /// <summary>
        /// {ToolName} is a named token, not a numbered string.Format slot, so it appears as written
        /// unless it is replaced by name.
        /// </summary>
        public string SessionNotCompleted { get; set; } = "The last {ToolName} session was not completed. Continue it?";
        /// <summary>
        /// StartScrape logs this and shows it in a warning dialog when the page shows its
        /// no-results element, and logs it when extraction yields no targets.
        /// </summary>
        public string NoResultStop { get; set; } = "No results: stopped";
        public string Successfully { get; set; } = "Done successfully";
        public string LinkNextPageNotFound { get; set; } = "Link to the next page not found";
        public string ReachedLimitTarget { get; set; } = "Reached the target limit";
        public string Data { get; set; } = "data";
        public string GoToPage { get; set; } = "Go to page";
        public string GetDetail { get; set; } = "Get detail";
        public string DetailDataNotFound { get; set; } = "Detail data not found";
        public string LinkToUserNotFound { get; set; } = "Link to the user not found";
        public string DuplicateData { get; set; } = "Duplicate data";
        public string Completed { get; set; } = "The run has completed";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string Seconds { get; set; } = "seconds";
        /// <summary>
        /// Browser.InitFilterUrl trims each split entry and skips empty ones, so stray spaces or a
        /// trailing ; are harmless.
        /// </summary>
        public string FilterBlockedUrls { get; set; } = "Blocked URLs (separated by ;)";
        public string ResetDefault { get; set; } = "Reset default";
        public string PhoneInitial { get; set; } = "phone initial";
        public string ListName { get; set; } = "Name of the new list";
    }
}
