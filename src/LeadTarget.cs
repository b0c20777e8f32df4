namespace Obsalin
{
    /// <summary>An item found on the listing, waiting for its detail page to be read.</summary>
    public class LeadTarget
    {
        public string TargetId { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string ToolCode { get; set; }
        public string SearchKeyword { get; set; }

        public LeadTarget(string targetId, string name, string url, string toolCode, string searchKeyword)
        {
            TargetId = targetId;
            Name = name;
            Url = url;
            ToolCode = toolCode;
            SearchKeyword = searchKeyword;
        }
    }
}
