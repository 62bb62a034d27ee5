/*
 * Shows a modal box with a single OK button, picking the icon from the messageType string.
 */
using System.Windows.Forms;

namespace RenraVik
{
    public static class MessagesError
    {
        /// <summary>
        /// caption becomes the box title; the callers shown pass the assembly's full name there.
        /// </summary>
        public static void ShowMessage(string message, string caption, string messageType)
        {
            switch (messageType)
            {
                case "Error":
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "Warning":
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case "Information":
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                // Unknown values, and a null string, get the error icon, the same as "Error".
                default:
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }
    }
}
