namespace RenraVik
{
    /// <summary>
    /// Response shape of a failed call: the server's error.
    /// </summary>
    public class ErrorObject
    {
        public Error error { get; set; }
    }
}
