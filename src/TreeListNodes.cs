using System.Collections.ObjectModel;

namespace RenraVik
{
    ///<summary>TreeListNodes class inherits Collection of TreeListNode objects</summary>
    public class TreeListNodes : Collection<TreeListNode>
    {
        ///<summary>Constructor</summary>
        public TreeListNodes(): base(){ }
    }
}
