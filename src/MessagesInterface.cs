using System.Collections.ObjectModel;

namespace RenraVik
{
    ///<summary>MessagesInterface class inherits Collection of MessageInterface objects</summary>
    public class MessagesInterface : Collection<MessageInterface>
    {
        ///<summary>Constructor</summary>
        public MessagesInterface(): base(){ }
    }
}
