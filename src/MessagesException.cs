using System;
using System.Windows.Forms;
using System.Reflection;

namespace RenraVik
{
    ///<summary>
    ///Assembly in which exception was thrown, MessageType for displaying, Message and InnerException
    ///</summary>
    public class MessagesException : Exception
    {
        ///<summary>The assembly in which the exception occurred</summary>
        private string caption;
        ///<summary>The MessageType object</summary>
        private MessageType messageType;

        ///<summary>The constructor of our custom exception class</summary>
        ///<param name="message">exception message as a string</param>
        ///<param name="assembly">assembly as an Assembly object</param>
        ///<param name="messageType">message type as a MessageType object</param>
        ///<param name="innerException">inner exception as an Exception object</param>
        public MessagesException(string message, Assembly assembly, MessageType messageType, Exception innerException)
            : base(message, innerException)
        {
            // Caption is the full display name of the given assembly, so a null assembly throws
            // here before the exception exists.
            caption = assembly.FullName;
            this.messageType = messageType;
        }

        ///<summary>Caption as a string</summary>
        public string Caption
        {
            get { return caption; }
        }

        ///<summary>MessageType as a MessageType</summary>
        public MessageType MessageType
        {
            get { return messageType; }
        }

        /// <summary>
        /// MessageType rendered through its ToString, for places that need a string rather than the
        /// value itself.
        /// </summary>
        public string MessageTypeString
        {
            get { return messageType.ToString(); }
        }
    }
}
