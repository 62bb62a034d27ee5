using System;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

namespace RenraVik
{
    ///<summary>Class that represents ConfigTable table in local database</summary>
    public class ConfigTable
    {
        private DateTime lastSync;

        ///<summary>Constructor</summary>
        public ConfigTable(){ }

        ///<summary>Constructor that takes DataRow as a parameter</summary>
        ///<param name="row">a DataRow object</param>
        public ConfigTable(DataRow row)
        {
            try
            {
                // Convert.ToDateTime throws InvalidCastException on DBNull and ArgumentException
                // if the row has no LastSync column; both come out below as Error 0054.
                lastSync = Convert.ToDateTime(row["LastSync"]);
            }
            catch (MessagesException ex)
            {
                // Rethrown as is, so it isn't nested inside a second MessagesException.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0054: " + GetType().Name + ": " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }

        ///<summary>LastSync as a DateTime</summary>
        public DateTime LastSync
        {
            get { return lastSync; }
            set { lastSync = value; }
        }
    }
}
