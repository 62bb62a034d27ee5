/*
 * Wraps one DataObject and hands every call on to it. Insert, update, delete, count and upgrade
 * calls pass straight through and return its bool or int unchanged. Each Get method passes a
 * clause string to the DataObject, receives a DataTable, and builds a typed collection with one
 * item per row, in row order. A MessagesException from inside a Get is rethrown as is. Any other
 * exception is wrapped in a new MessagesException with a numbered error text and Error severity.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace RenraVik
{
	public class CollectionObject
	{
		/// <summary>
		/// The only state in the class. Each CollectionObject creates its own DataObject, and every
		/// method below goes through it.
		/// </summary>
		DataObject dObject = new DataObject();

		public CollectionObject()
		{
		}

		/// <summary>
		/// Both version numbers are passed on unchanged. Unlike the Get methods, no try/catch wraps
		/// this call, so any exception reaches the caller in its original type.
		/// </summary>
		public bool UpgradeValletorDB(int mdbVersion, int appVersion)
		{
			return this.dObject.UpgradeValletorDB(mdbVersion, appVersion);
		}

		public int GetMessageCount(string clause)
		{
			return this.dObject.GetMessageCount(clause);
		}

		/// <summary>
		/// Each row becomes a ConfigTable built from that DataRow. A table with no rows yields an
		/// empty ConfigTables, not null.
		/// </summary>
		public ConfigTables GetConfigTableKolekcija(string clause)
		{
			try
			{
				DataTable dataTable = this.dObject.GetConfigTableKolekcija(clause);
				ConfigTables configTableKolekcija = new ConfigTables();
				foreach (DataRow mRow in dataTable.Rows)
				{
					configTableKolekcija.Add(new ConfigTable(mRow));
				}
				return configTableKolekcija;
			}
			catch (MessagesException mSGEx) 
			{
				throw mSGEx;
			}
			catch (Exception Ex) 
			{
				// The text is built from the code, the runtime type name and the inner message.
				// For example, a failure with message "x" gives "Error 0025: CollectionObject: x".
				// The original exception is kept as the inner exception.
				throw new MessagesException("Error 0025: " + this.GetType().Name + ": " + Ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, Ex);
			}
		}

		public Messages GetMessages(string clause)
		{
			try
			{
				DataTable dataTable = this.dObject.GetMessages(clause);
                Messages tableKolekcija = new Messages();
				foreach (DataRow mRow in dataTable.Rows)
				{
					// Every row is turned into a Message with false as its second argument.
					tableKolekcija.Add(new Message(mRow, false));
				}
				return tableKolekcija;
			}
			catch (MessagesException mSGEx) 
			{
				throw mSGEx;
			}
			catch (Exception Ex) 
			{
				// Each Get method has its own code, from 0025 up to 0029, so the text shows which
				// lookup failed.
				throw new MessagesException("Error 0026: " + this.GetType().Name + ": " + Ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, Ex);
			}
		}

		public VerzijaBazeKolekcija GetVerzijaBazeKolekcija(string clause)
		{
			try
			{
				DataTable dataTable = this.dObject.GetVerzijaBazeKolekcija(clause);
				VerzijaBazeKolekcija verzijaBazeKolekcija = new VerzijaBazeKolekcija();
				foreach (DataRow mRow in dataTable.Rows)
				{
					verzijaBazeKolekcija.Add(new VerzijaBaze(mRow));
				}
				return verzijaBazeKolekcija;
			}
			catch (MessagesException mSGEx) 
			{
				throw mSGEx;
			}
			catch (Exception Ex) 
			{
				throw new MessagesException("Error 0027: " + this.GetType().Name + ": " + Ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, Ex);
			}
		}

		public OAuths GetOAuthParams(string clause)
		{
			try
			{
				DataTable dataTable = this.dObject.GetOAuthParams(clause);
				OAuths OAuthKolekcija = new OAuths();
				foreach (DataRow mRow in dataTable.Rows)
				{
					OAuthKolekcija.Add(new OAuth(mRow));
				}
				return OAuthKolekcija;
			}
			catch (MessagesException mSGEx) 
			{
				throw mSGEx;
			}
			catch (Exception Ex) 
			{
				throw new MessagesException("Error 0028: " + this.GetType().Name + ": " + Ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, Ex);
			}
		}

		public Korisnici GetKorisnik(string clause)
		{
			try
			{
				DataTable dataTable = this.dObject.GetKorisnik(clause);
				Korisnici KorisnikKol = new Korisnici();
				foreach (DataRow mRow in dataTable.Rows)
				{
					KorisnikKol.Add(new Korisnik(mRow));
				}
				return KorisnikKol;
			}
			catch (MessagesException mSGEx) 
			{
				throw mSGEx;
			}
			catch (Exception Ex) 
			{
				throw new MessagesException("Error 0029: " + this.GetType().Name + ": " + Ex.Message, System.Reflection.Assembly.GetExecutingAssembly(), MessageType.Error, Ex);
			}
		}

		/// <summary>
		/// This and the methods below take whole collections and return the DataObject's bool.
		/// Their exceptions are not wrapped.
		/// </summary>
		public bool InsertConfigTableKolekcija(ConfigTables p)
		{
			return this.dObject.InsertConfigTableKolekcija(p);
		}

		public bool InsertMessages(Messages p)
		{
			return this.dObject.InsertMessages(p);
		}

		public bool InsertVerzijaBazeKolekcija(VerzijaBazeKolekcija p)
		{
			return this.dObject.InsertVerzijaBazeKolekcija(p);
		}

		public bool InsertOAuths(OAuths pi)
		{
			return this.dObject.InsertOAuths(pi);
		}

		public bool InsertKorisnici(Korisnici pi)
		{
			return this.dObject.InsertKorisnici(pi);
		}

		public bool UpdateConfigTableKolekcija(ConfigTables p)
		{
			return this.dObject.UpdateConfigTableKolekcija(p);
		}

		public bool UpdateMessages(Messages p)
		{
			return this.dObject.UpdateMessages(p);
		}

		public bool UpdateVerzijaBazeKolekcija(VerzijaBazeKolekcija p)
		{
			return this.dObject.UpdateVerzijaBazeKolekcija(p);
		}

		public bool UpdateOAuths(OAuths pi)
		{
			return this.dObject.UpdateOAuths(pi);
		}

		public bool UpdateKorisnici(Korisnici pi)
		{
			return this.dObject.UpdateKorisnici(pi);
		}

		public bool DeleteMessages(Messages p)
		{
			return this.dObject.DeleteMessages(p);
		}

		/// <summary>
		/// Takes no argument, so which OAuth rows are removed is decided entirely inside
		/// DataObject.
		/// </summary>
		public bool DeleteOAuth()
		{
			return this.dObject.DeleteOAuth();
		}

		public bool DeleteVerzijaBazeKolekcija(VerzijaBazeKolekcija p)
		{
			return this.dObject.DeleteVerzijaBazeKolekcija(p);
		}
	}
}
