namespace BelraRel
{
    /// <summary>
    /// One line of a status list; the lists show Notification.
    /// </summary>
    public class StatusItem
    {
        public string Notification { get; set; }
    }
}
