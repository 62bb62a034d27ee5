using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace RenraVik
{
    public static class Program
    {
        /// <summary>
        /// Version of the local database that this program works with; Common.UpgradeScript leads
        /// up to it.
        /// </summary>
        public const int VerzijaAplikacije = 1;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Pripremi();
                // Offline the program opens on the stored messages.
                if (SessionSettings.online && !Prijavi())
                    return;
            }
            catch (Exception e)
            {
                MessagesError.ShowMessage("Error 0058: Program: " + e.Message, System.Reflection.Assembly.GetExecutingAssembly().FullName, "Error");
                return;
            }
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Sets the work folder, creates or upgrades the local database and checks whether the
        /// machine is online. The work folder ends with a separator, since file names are added to
        /// it directly.
        /// </summary>
        public static void Pripremi()
        {
            SessionSettings.workFolder = Path.GetDirectoryName(typeof(Program).Assembly.Location) + Path.DirectorySeparatorChar;
            PripremiBazu();
            SessionSettings.online = SessionSettings.IsOnline();
        }

        /// <summary>
        /// Helper.DataSource is built from the work folder when Helper is first used, which may be
        /// as early as the compiling of a method that names it; so only this method names it, and it
        /// runs after the work folder is set.
        /// </summary>
        private static void PripremiBazu()
        {
            Common.UpgradeScript[1] = new List<string>
            {
                "CREATE TABLE ConfigTable (LastSync DATETIME)",
                "CREATE TABLE Poruke (Message_id INTEGER, Message_type INTEGER, Title TEXT(255), Sender TEXT(255), Sender_id INTEGER, " +
                    "Receiver TEXT(255), Receiver_id INTEGER, Id_user_reply_to INTEGER, User_name_reply_to TEXT(255), Is_reply_allowed INTEGER, " +
                    "Is_sent INTEGER, Content MEMO, Message_root_id INTEGER, Message_parent_id INTEGER, Is_read INTEGER, Date_time DATETIME, " +
                    "Article_id INTEGER, Article_title TEXT(255), Is_archive INTEGER)",
                "CREATE TABLE VerzijaBaze (Id INTEGER)",
                "CREATE TABLE OAuth (Access_token TEXT(255))",
                "CREATE TABLE Korisnik (User_id INTEGER, User_name TEXT(255), Name TEXT(255), Sur_name TEXT(255))"
            };

            CollectionObject cObject = new CollectionObject();
            VerzijaBazeKolekcija verzije = new VerzijaBazeKolekcija();
            verzije.Add(new VerzijaBaze { Id = VerzijaAplikacije });
            if (!File.Exists(Helper.DataSource))
            {
                cObject.UpgradeValletorDB(0, VerzijaAplikacije);
                cObject.InsertVerzijaBazeKolekcija(verzije);
                // SyncHelper reads the first ConfigTable row, so a new database gets one.
                ConfigTables config = new ConfigTables();
                config.Add(new ConfigTable());
                cObject.InsertConfigTableKolekcija(config);
            }
            else
            {
                int verzija = cObject.GetVerzijaBazeKolekcija("")[0].Id;
                if (verzija < VerzijaAplikacije)
                {
                    cObject.UpgradeValletorDB(verzija, VerzijaAplikacije);
                    cObject.UpdateVerzijaBazeKolekcija(verzije);
                }
            }
        }

        /// <summary>
        /// The stored token becomes the session's; with none, the user signs in.
        /// </summary>
        public static bool Prijavi()
        {
            OAuths tokeni = new CollectionObject().GetOAuthParams("");
            if (tokeni.Count > 0)
            {
                SessionSettings.oauth = tokeni[0];
                Common.isLogin = true;
                return true;
            }
            using (LoginForm login = new LoginForm())
            {
                return login.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
