/*
 * Reconciles a local and a server message list by Message_id. Compare collects both lists' ids
 * into the localID and serverID fields, lets Helper split them into three id sets, and maps those
 * sets back to messages: deleteserver from the local list, newserver from the server list, and
 * edititem from comparing the pairs named by the third set. The constructor only stores the two
 * lists, so deleteserver and newserver stay null until Compare runs.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.ObjectModel;

namespace RenraVik
{
    public class MessageSync
    {
        private Messages localitem;
        private Messages serveritem;
        public Messages deleteserver;
        public Messages newserver;
        /// <summary>
        /// Unlike the two fields above, edititem is created once and never cleared, so a second
        /// Compare call can add the same server messages to it again.
        /// </summary>
        public Messages edititem = new Messages();

        /// <summary>
        /// Id lists shared by FillListID and Compare, refilled on every Compare.
        /// </summary>
        Collection<int> localID = new Collection<int>();
        Collection<int> serverID = new Collection<int>();

        public MessageSync(Messages local, Messages server)
        {
            localitem = local;
            serveritem = server;
        }

        public void Compare()
        {
            try
            {
                Collection<int> deletelocalID = new Collection<int>();
                Collection<int> newserverID = new Collection<int>();
                Collection<int> commonlocalID = new Collection<int>();

                FillListID();

                // Each Helper call reads the same two id lists and leaves its result in the ref
                // collection it is given.
                Helper.NewLocalCollection(localID, serverID, ref deletelocalID);
                Helper.NewServerCollection(localID, serverID, ref newserverID);
                Helper.EditCollection(localID, serverID, ref commonlocalID);

                // Keeps each source list's order and takes every message whose id is in the set,
                // duplicates included.
                deleteserver = ListToCollection(localitem, deletelocalID);
                newserver =  ListToCollection(serveritem, newserverID);
                // Messages read on the server since the last sync go to edititem.
                CompareCommonPoruke(commonlocalID);
            }
            catch (MessagesException ex)
            {
                // A MessagesException from a deeper call passes up unchanged and keeps its own
                // code; anything else is wrapped as 0030. The other methods in this class follow
                // the same pattern with their own codes.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0030: " + GetType().Name + ": " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }

        private void FillListID()
        {
            try
            {
                // Cleared first so that a repeated Compare does not mix in ids from lists seen
                // earlier.
                localID.Clear();
                foreach (Message message in localitem) { localID.Add(message.Message_id); }

                serverID.Clear();
                foreach (Message message in serveritem) { serverID.Add(message.Message_id); }
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0031: " + GetType().Name + ": " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }

        private Messages ListToCollection(Messages wholelist, Collection<int> list)
        {
            try
            {
                Messages collection = new Messages();

                foreach (Message message in wholelist)
                {
                    if (list.Contains(message.Message_id)) { collection.Add(message); }
                }

                return collection;
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0032: " + GetType().Name + ": " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }

        /// <summary>
        /// An id absent from the list gives an empty collection.
        /// </summary>
        private Messages ListToCollection(Messages wholelist, int messageId)
        {
            try
            {
                Messages collection = new Messages();

                foreach (Message message in wholelist)
                {
                    if (messageId == message.Message_id) { collection.Add(message); }
                }

                return collection;
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0033: " + GetType().Name + ": " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }

        private void CompareCommonPoruke(Collection<int> samelocalID)
        {
            try
            {
                foreach (int messageId in samelocalID)
                {
                    // Only the first match on each side is compared; if either list lacks the id,
                    // indexing [0] throws and is reported as Error 0034.
                    ComparePoruke(ListToCollection(localitem, messageId)[0], ListToCollection(serveritem, messageId)[0]);
                }
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0034: " + GetType().Name + ": " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }

        // compares records by Is_read and if the server row is read but the local one is not puts the server row in Edit rowset for syncing
        private void ComparePoruke(Message first, Message second)
        {
            try
            {
                // Is_read is compared as a number: local 0 and server 1 adds the server message,
                // while local 1 and server 0, or equal values, add nothing.
                if (first.Is_read < second.Is_read)
                {
                    // The server row has no item title (later syncs don't ask for it), so the
                    // local one is kept.
                    second.Article_title = first.Article_title;
                    // The added object is the same instance as the one in the server list, so the
                    // title copied above shows there too.
                    edititem.Add(second);
                }
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0035: " + GetType().Name + ": " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }
    }
}
