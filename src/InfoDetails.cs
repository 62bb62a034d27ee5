namespace RenraVik
{
    /// <summary>
    /// Response shape of a sent message: the id of the operation's description.
    /// </summary>
    public class InfoDetails
    {
        public int operation_info_id { get; set; }
    }
}
