/*
 * Converts message objects between four shapes: the MessageInfo objects that RootObject.message
 * holds, MessageInfoWithName, the Message model that MessageSync compares, and MessageInterface,
 * where Is_read is text instead of a number. Every method is static, builds a fresh object and
 * copies the fields one by one, so a field added to these types has to be added to each overload
 * by hand. Each overload wraps any failure in a MessagesException with its own error code, which
 * lets a caller tell which conversion failed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Globalization;

namespace RenraVik
{
    /// <summary>
    /// Holds no state; every method builds a new object from its argument.
    /// </summary>
    public class ObjectTranslator
    {
        

        

        /// <summary>
        /// Builds a Message from a MessageInfo with Convert calls; this overload sets no
        /// Article_title, which only the MessageInfoWithName overload copies.
        /// </summary>
        public static Message Translate(MessageInfo messageInfo)
        {
            try
            {
                Message message = new Message();

                // A Convert.ToInt32 call can throw on a value that cannot be read as a number, and
                // that failure is reported by the catch below as Error 0036.
                message.Message_id = Convert.ToInt32(messageInfo.message_id);
                message.Message_type = Convert.ToInt32(messageInfo.message_type);
                message.Title = Convert.ToString(messageInfo.title);
                message.Sender = Convert.ToString(messageInfo.sender);
                message.Sender_id = Convert.ToInt32(messageInfo.sender_id);
                message.Receiver = Convert.ToString(messageInfo.receiver);
                message.Receiver_id = Convert.ToInt32(messageInfo.receiver_id);
                message.Id_user_reply_to = Convert.ToInt32(messageInfo.id_user_reply_to);
                message.User_name_reply_to = Convert.ToString(messageInfo.user_name_reply_to);
                message.Is_reply_allowed = Convert.ToInt32(messageInfo.is_reply_allowed);
                message.Is_sent = Convert.ToInt32(messageInfo.is_sent);
                message.Content = Convert.ToString(messageInfo.content);
                message.Message_root_id = Convert.ToInt32(messageInfo.message_root_id);
                message.Message_parent_id = Convert.ToInt32(messageInfo.message_parent_id);
                message.Is_read = Convert.ToInt32(messageInfo.is_read);
                // The date text is reshaped before parsing: a value laid out as dd.MM.yyyy. HH:mm
                // becomes dd/MM/yyyy/ HH:mm after Replace, and Remove(10, 1) then drops the slash
                // at index 10, leaving dd/MM/yyyy HH:mm to match the format. Text shorter than 11
                // characters makes Remove throw. The invariant culture keeps the parse independent
                // of the machine's regional settings.
                message.Date_time = DateTime.ParseExact(messageInfo.date_time.Replace(".", "/").Remove(10, 1), "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
                message.Article_id = Convert.ToInt32(messageInfo.article_id);

                return message;
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Any failure in the field copies or the date parse lands here as code 0036; the
                // other overloads use their own codes.
                throw new MessagesException("Error 0036: ObjectTranslator : " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }

        /// <summary>
        /// Same conversion as the MessageInfo overload, including the date reshaping, plus
        /// Article_title; failures carry code 0072.
        /// </summary>
        public static Message Translate(MessageInfoWithName messageInfoWithName)
        {
            try
            {
                Message message = new Message();

                message.Message_id = Convert.ToInt32(messageInfoWithName.message_id);
                message.Message_type = Convert.ToInt32(messageInfoWithName.message_type);
                message.Title = Convert.ToString(messageInfoWithName.title);
                message.Sender = Convert.ToString(messageInfoWithName.sender);
                message.Sender_id = Convert.ToInt32(messageInfoWithName.sender_id);
                message.Receiver = Convert.ToString(messageInfoWithName.receiver);
                message.Receiver_id = Convert.ToInt32(messageInfoWithName.receiver_id);
                message.Id_user_reply_to = Convert.ToInt32(messageInfoWithName.id_user_reply_to);
                message.User_name_reply_to = Convert.ToString(messageInfoWithName.user_name_reply_to);
                message.Is_reply_allowed = Convert.ToInt32(messageInfoWithName.is_reply_allowed);
                message.Is_sent = Convert.ToInt32(messageInfoWithName.is_sent);
                message.Content = Convert.ToString(messageInfoWithName.content);
                message.Message_root_id = Convert.ToInt32(messageInfoWithName.message_root_id);
                message.Message_parent_id = Convert.ToInt32(messageInfoWithName.message_parent_id);
                message.Is_read = Convert.ToInt32(messageInfoWithName.is_read);
                message.Date_time = DateTime.ParseExact(messageInfoWithName.date_time.Replace(".", "/").Remove(10, 1), "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
                message.Article_id = Convert.ToInt32(messageInfoWithName.article_id);
                message.Article_title = Convert.ToString(messageInfoWithName.article_title);

                return message;
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0072: ObjectTranslator : " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }


        /// <summary>
        /// Makes the display form: all fields are copied as they are except Is_read, which becomes
        /// text.
        /// </summary>
        public static MessageInterface Translate(Message message)
        {
            try
            {
                MessageInterface messageInterface = new MessageInterface();

                messageInterface.Message_id = message.Message_id;
                messageInterface.Message_type = message.Message_type;
                messageInterface.Title = message.Title;
                messageInterface.Sender = message.Sender;
                messageInterface.Sender_id = message.Sender_id;
                messageInterface.Receiver = message.Receiver;
                messageInterface.Receiver_id = message.Receiver_id;
                messageInterface.Id_user_reply_to = message.Id_user_reply_to;
                messageInterface.User_name_reply_to = message.User_name_reply_to;
                messageInterface.Is_reply_allowed = message.Is_reply_allowed; 
                messageInterface.Is_sent = message.Is_sent;
                messageInterface.Content = message.Content;
                messageInterface.Message_root_id = message.Message_root_id;
                messageInterface.Message_parent_id = message.Message_parent_id;
                // Only the value 1 gives "Da"; 0, 2 or any other number gives "Ne".
                messageInterface.Is_read = message.Is_read == 1 ? "Da" : "Ne";
                messageInterface.Date_time = message.Date_time;
                messageInterface.Article_id = message.Article_id;
                messageInterface.Article_title = message.Article_title;
                messageInterface.Is_archive = message.Is_archive;
                
                return messageInterface;
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0069: ObjectTranslator : " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }

        /// <summary>
        /// Inverse of the overload above; fields are copied back unchanged except Is_read.
        /// </summary>
        public static Message Translate(MessageInterface message)
        {
            try
            {
                Message poruka = new Message();

                poruka.Message_id = message.Message_id;
                poruka.Message_type = message.Message_type;
                poruka.Title = message.Title;
                poruka.Sender = message.Sender;
                poruka.Sender_id = message.Sender_id;
                poruka.Receiver = message.Receiver;
                poruka.Receiver_id = message.Receiver_id;
                poruka.Id_user_reply_to = message.Id_user_reply_to;
                poruka.User_name_reply_to = message.User_name_reply_to;
                poruka.Is_reply_allowed = message.Is_reply_allowed;
                poruka.Is_sent = message.Is_sent;
                poruka.Content = message.Content;
                poruka.Message_root_id = message.Message_root_id;
                poruka.Message_parent_id = message.Message_parent_id;
                // Only the exact text "Da" maps to 1; "Ne", null or any other text maps to 0. So a
                // Message with Is_read 2 comes back from a round trip through both overloads with
                // Is_read 0.
                poruka.Is_read = message.Is_read == "Da" ? 1 : 0;
                poruka.Date_time = message.Date_time;
                poruka.Article_id = message.Article_id;
                poruka.Article_title = message.Article_title;
                poruka.Is_archive = message.Is_archive;

                return poruka;
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0071: ObjectTranslator : " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }


        /// <summary>
        /// Converts each Message in order, so an empty collection gives an empty result.
        /// </summary>
        public static MessagesInterface Translate(Messages messages)
        {
            try
            {
                MessagesInterface messagesInterface = new MessagesInterface();

                foreach (var message in messages)
                {
                    // message is typed as Message here, so this call binds to the
                    // Message-to-MessageInterface overload; a MessagesException from it (code
                    // 0069) passes through the catch below unchanged instead of being rewrapped as
                    // 0070.
                    messagesInterface.Add(Translate(message));
                }

                return messagesInterface;
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0070: ObjectTranslator : " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }
    }
}
