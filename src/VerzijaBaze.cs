using System;
using System.Data;

namespace RenraVik
{
    /// <summary>
    /// Version of the local database, as recorded in the VerzijaBaze table.
    /// </summary>
    public class VerzijaBaze
    {
        private int id;

        public VerzijaBaze()
        { }

        /// <summary>
        /// A missing column or a DBNull id throws and is reported as Error 0051.
        /// </summary>
        public VerzijaBaze(DataRow dr)
        {
            try
            {
                id = Convert.ToInt32(dr["id"]);
            }
            catch (MessagesException e)
            {
                throw e;
            }
            catch (Exception error)
            {
                throw new MessagesException("Error 0051: " + this.GetType().Name + ": " +
                    error.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, error);
            }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}
