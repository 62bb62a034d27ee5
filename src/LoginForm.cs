using System;
using System.Web;
using System.Windows.Forms;

namespace RenraVik
{
    /// <summary>
    /// Sign-in: asks the server's token address for a token with the user's name and password
    /// (OAuth password grant), and keeps it as the session's and in the OAuth table.
    /// </summary>
    public partial class LoginForm : Form
    {
        private CallWebServis cws = new CallWebServis();
        private JSONFormat jsonFormat = new JSONFormat();

        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On an error answer this shows the server's message, sets Common.isLogin to false and
        /// returns false.
        /// </summary>
        public bool Prijavi(string korisnickoIme, string lozinka)
        {
            string response = "";
            cws.HttpPostPut(Common.urlToken, "grant_type=password&username=" + HttpUtility.UrlEncode(korisnickoIme) +
                "&password=" + HttpUtility.UrlEncode(lozinka), "POST", Common.client_id, Common.client_secret, true, ref response);

            if (SessionSettings.IsError(response))
            {
                ErrorObject eo = jsonFormat.MakeSerializedJSONData<ErrorObject>(response);
                MessageBox.Show(eo.error.message, "Renravik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Common.isLogin = false;
                return false;
            }

            SessionSettings.oauth = jsonFormat.MakeSerializedJSONData<OAuth>(response);
            CollectionObject cObject = new CollectionObject();
            cObject.DeleteOAuth();
            OAuths o = new OAuths();
            o.Add(SessionSettings.oauth);
            cObject.InsertOAuths(o);
            Common.isLogin = true;
            return true;
        }

        private void simpleButtonPrijava_Click(object sender, EventArgs e)
        {
            try
            {
                if (Prijavi(this.textEditKorisnik.Text, this.textEditLozinka.Text))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (MessagesException me)
            {
                MessagesError.ShowMessage("Error 0061: " + this.GetType().Name + ": " +
                    me.Message, System.Reflection.Assembly.GetExecutingAssembly().FullName, "Error");
            }
            catch (Exception es)
            {
                MessagesError.ShowMessage("Error 0061: " + this.GetType().Name + ": " +
                    es.Message, System.Reflection.Assembly.GetExecutingAssembly().FullName, "Error");
            }
        }
    }
}
