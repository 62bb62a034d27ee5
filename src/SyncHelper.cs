/*
 * Moves messages between the server's REST API and the local message store, and sends replies. A
 * sync fills instance fields in steps. GetFromServer fetches the signed-in user and the server's
 * messages, and GetFromLocal loads the local ones. FillLocalDatabase then writes the server data
 * as it is, or ResolveOneDirection compares both lists and applies the difference; the Thread
 * methods do the same for one message root id. Because the lists live in fields, both Gets must
 * run on the same instance before Fill or Resolve. Most server calls, on an error response, show
 * the server's message and clear Common.isLogin instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenraVik
{
    public class SyncHelper
    {
        /// <summary>
        /// Gateway to the local database; every local read and write in this class goes through it.
        /// </summary>
        private CollectionObject cObject = new CollectionObject();

        /// <summary>
        /// Whole-mailbox lists: porukeServer is filled by GetFromServer and porukeLocal by
        /// GetFromLocal, and ResolveOneDirection compares the two.
        /// </summary>
        private Messages porukeServer = new Messages();
        private Messages porukeLocal = new Messages();

        /// <summary>
        /// Per-thread counterparts, filled by GetThreadFromServer and GetFromLocalByMessageRootId
        /// and compared in ResolveThreadDirection.
        /// </summary>
        private Messages porukeServerThread = new Messages();
        private Messages porukeLocalThread = new Messages();

        /// <summary>
        /// The user from the last server fetch; FillLocalDatabase stores it, and it stays an empty
        /// Korisnik when the user request failed.
        /// </summary>
        private Korisnik korisnik = new Korisnik();

        private FileSystem fs = new FileSystem();

        private CallWebServis cws = new CallWebServis();
        private JSONFormat jsonFormat = new JSONFormat();

        private DateTime lastSync = new DateTime();
#region Sync methods
        public SyncHelper()
        {
            // Reads LastSync from the first config row the local store returns, so creating a
            // SyncHelper already needs the local database; ItemForm creates one before sending.
            lastSync = cObject.GetConfigTableKolekcija("")[0].LastSync;    
        }

        public bool BeginSync()
        {
            // The paths are joined by plain concatenation, so workFolder must end with a
            // separator; the replica made here is what RollbackSync copies back over the master.
            fs.CopyFile(SessionSettings.workFolder + "MasterPoruke.mdb", SessionSettings.workFolder + "ReplicaPoruke.mdb");

            return true;
        }

        public bool RollbackSync()
        {
            fs.CopyFile(SessionSettings.workFolder + "ReplicaPoruke.mdb", SessionSettings.workFolder + "MasterPoruke.mdb");
            return true;
        }

        public bool GetFromServer(bool isFirst)
        {
            try
            {
                this.korisnik = GetKorisnik();
                // ResolveOneDirection writes the signed-in user from SessionSettings.
                SessionSettings.korisnik = this.korisnik;

                // isFirst picks the listing that asks the server to include article names; the
                // other branch fetches messages without them.
                if (isFirst)
                    this.porukeServer = GetAllMessagesWithArticle();
                else
                    this.porukeServer = GetAllMessages();

                return true;
            }
            catch (MessagesException me)
            {
                throw me;
            }
            catch (Exception e)
            {
                // MessagesException passes through as it is. Any other exception is wrapped with
                // code 0037, the class name and the original as inner exception. The other methods
                // follow the same pattern with their own codes.
                throw new MessagesException("Error 0037: " + this.GetType().Name + ": " +
                    e.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, e);
            }

        }

        public bool GetThreadFromServer(int message_root_id)
        {
            try
            {
                // Unlike GetFromServer, this does not copy the fetched user into SessionSettings.
                this.korisnik = GetKorisnik();

                this.porukeServerThread = GetMessagesFromThread(message_root_id);

                return true;
            }
            catch (MessagesException me)
            {
                throw me;
            }
            catch (Exception e)
            {
                throw new MessagesException("Error 0037: " + this.GetType().Name + ": " +
                    e.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, e);
            }
        }

        public bool GetFromLocal()
        {
            try
            {
                // An empty condition loads every local message; GetFromLocalByMessageRootId passes
                // a condition that narrows the same query to one thread.
                this.porukeLocal = cObject.GetMessages("");

                return true;
            }
            catch (MessagesException me)
            {
                throw me;
            }
            catch (Exception e)
            {
                throw new MessagesException("Error 0038: " + this.GetType().Name + ": " +
                    e.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, e);
            }

        }

        public bool GetFromLocalByMessageRootId(int message_root_id)
        {
            try
            {
                this.porukeLocalThread = cObject.GetMessages(" AND message_root_id = " + message_root_id.ToString());

                return true;
            }
            catch (MessagesException me)
            {
                throw me;
            }
            catch (Exception e)
            {
                throw new MessagesException("Error 0038: " + this.GetType().Name + ": " +
                    e.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, e);
            }
        }


        public bool FillLocalDatabase()
        {
            try
            {
                // Writes the server data without comparing it to local data, so porukeServer and
                // korisnik must already have been filled by GetFromServer.
                cObject.DeleteOAuth();

                OAuths o = new OAuths();
                o.Add(SessionSettings.oauth);
                cObject.InsertOAuths(o);

                Korisnici k = new Korisnici();
                k.Add(this.korisnik);

                cObject.InsertKorisnici(k);
                cObject.InsertMessages(this.porukeServer);

                return true;
            }
            catch (MessagesException me)
            {
                throw me;
            }
            catch (Exception e)
            {
                throw new MessagesException("Error 0039: " + this.GetType().Name + ": " +
                    e.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, e);
            }
        }

        public bool ResolveOneDirection()
        {
            lastSync = cObject.GetConfigTableKolekcija("")[0].LastSync;
            try
            {
                Messages newServer = new Messages();
                Messages deleteServer = new Messages();
               
                Korisnici klist = new Korisnici();
                // SessionSettings.korisnik is set by GetFromServer, so this updates the stored
                // user to the one the server just returned.
                klist.Add(SessionSettings.korisnik);
                cObject.UpdateKorisnici(klist);

                // Compare sorts the two lists into newserver, edititem and deleteserver. The three
                // writes below apply them in that order: insert, update, archive.
                MessageSync msdown = new MessageSync(porukeLocal, porukeServer);
                msdown.Compare();

                foreach (Message m in msdown.newserver)
                {
                    // Ids 0 and -1 mean the message has no article. Any other id costs one extra
                    // request per message; e.g. article 42 named Lamp gets the title Lamp (42).
                    if ( m.Article_id != 0 && m.Article_id != -1)
                    {
                        m.Article_title = GetPredmet(m.Article_id) + " (" + m.Article_id + ")";
                    }
                    newServer.Add(m);
                }

                cObject.InsertMessages(newServer);

                cObject.UpdateMessages(msdown.edititem);

                foreach (Message m in msdown.deleteserver)
                {
                    // Messages in deleteserver are not removed from the local store; they are
                    // updated with Is_archive set to 1.
                    m.Is_archive = 1;
                    deleteServer.Add(m);
                }

                cObject.UpdateMessages(deleteServer);

                return true;
            }
            catch (MessagesException me)
            {
                throw me;
            }
            catch (Exception e)
            {
                throw new MessagesException("Error 0040: " + this.GetType().Name + ": " +
                    e.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, e);
            }
        }

        public bool ResolveThreadDirection()
        {
            try
            {
                // Only new server messages are written for a thread; this method makes no updates
                // or archive changes.
                Messages newServer = new Messages();

                MessageSync msdown = new MessageSync(porukeLocalThread, porukeServerThread);
                msdown.Compare();

                foreach (Message m in msdown.newserver)
                {
                    newServer.Add(m);
                }

                cObject.InsertMessages(newServer);

                return true;
            }
            catch (MessagesException me)
            {
                throw me;
            }
            catch (Exception e)
            {
                throw new MessagesException("Error 0040: " + this.GetType().Name + ": " +
                    e.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, e);
            }
        }
#endregion
        private Korisnik GetKorisnik()
        {
            Korisnik k = new Korisnik();

            string response = "";
            cws.HttpGet(Common.urlUserMe, true, SessionSettings.oauth.Access_token, ref response);

            // On an error response the server's message is shown, Common.isLogin is cleared and a
            // new empty Korisnik is returned instead of an exception, so callers carry on with
            // that object.
            if (SessionSettings.IsError(response))
            {
                ErrorObject eo = jsonFormat.MakeSerializedJSONData<ErrorObject>(response);
                MessageBox.Show(eo.error.message, "Renravik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Common.isLogin = false;
                return k;
            }
            else
                k = jsonFormat.MakeSerializedJSONData<Korisnik>(response);
           

            return k;
        }

        public Korisnik GetValletorKorisnik(string user)
        {
            Korisnik k = new Korisnik();

            string response = "";
            // The name is URL-encoded so that spaces or & in it stay inside the user_name value.
            cws.HttpGet(Common.urlUser + "?user_name=" + System.Web.HttpUtility.UrlEncode(user), true, SessionSettings.oauth.Access_token, ref response);
            if (SessionSettings.IsError(response))
            {
                ErrorObject eo = jsonFormat.MakeSerializedJSONData<ErrorObject>(response);
                MessageBox.Show(eo.error.message, "Renravik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Common.isLogin = false;
                return k;
            }
            else
                k = jsonFormat.MakeSerializedJSONData<Korisnik>(response);


            return k;
        }

        public string GetPredmet(int idPredmet)
        {
            string response = "";

            cws.HttpGet(Common.urlArticle + "/Details?article_id=" + idPredmet, true, SessionSettings.oauth.Access_token, ref response);

            // Cuts the name out of the raw text by position instead of parsing the JSON. The start
            // skips the 16-character key marker plus the opening quote. The length assumes exactly
            // five characters between the end of the name and the images key: the closing quote, a
            // comma and three whitespace characters. E.g. a marker at 100 and an images key at 126
            // give start 117 and length 126 - 100 - 22 = 4.
            return response.Substring(response.IndexOf("\"article_name\": ") + 17, response.IndexOf("\"images\": ") - response.IndexOf("\"article_name\": ") - 22);
        }

        private Messages GetAllMessages()
        {
            // Requests pages of 100, starting at page 1 because current_page is i + 1, and stops
            // at the first page whose message field is null. An error response also ends the loop
            // and returns the pages already collected.
            int itemsPerPage = 100;
            Messages ms = new Messages();

            int i = 0;
            while (true)
            {
                string response = "";
                cws.HttpGet(Common.urlMessage + "/List/?message_type=-1&is_read=-1&article_name=false" +
                    "&general_parameters[items_per_page]=" + itemsPerPage + 
                    "&general_parameters[current_page]=" + (i+1) + 
                    "&general_parameters[sort_id]=1", 
                    true, SessionSettings.oauth.Access_token, ref response);

                RootObject rt = new RootObject();

                if (SessionSettings.IsError(response))
                {
                    ErrorObject eo = jsonFormat.MakeSerializedJSONData<ErrorObject>(response);
                    MessageBox.Show(eo.error.message, "Renravik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Common.isLogin = false;
                    break;
                }
                else
                    rt = jsonFormat.MakeSerializedJSONData<RootObject>(response);

                if (rt.message == null)
                    break;

                foreach (MessageInfo mi in rt.message)
                {
                    ms.Add(ObjectTranslator.Translate(mi));
                }

                i++;
            }

            return ms;
        }

        private Messages GetAllMessagesWithArticle()
        {
            // Uses the same paging as GetAllMessages, but sends article_name=true and parses each
            // page into RootObjectFull with named records.
            int itemsPerPage = 100;
            Messages ms = new Messages();

            int i = 0;
            while (true)
            {
                string response = "";
                cws.HttpGet(Common.urlMessage + "/List/?message_type=-1&is_read=-1&article_name=true" +
                    "&general_parameters[items_per_page]=" + itemsPerPage +
                    "&general_parameters[current_page]=" + (i + 1) +
                    "&general_parameters[sort_id]=1",
                    true, SessionSettings.oauth.Access_token, ref response);

                RootObjectFull rt = new RootObjectFull();

                if (SessionSettings.IsError(response))
                {
                    ErrorObject eo = jsonFormat.MakeSerializedJSONData<ErrorObject>(response);
                    MessageBox.Show(eo.error.message, "Renravik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Common.isLogin = false;
                    break;
                }
                else
                    rt = jsonFormat.MakeSerializedJSONData<RootObjectFull>(response);

                if (rt.message == null)
                    break;

                foreach (MessageInfoWithName mi in rt.message)
                {
                    ms.Add(ObjectTranslator.Translate(mi));
                }

                i++;
            }

            return ms;
        }

        private Messages GetMessagesFromThread(int message_root_id)
        {
            int itemsPerPage = 100;
            Messages ms = new Messages();

            int i = 0;
            while (true)
            {
                string response = "";
                // Filters the same paged listing by message_root_id.
                cws.HttpGet(Common.urlMessage + "/List/?message_type=-1&is_read=-1&article_name=true" +
                    "&message_root_id=" + message_root_id.ToString() +
                    "&general_parameters[items_per_page]=" + itemsPerPage +
                    "&general_parameters[current_page]=" + (i + 1) +
                    "&general_parameters[sort_id]=1",
                    true, SessionSettings.oauth.Access_token, ref response);

                RootObjectFull rt = new RootObjectFull();

                if (SessionSettings.IsError(response))
                {
                    ErrorObject eo = jsonFormat.MakeSerializedJSONData<ErrorObject>(response);
                    MessageBox.Show(eo.error.message, "Renravik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Common.isLogin = false;
                    break;
                }
                else
                    rt = jsonFormat.MakeSerializedJSONData<RootObjectFull>(response);


                if (rt.message == null)
                    break;

                foreach (MessageInfoWithName mi in rt.message)
                {
                    ms.Add(ObjectTranslator.Translate(mi));
                }

                i++;
            }

            return ms;
        }

        public void SendMessage(Message message)
        {
            string response = "";
            int receiver_id = -1;

            // A positive Id_user_reply_to wins; otherwise the reply goes to the original sender,
            // e.g. Id_user_reply_to 0 and Sender_id 15 give receiver_id 15.
            if (message.Id_user_reply_to <= 0)
                receiver_id = message.Sender_id;
            else
                receiver_id = message.Id_user_reply_to;

            // message_parent_id ties the reply to the message being answered.
            // Title and content are form-encoded, so that "&" or "+" in them reaches the server.
            cws.HttpPostPut(Common.urlMessage, "receiver_id=" + receiver_id + 
                            "&title=" + System.Web.HttpUtility.UrlEncode(message.Title) + 
                            "&content=" + System.Web.HttpUtility.UrlEncode(message.Content) +
                            "&message_parent_id="+message.Message_parent_id, "POST", true, SessionSettings.oauth.Access_token, ref response); 

            if (SessionSettings.IsError(response))
            {
                ErrorObject eo = jsonFormat.MakeSerializedJSONData<ErrorObject>(response);
                MessageBox.Show(eo.error.message, "Renravik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // A rejected send throws nothing; the cleared Common.isLogin is how the caller
                // learns of it.
                Common.isLogin = false;
            }
            else
            { 
                string s = "";
                // On success the operation lookup list is fetched and the entry at
                // operation_info_id - 1 is shown, so ids are treated as 1-based: id 3 shows the
                // third entry.
                cws.HttpGet(Common.urlLookUp + "/OperationInfo", true, SessionSettings.oauth.Access_token, ref s);

                OperationObject operations = jsonFormat.MakeSerializedJSONData<OperationObject>(s);

                InfoDetails r = jsonFormat.MakeSerializedJSONData<InfoDetails>(response);

                MessageBox.Show(operations.operation_info[r.operation_info_id - 1].description, "Renravik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Success sets Common.isLogin to true, which ItemForm checks to set isSent.
                Common.isLogin = true;
            }
            
        }
    }
}
