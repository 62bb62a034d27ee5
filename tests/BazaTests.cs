/*
 * Exercises the program's local database, its record mapping and its sync comparison, each test
 * against a fresh environment. xUnit builds a new BazaTests, and with it a new Okruzenje, for
 * every test method and calls Dispose afterwards, so each test starts from the database
 * Program.Pripremi has just created, under the culture Okruzenje sets and Dispose restores. Most
 * database tests go through CollectionObject, and each call reads back what an earlier call
 * stored. One test drives DataObject directly to show that a rollback undoes a write. The rest
 * check pure conversions: key-value rows to records, server date text to DateTime, and the lists
 * MessageSync.Compare builds from a local set and a server set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using RenraVik;
using Xunit;

namespace Poruke.Tests
{
    public class BazaTests : IDisposable
    {
        // Made before each test method is compiled: Helper reads the work folder when first named.
        private readonly Okruzenje okruzenje = new Okruzenje();

        public void Dispose()
        {
            okruzenje.Dispose();
        }

        /// <summary>
        /// Builds a message that is the root of its own thread, sent by ana (id 2) at a fixed time;
        /// only the id, the title and the read flag vary, so tests can tell rows apart and filter
        /// on Is_read.
        /// </summary>
        private static Message Poruka(int id, string title, int isRead)
        {
            return new Message { Message_id = id, Message_type = 1, Title = title, Content = "Tekst", Sender = "ana", Sender_id = 2,
                Message_root_id = id, Is_read = isRead, Date_time = new DateTime(2026, 12, 10, 9, 15, 0) };
        }

        [Fact]
        public void StartCreatesTheDatabaseAndTheMainWindowListsStoredMessages()
        {
            CollectionObject cObject = new CollectionObject();
            // The argument is a condition appended to the query, as the AND clauses in later tests
            // show; here it is empty. A fresh database must hold a version row carrying the
            // program's version and exactly one config row.
            Assert.Equal(Program.VerzijaAplikacije, cObject.GetVerzijaBazeKolekcija("")[0].Id);
            Assert.Single(cObject.GetConfigTableKolekcija(""));

            Messages messages = new Messages();
            // The title holds an apostrophe, a # and an encoded ampersand; the row read back must
            // keep the first two and show the entity decoded to a plain &.
            messages.Add(Poruka(7, "Tom's #1 &amp; Jerry", 0));
            cObject.InsertMessages(messages);

            // A second start keeps the database it finds.
            Program.Pripremi();
            MainForm mainForm = new MainForm();
            mainForm.Ucitaj();
            // Find searches child controls recursively by name, and Single fails the test unless
            // exactly one display row was loaded into the grid's DataSource.
            System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)mainForm.Controls.Find("dataGridViewPoruke", true)[0];
            MessageInterface row = ((MessagesInterface)grid.DataSource).Single();
            Assert.Equal("Tom's #1 & Jerry", row.Title);
            Assert.Equal(new DateTime(2026, 12, 10, 9, 15, 0), row.Date_time);
            // The display row shows an Is_read of 0 as the text Ne.
            Assert.Equal("Ne", row.Is_read);
        }

        [Fact]
        public void StoredMessagesAreCountedArchivedAndDeleted()
        {
            CollectionObject cObject = new CollectionObject();
            Messages messages = new Messages();
            messages.Add(Poruka(1, "Prva", 0));
            messages.Add(Poruka(2, "Druga", 1));
            cObject.InsertMessages(messages);
            // Of the two stored messages, only message 1 has Is_read 0, so the count is 1.
            Assert.Equal(1, cObject.GetMessageCount(" AND Is_read = 0"));

            messages[0].Is_archive = 1;
            // Only the first message is passed to the update, so message 1 alone matches the
            // archive condition.
            cObject.UpdateMessages(new Messages { messages[0] });
            Assert.Equal(1, cObject.GetMessages(" AND Is_archive = 1").Single().Message_id);

            cObject.DeleteMessages(new Messages { messages[1] });
            // Deleting message 2 leaves one of the two.
            Assert.Equal(1, cObject.GetMessageCount(""));

            // Compacting writes a copy into a new file in the work folder; the message read
            // afterwards must still be Prva.
            Assert.True(Helper.CompactAccessDB(Helper.DataSource, SessionSettings.workFolder + "Kompakt.mdb"));
            Assert.Equal("Prva", cObject.GetMessages("").Single().Title);
        }

        [Fact]
        public void WritesInATransactionAreRolledBack()
        {
            // The insert and the first count share one connection and one transaction, so the
            // count sees the uncommitted row; after RollbackTransaction and Disconnect, a new
            // CollectionObject must count none.
            DataObject dObject = new DataObject();
            dObject.Connect();
            dObject.BeginTransaction();
            Messages messages = new Messages();
            messages.Add(Poruka(1, "Prva", 0));
            dObject.InsertMessages(messages);
            Assert.Equal(1, dObject.GetMessageCount(""));
            dObject.RollbackTransaction();
            dObject.Disconnect();
            Assert.Equal(0, new CollectionObject().GetMessageCount(""));
        }

        [Fact]
        public void OnlineCheckAnswersWhetherANetworkInterfaceIsUp()
        {
            // The expected value is true when any interface other than loopback has the status Up.
            bool up = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up);
            Assert.Equal(up, SessionSettings.IsOnline());
        }

        [Fact]
        public void KeyValueRowsBecomeRecords()
        {
            Dictionary<string, string> row = new Dictionary<string, string>
            {
                ["message_id"] = "5", ["message_type"] = "1", ["title"] = "A &amp; B", ["sender"] = "ana", ["sender_id"] = "2",
                ["receiver"] = "marko", ["receiver_id"] = "1", ["id_user_reply_to"] = "0", ["user_name_reply_to"] = "",
                ["is_reply_allowed"] = "1", ["is_sent"] = "0", ["content"] = "x", ["message_root_id"] = "5",
                ["message_parent_id"] = "0", ["is_read"] = "1", ["date_time"] = "2026-12-10 09:15", ["article_id"] = "42"
            };
            // GetR takes rows keyed by id, each mapping field names to text, plus a Message
            // instance; the encoded title must come back decoded and the article_id text must
            // become the int 42.
            List<Message> messages = new JSONFormat().GetR(new Dictionary<string, Dictionary<string, string>> { ["5"] = row }, new Message());
            Assert.Equal("A & B", messages.Single().Title);
            Assert.Equal(42, messages.Single().Article_id);

            Dictionary<string, string> user = new Dictionary<string, string> { ["user_id"] = "3", ["user_name"] = "ana", ["name"] = "Ana", ["sur_name"] = "Anic", ["email"] = "ana@example.com" };
            // GetRSingle maps one row given directly instead of a keyed set, and only User_name is
            // checked.
            Assert.Equal("ana", new JSONFormat().GetRSingle(user, new Korisnik()).Single().User_name);
        }

        [Fact]
        public void ServerDatesAreParsedAndABadDateIsError0036()
        {
            MessageInfo info = new MessageInfo { message_id = "1", date_time = "25.03.2014. 14:30" };
            // Server dates are written day.month.year with a dot after the year, then the time; an
            // ISO-style date must throw a MessagesException whose message starts with Error 0036.
            Assert.Equal(new DateTime(2014, 3, 25, 14, 30, 0), ObjectTranslator.Translate(info).Date_time);

            info.date_time = "2014-03-25 14:30";
            MessagesException e = Assert.Throws<MessagesException>(() => ObjectTranslator.Translate(info));
            Assert.StartsWith("Error 0036", e.Message);
        }

        [Fact]
        public void SyncListsNewDeletedAndReadMessages()
        {
            Messages local = new Messages { Poruka(1, "a", 0), Poruka(2, "b", 0), Poruka(3, "c", 1) };
            Messages server = new Messages { Poruka(2, "b", 1), Poruka(3, "c", 1), Poruka(4, "d", 0) };
            // Local holds 1, 2 and 3 and the server holds 2, 3 and 4. Message 4 exists only on the
            // server, so it is new. Message 1 exists only locally, so it goes to deleteserver.
            // Message 3 is read on both sides. Message 2 is unread locally but read on the server,
            // so the server's copy of 2 is the single edit.
            MessageSync sync = new MessageSync(local, server);
            sync.Compare();
            Assert.Equal(new[] { 4 }, sync.newserver.Select(m => m.Message_id));
            Assert.Equal(new[] { 1 }, sync.deleteserver.Select(m => m.Message_id));
            Assert.Same(server[0], sync.edititem.Single());
        }
    }
}
