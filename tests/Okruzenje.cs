using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RenraVik;
using Xunit;

// The tests share the program's static state and its database file.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Poruke.Tests
{
    /// <summary>
    /// A new local database as the program's start prepares it, and the server's stand-in on a
    /// free loopback port with a small data file of its own.
    /// </summary>
    public sealed class Okruzenje : IDisposable
    {
        public const string Podaci = @"{
  'client': { 'client_id': 'YOUR_CLIENT_ID', 'client_secret': 'YOUR_CLIENT_SECRET' },
  'users': [
    { 'user_id': 1, 'user_name': 'marko', 'password': 'tajna', 'name': 'Marko', 'sur_name': 'Markovic' },
    { 'user_id': 2, 'user_name': 'ana', 'password': 'lozinka', 'name': 'Ana', 'sur_name': 'Anic' } ],
  'items': [ { 'article_id': 42, 'article_name': 'Bicikl' } ],
  'operations': [ { 'id': '1', 'description': 'Poruka je poslata.' } ],
  'messages': [
    { 'message_id': 1, 'message_type': 1, 'title': 'Bicikl?', 'sender': 'ana', 'sender_id': 2, 'receiver': 'marko', 'receiver_id': 1, 'id_user_reply_to': 0,
      'user_name_reply_to': '', 'is_reply_allowed': 1, 'content': 'Prodat?', 'message_root_id': 1, 'message_parent_id': 0, 'is_read': 0, 'date_time': '10.12.2026. 09:15', 'article_id': 42 },
    { 'message_id': 2, 'message_type': 1, 'title': 'Pozdrav', 'sender': 'ana', 'sender_id': 2, 'receiver': 'marko', 'receiver_id': 1, 'id_user_reply_to': 0,
      'user_name_reply_to': '', 'is_reply_allowed': 1, 'content': 'Zdravo', 'message_root_id': 2, 'message_parent_id': 0, 'is_read': 0, 'date_time': '11.12.2026. 10:00', 'article_id': 0 } ],
  'tokens': {}
}";

        private MessageServer.Server server;
        public string DataFile;
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        /// <summary>Runs under the Serbian culture of the program's users.</summary>
        public Okruzenje()
        {
            CultureInfo.CurrentCulture = new CultureInfo("sr-Latn-RS");
            File.Delete(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "MasterPoruke.mdb"));
            Program.Pripremi();
            Common.isLogin = false;
            SessionSettings.oauth = new OAuth();
            SessionSettings.korisnik = new Korisnik();
        }

        /// <summary>Starts the server's stand-in and points the program's addresses at it.</summary>
        public Okruzenje SaServerom()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            DataFile = Path.GetTempFileName();
            File.WriteAllText(DataFile, JObject.Parse(Podaci).ToString());
            server = new MessageServer.Server(url + "/", DataFile);
            server.Start();
            Common.urlToken = url + "/Token";
            Common.urlMessage = url + "/REST/v1/Message";
            Common.urlUserMe = url + "/REST/v1/User/Me";
            Common.urlUser = url + "/REST/v1/User/Info";
            Common.urlArticle = url + "/REST/v1/Article";
            Common.urlLookUp = url + "/REST/v1/LookUp";
            return this;
        }

        /// <summary>Signs in as marko and runs the first sync, as the program's start does.</summary>
        public MainForm PrvaSinhronizacija()
        {
            Assert.True(new LoginForm().Prijavi("marko", "tajna"));
            MainForm mainForm = new MainForm();
            Assert.Empty(ZatvoriPoruke(mainForm.Sinhronizuj));
            return mainForm;
        }

        /// <summary>Changes the server's data file between two calls.</summary>
        public void Izmeni(Action<JObject> izmena)
        {
            JObject data = JObject.Parse(File.ReadAllText(DataFile));
            izmena(data);
            File.WriteAllText(DataFile, data.ToString());
        }

        public JObject Server()
        {
            return JObject.Parse(File.ReadAllText(DataFile));
        }

        /// <summary>
        /// Runs the action while a timer closes each message box it opens; returns their texts.
        /// </summary>
        public static List<string> ZatvoriPoruke(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        public void Dispose()
        {
            if (server != null) server.Stop();
            if (DataFile != null) File.Delete(DataFile);
            CultureInfo.CurrentCulture = culture;
        }
    }
}
