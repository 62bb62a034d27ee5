namespace RenraVik
{
    /// <summary>
    /// Configuration of the message API, held by PorukeAPIConfigs; nothing in it is read.
    /// </summary>
    public class PorukeAPIConfig
    {
    }
}
