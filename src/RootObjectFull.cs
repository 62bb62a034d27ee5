using System.Collections.Generic;

namespace RenraVik
{
    /// <summary>
    /// Response shape: an info block plus the list of message records with their item names.
    /// </summary>
    public class RootObjectFull
    {
        public Info info { get; set; }

        public List<MessageInfoWithName> message { get; set; }
    }
}
