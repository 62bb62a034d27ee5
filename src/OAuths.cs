using System.Collections.ObjectModel;

namespace RenraVik
{
    ///<summary>OAuths class inherits Collection of OAuth objects</summary>
    public class OAuths : Collection<OAuth>
    {
        ///<summary>Constructor</summary>
        public OAuths(): base(){ }
    }
}
