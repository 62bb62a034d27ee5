/*
 * xUnit tests that drive the reply window against a local server fixture, each on a fresh
 * environment created for that test and disposed after it. Odgovor opens message 1 from the local
 * store and types the reply, a click on the send button posts it, and the tests check the shown
 * messages, the form's isSent flag and what the server holds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenraVik;
using Xunit;
using Message = RenraVik.Message;

namespace Poruke.Tests
{
    public class ReplyTests : IDisposable
    {
        // Made before each test method is compiled: Helper reads the work folder when first named.
        private readonly Okruzenje okruzenje = new Okruzenje().SaServerom();

        /// <summary>
        /// xUnit calls this after each test, so every test starts from a new environment.
        /// </summary>
        public void Dispose()
        {
            okruzenje.Dispose();
        }

        /// <summary>
        /// This needs a prior first sync, because message 1 is read from the local table and Single
        /// throws if it is absent or repeated.
        /// </summary>
        private static ItemForm Odgovor(string text)
        {
            Message message = new CollectionObject().GetMessages(" AND Message_id = 1").Single();
            ItemForm itemForm = new ItemForm { message = message, messageType = message.Message_type };
            itemForm.Init();
            itemForm.Show();
            // The text is set last, after the form is initialised and shown, and the search covers
            // nested controls.
            itemForm.Controls.Find("memoEditTekst", true)[0].Text = text;
            return itemForm;
        }

        [Fact]
        public void AReplyReachesTheServerWholeAndItsThreadSyncs()
        {
            MainForm mainForm = okruzenje.PrvaSinhronizacija();
            // The ampersand, plus and percent signs check that characters with special meaning in
            // form data reach the server unchanged.
            ItemForm itemForm = Odgovor("Tom & Jerry + 5%");

            // ZatvoriPoruke returns the texts of the messages shown while the click runs, so this
            // expects exactly one confirmation.
            Assert.Equal(new[] { "Poruka je poslata." }, Okruzenje.ZatvoriPoruke(() => ((Button)itemForm.Controls.Find("simpleButtonPosalji", true)[0]).PerformClick()));
            Assert.True(itemForm.isSent);
            // The reply just posted is the last entry in the server's message list.
            var sent = okruzenje.Server()["messages"].Last;
            Assert.Equal("Re: Bicikl?", sent.Value<string>("title"));
            Assert.Equal("Tom & Jerry + 5%", sent.Value<string>("content"));

            // Syncing thread 1 brings the reply back as a child of root 1 and parent 1, already
            // marked as sent.
            mainForm.SinhronizujNit(1);
            Message reply = new CollectionObject().GetMessages(" AND Message_root_id = 1 AND Message_parent_id = 1").Single();
            Assert.Equal("Tom & Jerry + 5%", reply.Content);
            Assert.Equal(1, reply.Is_sent);
        }

        [Fact]
        public void AnEmptyReplyGetsTheServersError()
        {
            okruzenje.PrvaSinhronizacija();
            ItemForm itemForm = Odgovor("");

            Assert.Equal(new[] { "Naslov i tekst poruke su obavezni." }, Okruzenje.ZatvoriPoruke(() => ((Button)itemForm.Controls.Find("simpleButtonPosalji", true)[0]).PerformClick()));
            Assert.False(itemForm.isSent);
            // The server still holds only its two starting messages, so the rejected reply was not
            // stored.
            Assert.Equal(2, okruzenje.Server()["messages"].Count());
        }
    }
}
