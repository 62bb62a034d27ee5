using System;
using System.Data;

namespace RenraVik
{
    /// <summary>
    /// Access token of the signed-in user, as issued by the server's token address and kept in the
    /// OAuth table.
    /// </summary>
    public class OAuth
    {
        private string access_token;

        public OAuth()
        { }

        /// <summary>
        /// A missing access_token column throws and is reported as Error 0050.
        /// </summary>
        public OAuth(DataRow dr)
        {
            try
            {
                access_token = Convert.ToString(dr["access_token"]);
            }
            catch (MessagesException e)
            {
                throw e;
            }
            catch (Exception error)
            {
                throw new MessagesException("Error 0050: " + this.GetType().Name + ": " +
                    error.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, error);
            }
        }

        public string Access_token
        {
            get { return access_token; }
            set { access_token = value; }
        }
    }
}
