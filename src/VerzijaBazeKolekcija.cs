using System.Collections.ObjectModel;

namespace RenraVik
{
    ///<summary>VerzijaBazeKolekcija class inherits Collection of VerzijaBaze objects</summary>
    public class VerzijaBazeKolekcija : Collection<VerzijaBaze>
    {
        ///<summary>Constructor</summary>
        public VerzijaBazeKolekcija(): base(){ }
    }
}
