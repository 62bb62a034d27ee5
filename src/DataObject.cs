/*
 * Reads and writes the tables of a Jet OLE DB 4.0 database file whose path is Helper.DataSource.
 * Every public operation calls Connect, runs its statements, then calls Disconnect both on success
 * and in finally. Read methods build "select <columns> from <table> where 1 = 1 " plus a caller
 * clause into a DataTable, and write methods run one statement per collection item. OleDbConn and
 * OleDbTran are shared by all calls: while a transaction is pending, Connect and Disconnect leave
 * the connection alone, so a caller must call Connect, then BeginTransaction, then the operations,
 * then CommitTransaction or RollbackTransaction, and finally Disconnect. Errors other than
 * MessagesException are rewrapped with a per-method code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;

namespace RenraVik
{
    #region GenericObject
    public class DataObject
    {
        /// <summary>
        /// Each Connect made with no transaction pending replaces this with a new open connection.
        /// Between Connect and Disconnect it is the one live connection every command below uses.
        /// </summary>
        public OleDbConnection OleDbConn;
        /// <summary>
        /// Only BeginTransaction touches this command after construction; each operation creates
        /// its own command or adapter on OleDbConn.
        /// </summary>
        private OleDbCommand OleDbCommand;
        private OleDbDataAdapter OleDbAdapter;
        /// <summary>
        /// Non-null only between BeginTransaction and CommitTransaction or RollbackTransaction. It
        /// is passed to every command so statements join the pending transaction, and it stops
        /// Connect and Disconnect from replacing or closing the connection.
        /// </summary>
        private OleDbTransaction OleDbTran;
        public DataObject()
        {
            // Runs before any Connect, so OleDbConn is still null at this point.
            InicijalizacijaObjekataBaze();
        }
        public bool InicijalizacijaObjekataBaze()
        {
            try
            {
                OleDbCommand = new OleDbCommand();
                OleDbAdapter = new OleDbDataAdapter();
                // This assigns whatever OleDbConn holds now, which is null when called from the
                // constructor; Connect later assigns new connections only to the field.
                OleDbCommand.Connection = OleDbConn;
                OleDbAdapter.SelectCommand = OleDbCommand;
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                // A MessagesException passes through the catch above unchanged. Anything else is
                // wrapped with this method's own code (0001), the class name and the original
                // message, and the original exception is kept as the inner one.
                throw new MessagesException("Error 0001: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }
        public bool Connect()
        {
            try
            {
                // While a transaction is pending, its connection is kept for every call.
                if (OleDbTran != null) return true;

			    // The data source is the file path taken as is from Helper.DataSource.
			    String conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Helper.DataSource + "";
			
              
                // With no transaction pending, every call opens a fresh connection, so a Connect
                // not followed by Disconnect leaves that connection open when the next Connect
                // replaces the field.
                OleDbConn = new OleDbConnection(conString);
                OleDbConn.Open();
                return true;
            }
            catch (MessagesException me)
            {
                throw me;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0002: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }
        public bool Disconnect()
        {
            try
            {
                // The connection is closed only when it is open and no transaction is pending.
                // Operations inside a transaction therefore keep its connection, and the caller
                // must call Disconnect once more after commit or rollback. A second call finds the
                // state no longer Open and does nothing, which is why the repeated call in each
                // finally block is harmless.
                if (OleDbConn != null && OleDbConn.State == ConnectionState.Open && OleDbTran == null)
                {
                    OleDbConn.Close();
                }
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {

                throw new MessagesException("Error 0003: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }
        public bool BeginTransaction()
        {
            try
            {
                // This needs an open OleDbConn, so Connect must run first; with no connection the
                // resulting error surfaces as Error 0004.
                OleDbTran = OleDbConn.BeginTransaction();
                OleDbCommand.Transaction = OleDbTran;
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {

                throw new MessagesException("Error 0004: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }
        public bool CommitTransaction()
        {
            try
            {
                // With no pending transaction this does nothing and still returns true. Clearing
                // the field lets Connect and Disconnect work normally again, but the connection
                // stays open until the next Disconnect.
                if (OleDbTran != null)
                {
                    OleDbTran.Commit();
                    OleDbTran = null;
                }
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {

                throw new MessagesException("Error 0005: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }
        public bool RollbackTransaction()
        {
            try
            {
                // Same as commit: with no pending transaction it is a no-op, and after rollback
                // the connection stays open until Disconnect.
                if (OleDbTran != null)
                {
                    OleDbTran.Rollback();
                    OleDbTran = null;
                }
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {

                throw new MessagesException("Error 0006: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
        }
        /// <summary>
        /// Runs the SQL lists in Common.UpgradeScript whose version key K satisfies mdbVersion &lt;
        /// K &lt;= appVersion, in the order the script collection enumerates them. For example,
        /// with mdbVersion 3 and appVersion 5, keys 4 and 5 run and keys 3 and 6 are skipped. No
        /// transaction is started here, so statements already executed stay applied if a later one
        /// throws, unless the caller began a transaction.
        /// </summary>
        public bool UpgradeValletorDB(int mdbVersion, int appVersion)
        {
            try
            {
                this.Connect();
                foreach (KeyValuePair<int, List<String>> script in Common.UpgradeScript) {
                    if (mdbVersion < script.Key && appVersion >= script.Key) {
                        foreach (string query in script.Value) {
                            // Commands carry OleDbTran so that, inside a caller's transaction, OLE
                            // DB accepts them on the connection that holds the pending
                            // transaction.
                            OleDbCommand cmd = new OleDbCommand(query, OleDbConn, OleDbTran);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                this.Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0007: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        /// <summary>
        /// The clause is appended verbatim after "where 1 = 1 ", so it must be empty or begin with
        /// a connective such as "and ...". An empty clause counts every row of Poruke.
        /// </summary>
        public int GetMessageCount(string clause)
        {
            DataTable oDataTable = new DataTable();
            try
            {
                this.Connect();
                string str = "select count(*) from Poruke where 1 = 1 " + clause;
                OleDbDataAdapter da = new OleDbDataAdapter(str, this.OleDbConn);
                // OLE DB refuses to execute a command on a connection with a pending local
                // transaction unless the command carries that transaction, so each read sets it,
                // even when it is null.
                da.SelectCommand.Transaction = OleDbTran;
                da.Fill(oDataTable);
                oDataTable.TableName = "Poruke";
                this.Disconnect();
                // count(*) always yields exactly one row with one cell, so Rows[0][0] exists even
                // when no row matches; the value is then 0.
                return Convert.ToInt32(oDataTable.Rows[0][0]);
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0073: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        /// <summary>
        /// The column list is what Helper.GetAllProperties returns for a new ConfigTable, so the
        /// selected columns follow that type. The clause follows "where 1 = 1 " unchanged, as in
        /// GetMessageCount, and the result table is named after the database table.
        /// </summary>
        public DataTable GetConfigTableKolekcija(string clause) 
        {
            DataTable oDataTable = new DataTable();
            ConfigTable obj = new ConfigTable();
            try
            {
               this.Connect();
		       string strselectcmd = "select " + Helper.GetAllProperties(obj) + " from ConfigTable where 1 = 1 " + clause;
		       OleDbDataAdapter da =  new OleDbDataAdapter(strselectcmd, this.OleDbConn);
		       da.SelectCommand.Transaction = OleDbTran;
		       da.Fill(oDataTable);
		       oDataTable.TableName = "ConfigTable";
		       this.Disconnect();
		       return oDataTable;
            }
            catch (MessagesException mex)
            {
		        throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0008: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        /// <summary>
        /// Same pattern over Poruke, with the columns taken from a new Message instance. With no
        /// matching rows, the returned table has its columns and zero rows.
        /// </summary>
        public DataTable GetMessages(string clause) 
        {
            DataTable oDataTable = new DataTable();
            Message obj = new Message();
            try
            {
	            this.Connect();
	            string strselectcmd = "select " + Helper.GetAllProperties(obj) + " from Poruke where 1 = 1 " + clause;
	            OleDbDataAdapter da =  new OleDbDataAdapter(strselectcmd, this.OleDbConn);
	            da.SelectCommand.Transaction = OleDbTran;
	            da.Fill(oDataTable);
	            oDataTable.TableName = "Poruke";
	            this.Disconnect();
	            return oDataTable;
            }
            catch (MessagesException mex)
            {
	            throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0009: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        /// <summary>
        /// Same pattern over VerzijaBaze, with the columns taken from a new VerzijaBaze instance.
        /// </summary>
        public DataTable GetVerzijaBazeKolekcija(string clause) 
        {
            DataTable oDataTable = new DataTable();
            VerzijaBaze obj = new VerzijaBaze();
              try
              {
                  this.Connect();
                  string strselectcmd = "select " + Helper.GetAllProperties(obj) + " from VerzijaBaze where 1 = 1 " + clause;
                  OleDbDataAdapter da = new OleDbDataAdapter(strselectcmd, this.OleDbConn);
                  da.SelectCommand.Transaction = OleDbTran;
                  da.Fill(oDataTable);
                  oDataTable.TableName = "VerzijaBaze";
                  this.Disconnect();
                  return oDataTable;
              }
             catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0010: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        } 
        /// <summary>
        /// Same pattern over OAuth, with the columns taken from a new OAuth instance.
        /// </summary>
        public DataTable GetOAuthParams(string clause) 
        {
            DataTable oDataTable = new DataTable();
            OAuth obj = new OAuth();
            try 
            {
                this.Connect();
                string strselectcmd = "select " + Helper.GetAllProperties(obj) + " from OAuth where 1 = 1 " + clause;
                OleDbDataAdapter da = new OleDbDataAdapter(strselectcmd, this.OleDbConn);
                da.SelectCommand.Transaction = OleDbTran;
                da.Fill(oDataTable);
                oDataTable.TableName = "OAuth";
                this.Disconnect();
                return oDataTable;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
             catch (Exception ex)
            {
                throw new MessagesException("Error 0011: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        /// <summary>
        /// Same pattern over Korisnik, with the columns taken from a new Korisnik instance.
        /// </summary>
        public DataTable GetKorisnik(string clause) 
        {
            DataTable oDataTable = new DataTable();
            Korisnik obj = new Korisnik();
            try
            {
               this.Connect();
                string strselectcmd = "select " + Helper.GetAllProperties(obj) + " from Korisnik where 1 = 1 " + clause;
                OleDbDataAdapter da = new OleDbDataAdapter(strselectcmd, this.OleDbConn);
                da.SelectCommand.Transaction = OleDbTran;
                da.Fill(oDataTable);
                oDataTable.TableName = "Korisnik";
                this.Disconnect();
                return oDataTable;
               
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0012: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        /// <summary>
        /// Issues one insert per item. The column list and the value list come from two separate
        /// Helper calls, so they must yield matching counts and order for each row. An empty
        /// collection connects, executes nothing and returns true. If an insert fails midway, the
        /// earlier rows remain unless a caller's transaction is rolled back.
        /// </summary>
        public bool InsertConfigTableKolekcija(ConfigTables pi) 
        {
            try
            {
                Connect();
                foreach (ConfigTable item in pi) 
                {
                    // The values are spliced into the SQL text by Helper.GetInsertString rather
                    // than bound as parameters, so their quoting and formatting depend entirely on
                    // that helper.
                    string strinsertcmd = "insert into ConfigTable (" + Helper.GetAllProperties(item) + ") Values ( " + Helper.GetInsertString(item) + " ) ";
                    OleDbCommand cmd = new OleDbCommand(strinsertcmd, OleDbConn, OleDbTran);
                    cmd.ExecuteNonQuery();
                }
                Disconnect();
                return true;

            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0013: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        /// <summary>
        /// Inserts each Message into Poruke, one statement per item, with the same column and value
        /// pairing rule as InsertConfigTableKolekcija.
        /// </summary>
        public bool InsertMessages(Messages pi) 
        {
            try
            {
                Connect();
                foreach (Message item in pi) 
                {
                    string strinsertcmd = "insert into Poruke (" + Helper.GetAllProperties(item) + ") Values ( " + Helper.GetInsertString(item) + " ) ";
                    OleDbCommand cmd = new OleDbCommand(strinsertcmd, OleDbConn, OleDbTran);
	                cmd.ExecuteNonQuery();
                }
                Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0014: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        /// <summary>
        /// Inserts each VerzijaBaze item, one statement per item.
        /// </summary>
        public bool InsertVerzijaBazeKolekcija(VerzijaBazeKolekcija pi) 
        {

            try
            {
                this.Connect();
                foreach (VerzijaBaze item in pi) 
                {
                    string strinsertcmd = "insert into VerzijaBaze (" + Helper.GetAllProperties(item) + ") Values ( " + Helper.GetInsertString(item) + " ) ";
                    OleDbCommand cmd = new OleDbCommand(strinsertcmd, this.OleDbConn, OleDbTran);
                    cmd.ExecuteNonQuery();
                }
                this.Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0015: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        /// <summary>
        /// Inserts each OAuth item, one statement per item.
        /// </summary>
        public bool InsertOAuths(OAuths pi) 
        {
            try
            {
                Connect();
                foreach (OAuth item in pi) 
                {
                    string strinsertcmd = "insert into OAuth (" + Helper.GetAllProperties(item) + ") Values ( " + Helper.GetInsertString(item) + " ) ";
                    OleDbCommand cmd = new OleDbCommand(strinsertcmd, OleDbConn, OleDbTran);
                    cmd.ExecuteNonQuery();
                }
                Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0016: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        /// <summary>
        /// Inserts each Korisnik item into Korisnik, one statement per item.
        /// </summary>
        public bool InsertKorisnici(Korisnici pi) 
        {
            try
            {
                Connect();
                foreach (Korisnik item in pi) 
                {
                    string strinsertcmd = "insert into Korisnik (" + Helper.GetAllProperties(item) + ") Values ( " + Helper.GetInsertString(item) + " ) ";
                    OleDbCommand cmd = new OleDbCommand(strinsertcmd, OleDbConn, OleDbTran);
                    cmd.ExecuteNonQuery();
                }
                Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0017: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        public bool UpdateConfigTableKolekcija(ConfigTables pi) 
        {
            try
            {
                Connect();
                foreach (ConfigTable item in pi) 
                { 
                    // The statement has no Where clause, so every row of ConfigTable receives this
                    // item's LastSync, and with several items the last one's value remains. The
                    // invariant culture formats the date month first, which is the order Jet reads
                    // inside # delimiters.
                    string strupdatecmd = "Update ConfigTable Set LastSync = #" + item.LastSync.ToString(CultureInfo.InvariantCulture) + "#";
                    OleDbCommand cmd = new OleDbCommand(strupdatecmd, OleDbConn, OleDbTran);
                    cmd.ExecuteNonQuery();
                }
                Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0018: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        public bool UpdateMessages(Messages pi) 
        {
            
            try
            {
                Connect();
                foreach (Message item in pi) 
                {
                    // The Set list comes from Helper.GetUpdateString with "ID" as its first
                    // argument. The target row is chosen by Message_id concatenated without
                    // quotes, so the value appears in the SQL as a bare literal.
                    string strupdatecmd = "Update Poruke Set " + Helper.GetUpdateString("ID", item) + " Where message_id = " + item.Message_id + "";
                    OleDbCommand cmd = new OleDbCommand(strupdatecmd, OleDbConn, OleDbTran);
                    cmd.ExecuteNonQuery();
                }
                Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0019: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        public bool UpdateVerzijaBazeKolekcija(VerzijaBazeKolekcija pi) 
        {
            try
            {
                Connect();
                foreach (VerzijaBaze item in pi)
                {
                    // The statement has no Where clause, so each item sets id on every row of
                    // VerzijaBaze, and the last item's Id is what remains.
                    string strupdatecmd = "Update VerzijaBaze Set id = ?";
                    OleDbCommand cmd = new OleDbCommand(strupdatecmd, OleDbConn, OleDbTran);
                    // OLE DB binds "?" placeholders by position and ignores parameter names, so
                    // "@id" is only a label.
                    cmd.Parameters.AddWithValue("@id", Convert.ToString(item.Id));
                    cmd.ExecuteNonQuery();
                }
                Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0020: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        public bool UpdateOAuths(OAuths pi) 
        {
            try
            {
                Connect();
                foreach (OAuth item in pi)
                {
                    // The statement has no Where clause, so each item's values are written to
                    // every row of OAuth, and the last item's values remain.
                    string strupdatecmd = "Update OAuth Set " + Helper.GetUpdateString("ID", item);
                    OleDbCommand cmd = new OleDbCommand(strupdatecmd, OleDbConn, OleDbTran);
                    cmd.ExecuteNonQuery();
                }
                Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0021: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        public bool UpdateKorisnici(Korisnici pi) 
        {
            try
            {
                Connect();
                foreach (Korisnik item in pi)
                {
                    // The single parameter binds to the first "?" in the text by position, so the
                    // Set list from GetUpdateString must contain no "?" of its own, or user_id
                    // would bind to the wrong place.
                    string strupdatecmd = "Update Korisnik Set " + Helper.GetUpdateString("ID", item) + " Where user_id = ?";
                    OleDbCommand cmd = new OleDbCommand(strupdatecmd, OleDbConn, OleDbTran);
                    cmd.Parameters.AddWithValue("@user_id", item.User_id);
                    cmd.ExecuteNonQuery();
                }
                Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0022: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        public bool DeleteMessages(Messages pi) 
        {
           try
            {
                Connect();
                foreach (Message item in pi) 
                {
                    // Deletes one row per message, matched on message_id through a positional
                    // parameter. A message with no matching row deletes nothing and raises no
                    // error.
                    String strdeletecmd = "Delete From Poruke Where message_id = ?";
                    OleDbCommand oleDbCommand = new OleDbCommand(strdeletecmd, OleDbConn, OleDbTran);
                    oleDbCommand.Parameters.AddWithValue("@message_id", item.Message_id);
                    oleDbCommand.ExecuteNonQuery();
                }
                Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0023: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        /// <summary>
        /// Takes no argument and removes every row of OAuth.
        /// </summary>
        public bool DeleteOAuth()
        {
            try
            {
                this.Connect();
                string strdeletecmd = "Delete From OAuth";
                OleDbCommand oleDbCommand = new OleDbCommand(strdeletecmd, this.OleDbConn, OleDbTran);
                oleDbCommand.ExecuteNonQuery();
                this.Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0096: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
        public bool DeleteVerzijaBazeKolekcija(VerzijaBazeKolekcija pi) 
        {
            try
            {
                Connect();
                foreach (VerzijaBaze item in pi) 
                {
                    // Removes one VerzijaBaze row per item, matched on its Id. A failure partway
                    // leaves the earlier deletions in place unless the caller's transaction is
                    // rolled back.
                    String strdeletecmd = "Delete From VerzijaBaze Where id = ?";
                    OleDbCommand oleDbCommand = new OleDbCommand(strdeletecmd, OleDbConn, OleDbTran);
                    oleDbCommand.Parameters.AddWithValue("@id", item.Id);
                    oleDbCommand.ExecuteNonQuery();
                }
                Disconnect();
                return true;
            }
            catch (MessagesException mex)
            {
                throw mex;
            }
            catch (Exception ex)
            {
                throw new MessagesException("Error 0024: " + GetType().Name + ": " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }
            finally
            {
                Disconnect();
            }
        }
    }
    #endregion
}
