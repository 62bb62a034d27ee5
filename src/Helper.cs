/*
 * Builds SQL text fragments from an object's public properties, compares two integer ID
 * collections, and compacts a Jet database file in place. GetAllProperties gives a comma-separated
 * list of property names and GetInsertString a matching list of values, while GetUpdateString
 * gives "name = value" pairs that leave out one key column. The three collection methods split
 * local and server IDs into local-only, server-only and shared sets. Every method except
 * CompactAccessDB lets a MessagesException through unchanged and wraps any other exception in one
 * with its own numbered error code.
 */
using System;
using System.IO;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RenraVik
{
    public static class Helper
    {
        /// <summary>
        /// Evaluated once, when the class is first used, so SessionSettings.workFolder must already
        /// hold its final value by then; later changes to the folder do not move this path.
        /// </summary>
        public static string DataSource = Path.Combine(SessionSettings.workFolder, "MasterPoruke.mdb");

        public static string GetAllProperties(object obj)
        {
            string line = "";
            try
            {
                foreach (PropertyInfo info in obj.GetType().GetProperties())
                {
                    line += info.Name + ",";
                }
                // Drops the trailing comma; with no public properties the string is empty, Remove
                // gets -1, and the resulting exception surfaces wrapped in a MessagesException.
                line = line.Remove(line.Length - 1);
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0041: Helper: " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            return line;
        }

        public static string GetInsertString(object obj)
        {
            string line = "";
            try
            {
                PropertyInfo[] properties = obj.GetType().GetProperties();
                for (int i = 0; i < properties.Length; i++)
                {
                    PropertyInfo info = properties[i];
                    // Strings are quoted with embedded single quotes doubled, so it's becomes
                    // 'it''s'; a null string yields the empty quoted value ''.
                    if (info.PropertyType.Name.Contains("String"))
                    {
                        line = line + "'" + ((info.GetValue(obj, null) == null) ? info.GetValue(obj, null) : info.GetValue(obj, null).ToString().Replace("'", "''")) + "',";
                    }
                    else if (info.PropertyType.Name.Contains("DateTime"))
                    {
                        // Dates are written in invariant-culture form between # signs, the Jet
                        // date literal syntax, so the month comes first whatever the machine's
                        // culture is.
                        line = line + "#" + ((info.GetValue(obj, null) == null) ? info.GetValue(obj, null) : Convert.ToString(info.GetValue(obj, null), CultureInfo.InvariantCulture).Replace("'", "''")) + "#,";
                    }
                    else
                    {
                        // The invariant culture keeps the decimal separator a dot, so a locale
                        // comma cannot split one number into two entries of the value list.
                        line = line + Convert.ToString(info.GetValue(obj, null), CultureInfo.InvariantCulture) + ",";
                    }
                }
                line = line.Remove(line.Length - 1);
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0042: Helper : " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            return line;
        }

        public static string GetUpdateString(string column, object obj)
        {
            string line = "";
            try
            {
                foreach (PropertyInfo info in obj.GetType().GetProperties())
                {
                    // Only an upper-case column argument can match: passing "ID" skips a property
                    // named Id or id, while passing "Id" skips nothing and the key is written into
                    // the pairs too.
                    if (info.Name.ToUpper() != column)
                    {
                        if (info.PropertyType.Name.Contains("String"))
                        {
                            line = line + info.Name + " = '" + ((info.GetValue(obj, null) == null) ? info.GetValue(obj, null) : info.GetValue(obj, null).ToString().Replace("'", "''")) + "',";
                        }
                        else if (info.PropertyType.Name.Contains("DateTime"))
                        {
                            line = line + info.Name + " = #" + ((info.GetValue(obj, null) == null) ? info.GetValue(obj, null) : Convert.ToString(info.GetValue(obj, null), CultureInfo.InvariantCulture).Replace("'", "''")) + "#,";
                        }
                        else
                        {
                            line = line + info.Name + " = " + Convert.ToString(info.GetValue(obj, null), CultureInfo.InvariantCulture) + ",";
                        }
                    }
                }
                line = line.Remove(line.Length - 1);
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0043: Helper : " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            return line;
        }

        /// <summary>
        /// With local {1,2,3} and server {2,3,4} this yields {1}; NewServerCollection yields {4}
        /// and EditCollection yields {2,3}. Duplicates in the walked collection are kept, and each
        /// Contains call is a linear scan.
        /// </summary>
        public static void NewLocalCollection(Collection<int> local, Collection<int> server, ref Collection<int> newlocal)
        {
            try
            {
                // Clears the caller's collection in place rather than assigning a new one, so
                // newlocal must be non-null; the same holds for newserver and sameitem below.
                newlocal.Clear();
                foreach (int item in local)
                {
                    if (!server.Contains(item)) newlocal.Add(item);
                }
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0044: Helper : " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }

        public static void NewServerCollection(Collection<int> local, Collection<int> server, ref Collection<int> newserver)
        {
            try
            {
                newserver.Clear();
                foreach (int item in server)
                {
                    if (!local.Contains(item)) newserver.Add(item);
                }
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0045: Helper : " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }

        public static void EditCollection(Collection<int> local, Collection<int> server, ref Collection<int> sameitem)
        {
            try
            {
                sameitem.Clear();
                foreach (int item in local)
                {
                    if (server.Contains(item)) sameitem.Add(item);
                }
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0046: Helper : " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }

        public static bool CompactAccessDB(string source, string destination)
        {
            JRO.JetEngine Engine = new JRO.JetEngineClass();
            // This delete runs outside the try, so a failure here throws to the caller instead of
            // returning false.
            if (File.Exists(destination)) File.Delete(destination);
            try
            {
                // Jet writes the compacted copy as a new file at destination, so the compact runs
                // only if the earlier delete actually removed any old copy.
                if (!File.Exists(destination)) Engine.CompactDatabase(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + source, @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + destination);
                else return false;
                // Steps run in this order so the original is deleted only after the compacted copy
                // exists; the copy is then renamed to the original path, and each File.Exists
                // check returns false if a step did not take effect.
                File.Delete(source);
                if (File.Exists(source)) return false;
                File.Move(destination, source);
                if (!File.Exists(source)) return false;
                return true;
            }
            catch (Exception)
            {
                // Once the original is gone, the compacted copy is the only database left.
                if (File.Exists(destination) && File.Exists(source)) File.Delete(destination);
                return false;
            }
        }
    }
}
