/*
 * Pairs an Info object with the MessageInfo list ObjectTranslator converts.
 */
using System.Collections.Generic;

namespace RenraVik
{
    public class RootObject
    {
        public Info info { get; set; }

        public List<MessageInfo> message { get; set; }
    }
}
