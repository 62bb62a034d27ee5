/*
 * Tests for sign-in, user look-up and synchronisation of the local tables against the server
 * fixture, each on its own environment. Tests change the server's data through Izmeni, run a sync
 * through MainForm, and read the outcome back through CollectionObject. Messages shown to the user
 * are captured by ZatvoriPoruke and compared as text, so an empty result means the sync ran
 * without any message.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using RenraVik;
using Xunit;

namespace Poruke.Tests
{
    public class SyncTests : IDisposable
    {
        // Made before each test method is compiled: Helper reads the work folder when first named.
        private readonly Okruzenje okruzenje = new Okruzenje().SaServerom();

        public void Dispose()
        {
            okruzenje.Dispose();
        }

        [Fact]
        public void SignInStoresTheTokenAndAWrongPasswordGetsTheServersError()
        {
            bool signedIn = true;
            // signedIn starts as true, so the next assert proves that Prijavi returned false
            // rather than never ran.
            Assert.Equal(new[] { "Pogrešno korisničko ime ili lozinka." }, Okruzenje.ZatvoriPoruke(() => signedIn = new LoginForm().Prijavi("marko", "pogresna")));
            Assert.False(signedIn);
            // A failed sign-in leaves no OAuth row in the local store.
            Assert.Empty(new CollectionObject().GetOAuthParams(""));

            Assert.True(new LoginForm().Prijavi("marko", "tajna"));
            string token = SessionSettings.oauth.Access_token;
            // The server's token table maps the issued token to user id 1.
            Assert.Equal(1, okruzenje.Server()["tokens"].Value<int>(token));

            // A later start reuses the stored token.
            SessionSettings.oauth = new OAuth();
            // With the session's OAuth cleared, this sign-in can only succeed through the token
            // kept in the local store.
            Assert.True(Program.Prijavi());
            Assert.Equal(token, SessionSettings.oauth.Access_token);
        }

        [Fact]
        public void FirstSyncFillsTheLocalTables()
        {
            // The server fixture starts with two messages, which this count checks.
            okruzenje.PrvaSinhronizacija();
            CollectionObject cObject = new CollectionObject();
            Assert.Equal("marko", cObject.GetKorisnik("").Single().User_name);
            Assert.Equal(SessionSettings.oauth.Access_token, cObject.GetOAuthParams("").Single().Access_token);
            Message first = cObject.GetMessages(" AND Message_id = 1").Single();
            Assert.Equal("Bicikl", first.Article_title);
            Assert.Equal(2, cObject.GetMessageCount(""));
        }

        [Fact]
        public void LaterSyncInsertsNewMarksReadAndArchivesRemovedMessages()
        {
            okruzenje.PrvaSinhronizacija();
            // Message 1 becomes read, the second entry is dropped, and a copy of the first becomes
            // a new thread with id 9.
            okruzenje.Izmeni(data =>
            {
                JArray messages = (JArray)data["messages"];
                JObject added = (JObject)messages[0].DeepClone();
                added["message_id"] = 9;
                added["message_root_id"] = 9;
                messages[0]["is_read"] = 1;
                messages[1].Remove();
                messages.Add(added);
            });
            CollectionObject cObject = new CollectionObject();
            // A second local user lets the test check that the sync changes only the signed-in
            // user's row.
            cObject.InsertKorisnici(new Korisnici { new Korisnik { User_id = 2, User_name = "ana" } });

            Assert.Empty(Okruzenje.ZatvoriPoruke(new MainForm().Sinhronizuj));

            // The new message is inserted with the title the sync builds for it, while message 1,
            // already stored, keeps its title and only takes the read flag.
            Assert.Equal("Bicikl (42)", cObject.GetMessages(" AND Message_id = 9").Single().Article_title);
            Message read = cObject.GetMessages(" AND Message_id = 1").Single();
            Assert.Equal(1, read.Is_read);
            Assert.Equal("Bicikl", read.Article_title);
            // Message 2 is no longer listed by the server, so the sync archives it instead of
            // deleting it.
            Assert.Equal(1, cObject.GetMessages(" AND Message_id = 2").Single().Is_archive);
            // Only the signed-in user's row is updated.
            Assert.Equal(new[] { "marko", "ana" }, cObject.GetKorisnik("").Select(k => k.User_name));
            // The sync records its time in the config table.
            Assert.True(cObject.GetConfigTableKolekcija("")[0].LastSync > DateTime.Now.AddMinutes(-5));
        }

        [Fact]
        public void AFailedSyncIsRolledBack()
        {
            okruzenje.PrvaSinhronizacija();
            // A new message whose item the server does not know fails the title look-up.
            okruzenje.Izmeni(data =>
            {
                JObject added = (JObject)data["messages"][0].DeepClone();
                added["message_id"] = 9;
                // The item id is one the server does not know.
                added["article_id"] = 77;
                ((JArray)data["messages"]).Add(added);
                // The user rename would be applied in the same sync, so it shows whether the whole
                // sync is undone.
                data["users"][0]["user_name"] = "marko2";
            });

            // Exactly one error message is shown.
            Assert.StartsWith("Error 0040", Okruzenje.ZatvoriPoruke(() => new MainForm().Sinhronizuj()).Single());
            // The old user name stays, so the rename was rolled back with the failed sync.
            Assert.Equal("marko", new CollectionObject().GetKorisnik("").Single().User_name);
        }

        [Fact]
        public void UserLookUpByUserName()
        {
            // The look-up goes to the server, so a sign-in comes first.
            Assert.True(new LoginForm().Prijavi("marko", "tajna"));
            Assert.Equal(2, new SyncHelper().GetValletorKorisnik("ana").User_id);

            Korisnik nobody = null;
            Assert.Equal(new[] { "Korisnik ne postoji." }, Okruzenje.ZatvoriPoruke(() => nobody = new SyncHelper().GetValletorKorisnik("niko")));
            // An unknown user still yields an object, with an empty name, instead of null.
            Assert.Null(nobody.User_name);
            // After the failed look-up, Common.isLogin reads false.
            Assert.False(Common.isLogin);
        }
    }
}
