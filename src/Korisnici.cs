using System.Collections.ObjectModel;

namespace RenraVik
{
    ///<summary>Korisnici class inherits Collection of Korisnik objects</summary>
    public class Korisnici : Collection<Korisnik>
    {
        ///<summary>Constructor</summary>
        public Korisnici(): base(){ }
    }
}
