using System.Collections.ObjectModel;

namespace RenraVik
{
    ///<summary>Messages class inherits Collection of Message objects</summary>
    public class Messages : Collection<Message>
    {
        ///<summary>Constructor</summary>
        public Messages(): base(){ }
    }
}
