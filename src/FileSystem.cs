using System;
using System.IO;
using System.Reflection;

namespace RenraVik
{
    /// <summary>
    /// File work for the sync snapshot of the database file.
    /// </summary>
    public class FileSystem
    {
        /// <summary>
        /// Copies source over destination; a missing source is reported as Error 0057.
        /// </summary>
        public bool CopyFile(string source, string destination)
        {
            try
            {
                File.Copy(source, destination, true);
                return true;
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0057: " + GetType().Name + ": " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }
    }
}
