/*
 * Carries one message between users: sender, receiver, reply target, thread ids, int flags, a
 * timestamp and a linked article. The row constructor reads every column from a DataRow and
 * HTML-decodes the title, content and article title. When isServer is true, is_archive and
 * article_title are not read from the row and get fixed defaults instead. Any failure while
 * reading becomes a MessagesException tagged "Error 0052", while a MessagesException raised inside
 * passes through unchanged.
 */
using System;
using System.Data ;

using System.Windows.Forms;
using System.Web;

namespace RenraVik
{
    public class Message
    {
        private   int message_id;
        private   int message_type;
        private   string title;
        private   string sender;
        private   int sender_id;
        private   string receiver;
        private   int receiver_id;
        private   int id_user_reply_to;
        private string user_name_reply_to;
        /// <summary>
        /// Flag-like fields such as is_reply_allowed, is_sent, is_read and is_archive are kept as
        /// ints exactly as the row holds them, so any integer passes through, not just 0 or 1.
        /// </summary>
        private   int is_reply_allowed;
        private   int is_sent;
        private   string content;
        /// <summary>
        /// Thread links are copied from the row as plain ints, and nothing here checks them against
        /// other messages.
        /// </summary>
        private   int message_root_id;
        private   int message_parent_id;
        private   int is_read;
        private DateTime date_time;
        private int article_id;
        private   string article_title;
        private   int is_archive;
   

        public Message()
        { }

        /// <summary>
        /// isServer selects the expected row layout. A server row need not have is_archive or
        /// article_title columns because they are never read. Any other row must have both, or the
        /// column lookup throws and is wrapped as Error 0052.
        /// </summary>
        public Message(DataRow dr, Boolean isServer)
        {
            try
            {
                // Columns are read one at a time, so a missing column or a DBNull in any integer
                // or date column stops construction at that point, and the caller gets only the
                // exception.
                message_id = Convert.ToInt32(dr["message_id"]);
                message_type = Convert.ToInt32(dr["message_type"]);
                // Text is decoded once here and must not be decoded again later: "Tom &amp; Jerry"
                // becomes "Tom & Jerry", and a second pass would turn a literal "&lt;" into "<".
                title = System.Web.HttpUtility.HtmlDecode(Convert.ToString(dr["title"]));
                sender = Convert.ToString(dr["sender"]);
                sender_id = Convert.ToInt32(dr["sender_id"]);
                receiver = Convert.ToString(dr["receiver"]);
                receiver_id = Convert.ToInt32(dr["receiver_id"]);
                id_user_reply_to = Convert.ToInt32(dr["id_user_reply_to"]);
                user_name_reply_to = Convert.ToString(dr["user_name_reply_to"]);
                is_reply_allowed = Convert.ToInt32(dr["is_reply_allowed"]);
                is_sent = Convert.ToInt32(dr["is_sent"]);
                content = System.Web.HttpUtility.HtmlDecode(Convert.ToString(dr["content"]));
                message_root_id = Convert.ToInt32(dr["message_root_id"]);
                message_parent_id = Convert.ToInt32(dr["message_parent_id"]);
                is_read = Convert.ToInt32(dr["is_read"]);
                // Convert.ToDateTime passes a DateTime value through and parses a string value
                // with the current culture.
                date_time =Convert.ToDateTime( dr["date_time"]);
                article_id = Convert.ToInt32(dr["article_id"]);
                if (isServer)
                {
                    // Server-built messages expose 0 and an empty string here rather than the
                    // default 0 and null.
                    is_archive = 0;
                    article_title = "";
                }
                else
                {
                    // The article title is decoded once, like the title and content.
                    is_archive = Convert.ToInt32(dr["is_archive"]);
                    article_title = System.Web.HttpUtility.HtmlDecode(Convert.ToString(dr["article_title"]));
                }
                
            }
            catch (MessagesException e)
            {
                throw e;
            }
            catch (Exception  error)
            {
                // Other failures keep the original as the inner exception. For a plain Message the
                // text reads "Error 0052: Message: " followed by the original message.
                throw new MessagesException("Error 0052: " + this.GetType().Name + ": " +
                    error.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, error);
            }

        }

        public         int Message_id
        {
            get { return message_id; }
            set { message_id = value; }
        }
        public         int Message_type
        {
            get { return message_type; }
            set { message_type = value; }
        }
        public         string Title
        {
            get { return title; }
            set { title = value; }
        }
        public         string Sender
        {
            get { return sender; }
            set { sender = value; }
        }
        public         int Sender_id
        {
            get { return sender_id; }
            set { sender_id = value; }
        }
        public         string Receiver
        {
            get { return receiver; }
            set { receiver = value; }
        }
        public         int Receiver_id
        {
            get { return receiver_id; }
            set { receiver_id = value; }
        }
        public         int Id_user_reply_to
        {
            get { return id_user_reply_to; }
            set { id_user_reply_to = value; }
        }

        public         string User_name_reply_to
        {
            get { return user_name_reply_to; }
            set { user_name_reply_to = value; }
        }
        public         int Is_reply_allowed
        {
            get { return is_reply_allowed; }
            set { is_reply_allowed = value; }
        }
        public         int Is_sent
        {
            get { return is_sent; }
            set { is_sent = value; }
        }
        /// <summary>
        /// After the row constructor this holds decoded text, while a value given to the setter is
        /// stored as it is, without decoding.
        /// </summary>
        public         string Content
        {
            get { return content; }
            set { content = value; }
        }
        public         int Message_root_id
        {
            get { return message_root_id; }
            set { message_root_id = value; }
        }
        public         int Message_parent_id
        {
            get { return message_parent_id; }
            set { message_parent_id = value; }
        }
        public         int Is_read
        {
            get { return is_read; }
            set { is_read = value; }
        }

        public DateTime Date_time
        {
            get { return date_time; }
            set { date_time = value; }
        }
        public         int Article_id
        {
            get { return article_id; }
            set { article_id = value; }
        }
        public         string Article_title
        {
            get { return article_title; }
            set { article_title = value; }
        }

        public         int Is_archive
        {
            get { return is_archive; }
            set { is_archive = value; }
        }
    }
}
