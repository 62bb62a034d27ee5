/*
 * Two plain data holders with no logic of their own. PorukeAPIConfigs wraps a single
 * PorukeAPIConfig value, and MessageInfoWithName carries one message's fields, all as strings,
 * through get/set pairs over private backing fields. With Newtonsoft.Json's default settings, the
 * snake_case property names are the JSON keys read or written for this type.
 */
using System.Web;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace RenraVik
{
    /// <summary>
    /// Holds exactly one PorukeAPIConfig behind a get/set pair and does nothing when the value is
    /// replaced or null.
    /// </summary>
    public class PorukeAPIConfigs
    {
        private PorukeAPIConfig porukeAPIConfig;
        public PorukeAPIConfig PorukeAPIConfig
        {
            get { return porukeAPIConfig; }
            set { porukeAPIConfig = value; }
        }
    }
    /// <summary>
    /// Every member is a string, including ids, flags, the timestamp and the article reference, so
    /// nothing is parsed or checked when a value is set. A missing value stays null, and callers
    /// must convert text such as is_read or date_time themselves.
    /// </summary>
    public class MessageInfoWithName
    {
        private string _message_id;
        private string _message_type;
        private string _title;
        private string _sender;
        private string _sender_id;
        private string _receiver;
        private string _receiver_id;
        private string _id_user_reply_to;
        private string _user_name_reply_to;
        /// <summary>
        /// The flags is_reply_allowed, is_sent and is_read are kept as raw text, so whatever text
        /// the source supplies is stored unchanged.
        /// </summary>
        private string _is_reply_allowed;
        private string _is_sent;
        private string _content;
        private string _message_root_id;
        private string _message_parent_id;
        private string _is_read;
        /// <summary>
        /// date_time is stored as text, and no format or culture is applied here.
        /// </summary>
        private string _date_time;
        private string _article_id;
        private string _article_title;
        public string message_id
        {
            get { return _message_id; }
            set { _message_id = value; }
        }
        public string message_type
        {
            get { return _message_type; }
            set { _message_type = value; }
        }
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        public string sender_id
        {
            get { return _sender_id; }
            set { _sender_id = value; }
        }
        public string receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }
        public string receiver_id
        {
            get { return _receiver_id; }
            set { _receiver_id = value; }
        }
        public string id_user_reply_to
        {
            get { return _id_user_reply_to; }
            set { _id_user_reply_to = value; }
        }
        public string user_name_reply_to
        {
            get { return _user_name_reply_to; }
            set { _user_name_reply_to = value; }
        }
        public string is_reply_allowed
        {
            get { return _is_reply_allowed; }
            set { _is_reply_allowed = value; }
        }
        public string is_sent
        {
            get { return _is_sent; }
            set { _is_sent = value; }
        }
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        public string message_root_id
        {
            get { return _message_root_id; }
            set { _message_root_id = value; }
        }
        public string message_parent_id
        {
            get { return _message_parent_id; }
            set { _message_parent_id = value; }
        }
        public string is_read
        {
            get { return _is_read; }
            set { _is_read = value; }
        }
        public string date_time
        {
            get { return _date_time; }
            set { _date_time = value; }
        }
        public string article_id
        {
            get { return _article_id; }
            set { _article_id = value; }
        }
        public string article_title
        {
            get { return _article_title; }
            set { _article_title = value; }
        }
    }
}
