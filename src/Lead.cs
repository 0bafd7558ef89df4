namespace Obsalin
{
    /// <summary>
    /// a lead found
    /// </summary>
    public class Lead
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Url { get; set; }
    }

    /// <summary>
    /// a listing to fetch
    /// </summary>
    public class LeadTarget
    {
        public string Id { get; set; }
        public string Url { get; set; }
    }

    public class Log { }
}
