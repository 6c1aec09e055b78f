namespace Utilities.ImportExport
{
    /// <summary>
    /// One custom panel's name and id as read from a venue file.
    /// </summary>
    public class NameIdReplace
    {
        public string OldName { get; set; }
        public string OldId { get; set; }
    }
}
