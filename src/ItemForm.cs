/*
 * Dialog for writing a reply to one message. Init prefills the title from message. The send button
 * copies the edited title and text into that same Message, links it to the message it answers and
 * posts it through SyncHelper. isSent then tells the caller whether the server accepted the reply.
 */
using System;
using System.Windows.Forms;

namespace RenraVik
{
    public partial class ItemForm : Form
    {
        public int messageType  = 0;
        public int mod = 0;
        public Message message = new Message();
        public bool isSent = false;
        public ItemForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run after message is assigned, since it reads message.Title; e.g. a title "Offer"
        /// becomes "Re: Offer".
        /// </summary>
        public void Init()
        {
            try
            {
                this.textEditNaslov.Text = "Re: " + message.Title;       
            }
            catch (MessagesException me)
            {
                MessagesError.ShowMessage("Error 0055: " + this.GetType().Name + ": " +
                    me.Message, System.Reflection.Assembly.GetExecutingAssembly().FullName, "Error");
                
            }
            catch (Exception e)
            {
                MessagesError.ShowMessage("Error 0055: " + this.GetType().Name + ": " +
                e.Message, System.Reflection.Assembly.GetExecutingAssembly().FullName, "Error");
                
            }
        }

        private void simpleButtonPosalji_Click(object sender, EventArgs e)
        {
            try
            {
                SyncHelper sHelper = new SyncHelper();
                message.Title = this.textEditNaslov.Text;
                message.Content = this.memoEditTekst.Text;
                // Done before SendMessage, which posts Message_parent_id, so the answered
                // message's id becomes the parent of the reply.
                message.Message_parent_id = message.Message_id;

                sHelper.SendMessage(message);

                if(Common.isLogin)
                    isSent = true;

                // The form also closes when the server returned an error, because SendMessage
                // reports that in its own box and returns normally; only exceptions keep the form
                // open.
                this.Close();
            }
            catch (MessagesException me)
            {
                MessagesError.ShowMessage("Error 0056: " + this.GetType().Name + ": " +
                    me.Message, System.Reflection.Assembly.GetExecutingAssembly().FullName, "Error");

            }
            catch (Exception es)
            {
                MessagesError.ShowMessage("Error 0056: " + this.GetType().Name + ": " +
                es.Message, System.Reflection.Assembly.GetExecutingAssembly().FullName, "Error");

            }
        }

        
    }
}
