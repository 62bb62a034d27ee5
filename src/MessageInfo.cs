/*
 * Holds one message record as plain settable properties, with flags, IDs and the date all kept as
 * unparsed strings.
 */
namespace RenraVik
{
    public class MessageInfo
    {
        /// <summary>
        /// All 17 properties are strings, so Helper.GetInsertString would quote every value and
        /// GetAllProperties lists all of them.
        /// </summary>
        public string message_id { get; set; }

        public string message_type { get; set; }

        public string title { get; set; }

        public string sender { get; set; }

        public string sender_id { get; set; }

        public string receiver { get; set; }

        public string receiver_id { get; set; }

        public string id_user_reply_to { get; set; }

        public string user_name_reply_to { get; set; }

        public string is_reply_allowed { get; set; }

        public string is_sent { get; set; }

        public string content { get; set; }

        public string message_root_id { get; set; }

        public string message_parent_id { get; set; }

        public string is_read { get; set; }

        public string date_time { get; set; }

        public string article_id { get; set; }
    }
}
