namespace RenraVik
{
    /// <summary>
    /// The info block of a list response; nothing in it is read.
    /// </summary>
    public class Info
    {
    }
}
