/*
 * Holds one user's id, login name, first name and surname, filled either through the setters or
 * from a DataRow whose user_id, user_name, name and sur_name columns the row constructor reads.
 * Any failure while reading becomes a MessagesException tagged "Error 0053".
 */
using System;
using System.Data;

namespace RenraVik
{
    public class Korisnik
    {
        private int user_id;
        private string user_name;
        private string name;
        private string sur_name;

        public Korisnik()
        { }

        public Korisnik(DataRow dr)
        {
            try
            {
                // A DBNull user_id makes Convert.ToInt32 throw and ends in the wrapping catch
                // below, while DBNull text columns become empty strings through Convert.ToString.
                user_id = Convert.ToInt32(dr["user_id"]);
                user_name = Convert.ToString(dr["user_name"]);
                name = Convert.ToString(dr["name"]);
                sur_name = Convert.ToString(dr["sur_name"]);
                
            }
            catch (MessagesException e)
            {
                // A MessagesException passes through unwrapped, so it is never nested inside
                // another one.
                throw e;
            }
            catch (Exception error)
            {
                throw new MessagesException("Error 0053: " + this.GetType().Name + ": " +
                    error.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, error);
            }

        }

        public int User_id
        {
            get { return user_id; }
            set { user_id = value; }
        }

        public string User_name
        {
            get { return user_name; }
            set { user_name = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Sur_name
        {
            get { return sur_name; }
            set { sur_name = value; }
        }



    }
}
