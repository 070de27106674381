namespace CALTADEX.WindowsApp.Betfair
{
    /// <summary>
    /// One saved favourite competition (or venue) of the sidebar: "eventTypeId,id,name" plus the
    /// whole saved entry.
    /// </summary>
    public class League
    {
        public League(string eventTypeId, string eventId, string name, string info)
        {
            this.EventTypeId = eventTypeId;
            this.EventId = eventId;
            this.Name = name;
            this.info = info;
        }

        public string EventTypeId { get; set; }

        public string EventId { get; set; }

        public string Name { get; set; }

        public string info;
    }
}
