/*
 * Plain holder with the same set of message fields as Message but no row constructor, so every
 * value arrives through the setters and is stored without decoding or conversion. One field
 * differs in type: is_read is a string here and an int in Message, so copying between the two
 * needs a conversion for that property. Fields that are never set keep the language defaults: 0
 * for ints, null for strings and DateTime.MinValue for the timestamp.
 */
using System;

namespace RenraVik
{
    public class MessageInterface
    {

        #region Fields

        private int message_id;
        private int message_type;
        private string title;
        private string sender;
        private int sender_id;
        private string receiver;
        private int receiver_id;
        private int id_user_reply_to;
        private string user_name_reply_to;
        private int is_reply_allowed;
        private int is_sent;
        /// <summary>
        /// Content is stored as given. No HTML decoding happens here, unlike in Message's row
        /// constructor.
        /// </summary>
        private string content;
        private int message_root_id;
        private int message_parent_id;
        /// <summary>
        /// Is_read is text here, unlike the int in Message, and no format is enforced on it.
        /// </summary>
        private string is_read;
        private DateTime date_time;
        private int article_id;
        private string article_title;
        /// <summary>
        /// There is no server or client split for the article title and archive flag here. They
        /// hold whatever a caller assigns.
        /// </summary>
        private int is_archive;
        #endregion

        #region Constructor

        /// <summary>
        /// This is the only constructor, and it leaves every field at its default until the setters
        /// are called.
        /// </summary>
        public MessageInterface()
        { }


        #endregion

        public int Message_id
        {
            get { return message_id; }
            set { message_id = value; }
        }
        public int Message_type
        {
            get { return message_type; }
            set { message_type = value; }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public string Sender
        {
            get { return sender; }
            set { sender = value; }
        }
        public int Sender_id
        {
            get { return sender_id; }
            set { sender_id = value; }
        }
        public string Receiver
        {
            get { return receiver; }
            set { receiver = value; }
        }
        public int Receiver_id
        {
            get { return receiver_id; }
            set { receiver_id = value; }
        }
        public int Id_user_reply_to
        {
            get { return id_user_reply_to; }
            set { id_user_reply_to = value; }
        }

        public string User_name_reply_to
        {
            get { return user_name_reply_to; }
            set { user_name_reply_to = value; }
        }
        public int Is_reply_allowed
        {
            get { return is_reply_allowed; }
            set { is_reply_allowed = value; }
        }
        public int Is_sent
        {
            get { return is_sent; }
            set { is_sent = value; }
        }
        public string Content
        {
            get { return content; }
            set { content = value; }
        }
        public int Message_root_id
        {
            get { return message_root_id; }
            set { message_root_id = value; }
        }
        public int Message_parent_id
        {
            get { return message_parent_id; }
            set { message_parent_id = value; }
        }
        public string Is_read
        {
            get { return is_read; }
            set { is_read = value; }
        }

        public DateTime Date_time
        {
            get { return date_time; }
            set { date_time = value; }
        }
        public int Article_id
        {
            get { return article_id; }
            set { article_id = value; }
        }
        public string Article_title
        {
            get { return article_title; }
            set { article_title = value; }
        }

        public int Is_archive
        {
            get { return is_archive; }
            set { is_archive = value; }
        }


    }
}
