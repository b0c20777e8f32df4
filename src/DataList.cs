namespace Obsalin
{
    /// <summary>The link of one listing item.</summary>
    public class DataList
    {
        public string Url { get; set; }
        public string Name { get; set; }
    }
}
