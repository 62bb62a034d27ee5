using System;
using System.Windows.Forms;

namespace RenraVik
{
    /// <summary>
    /// Lists the stored messages, syncs them with the server and answers the selected one.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Ucitaj();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (SessionSettings.online)
                Sinhronizuj();
        }

        private void simpleButtonSinhronizuj_Click(object sender, EventArgs e)
        {
            Sinhronizuj();
        }

        /// <summary>
        /// Fills the list with the stored messages.
        /// </summary>
        public void Ucitaj()
        {
            try
            {
                this.dataGridViewPoruke.DataSource = ObjectTranslator.Translate(new CollectionObject().GetMessages(""));
            }
            catch (MessagesException me)
            {
                MessagesError.ShowMessage(me.Message, me.Caption, me.MessageTypeString);
            }
        }

        /// <summary>
        /// A first sync (no Korisnik row yet) fills the local database from the server; a later one
        /// resolves the server's changes against it. A failure rolls the local database back; a
        /// refused token also opens the sign-in dialog again.
        /// </summary>
        public void Sinhronizuj()
        {
            SyncHelper sHelper = null;
            try
            {
                CollectionObject cObject = new CollectionObject();
                SyncHelper snapshot = new SyncHelper();
                snapshot.BeginSync();
                sHelper = snapshot;
                Common.isLogin = true;
                if (cObject.GetKorisnik("").Count == 0)
                {
                    sHelper.GetFromServer(true);
                    if (Common.isLogin)
                        sHelper.FillLocalDatabase();
                }
                else
                {
                    sHelper.GetFromServer(false);
                    if (Common.isLogin)
                    {
                        sHelper.GetFromLocal();
                        sHelper.ResolveOneDirection();
                    }
                }

                if (!Common.isLogin)
                {
                    sHelper.RollbackSync();
                    using (LoginForm login = new LoginForm())
                    {
                        if (login.ShowDialog(this) == DialogResult.OK)
                            Sinhronizuj();
                    }
                    return;
                }

                ConfigTables config = new ConfigTables();
                config.Add(new ConfigTable { LastSync = DateTime.Now });
                cObject.UpdateConfigTableKolekcija(config);
                Ucitaj();
            }
            catch (Exception e)
            {
                MessagesException me = e as MessagesException ?? new MessagesException("Error 0059: " + this.GetType().Name + ": " +
                    e.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, e);
                if (sHelper != null)
                    sHelper.RollbackSync();
                MessagesError.ShowMessage(me.Message, me.Caption, me.MessageTypeString);
            }
        }

        /// <summary>
        /// Brings the new messages of a thread from the server into the local database.
        /// </summary>
        public void SinhronizujNit(int message_root_id)
        {
            SyncHelper sHelper = new SyncHelper();
            sHelper.GetThreadFromServer(message_root_id);
            sHelper.GetFromLocalByMessageRootId(message_root_id);
            sHelper.ResolveThreadDirection();
            Ucitaj();
        }

        private void simpleButtonOdgovori_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewPoruke.CurrentRow == null)
                    return;
                Message message = ObjectTranslator.Translate((MessageInterface)this.dataGridViewPoruke.CurrentRow.DataBoundItem);

                ItemForm itemForm = new ItemForm();
                itemForm.message = message;
                itemForm.messageType = message.Message_type;
                itemForm.Init();
                itemForm.ShowDialog(this);

                if (itemForm.isSent)
                    SinhronizujNit(message.Message_root_id);
            }
            catch (MessagesException me)
            {
                MessagesError.ShowMessage("Error 0060: " + this.GetType().Name + ": " +
                    me.Message, System.Reflection.Assembly.GetExecutingAssembly().FullName, "Error");
            }
            catch (Exception es)
            {
                MessagesError.ShowMessage("Error 0060: " + this.GetType().Name + ": " +
                    es.Message, System.Reflection.Assembly.GetExecutingAssembly().FullName, "Error");
            }
        }
    }
}
