/*
 * Holds an operation's id and description as plain strings.
 */
namespace RenraVik
{
    public class OperationInfo
    {
        public string id { get; set; }
        public string description { get; set; }
    }
}
