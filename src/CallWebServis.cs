using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Data.Odbc;
using System.Reflection;
using System.Data;

namespace RenraVik
{
    /// <summary>
    /// Sends HTTP requests. Any failure, including a non-success status that HttpWebRequest raises
    /// as WebException, comes back as a MessagesException, so a method that returns has always
    /// returned true.
    /// </summary>
    public class CallWebServis
    {
        public CallWebServis()
        {
        }

        public bool HttpGet(String URI, bool IsAuth, string Authorization,  ref String str)
        {
            bool HttpGetSucceeded = false;
            

            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(URI);

                
                // Replies compressed with gzip or deflate are decoded before the reader sees them.
                req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                req.Headers.Add("Accept-Encoding", "gzip,deflate");
                // The token follows "Bearer "; when IsAuth is false the header is left out and
                // Authorization is ignored.
                if (IsAuth) req.Headers.Add("Authorization", "Bearer " + Authorization);


                using (WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                {
                    // Only GET trims the body; the POST/PUT methods return it exactly as read.
                    str = sr.ReadToEnd().Trim();
                    sr.Close();
                    resp.Close();
                }

                HttpGetSucceeded = true;

            }
            catch (MessagesException ex)
            {                
                throw ex;
            }
            catch (System.Exception ex)
            {
                // An error status arrives as a WebException that holds the open response.
                (ex as WebException)?.Response?.Close();
                throw new MessagesException("Error 0047: " + GetType().Name + ": " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }

            return HttpGetSucceeded;
        }


        //metoda za POST/PUT zahteve
        public bool HttpPostPut (String URI, String Parameters, String Method, bool IsAuth, string Authorization, ref String str)
        {

            // Method is sent as given; GET or HEAD make GetRequestStream throw, which arrives as
            // Error 0048.

            try
            {
                //kreiramo request sa zadate adrese
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(URI);

                //definisemo da zahtev bude sa x-www-form-urlencoded parametrima      
                req.ContentType = "application/x-www-form-urlencoded";

                //odredimo metodu zahteva: POST/PUT
                req.Method = Method;

                req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                req.Headers.Add("Accept-Encoding", "gzip,deflate");
                if (IsAuth) req.Headers.Add("Authorization", "Bearer " + Authorization);

                //konvertuje parametre u byte
                System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                // Parameters must already be form-encoded, because it is sent as is. ContentLength
                // is set from the byte count rather than the character count, since a non-ASCII
                // character such as "ć" takes 2 UTF-8 bytes. Null Parameters throws.
                byte[] data = encoding.GetBytes(Parameters);

                //definise duzinu requesta
                req.ContentLength = data.Length;

                //sa kreiranog requesta citamo stream
                using (Stream stream = req.GetRequestStream())
                {
                    //upisujemo u stream
                    stream.Write(data, 0, data.Length);
                    // The body has to be written and the stream closed before GetResponse, which sends
                    // the request and waits for the reply.
                    stream.Close();
                }

                //obrada odgovora
                //sa kreiranog requesta citamo response
                using (WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                {
                    //ucitavanje celog streama                
                    str = sr.ReadToEnd();

                    //zatvaranje response-a
                    resp.Close();
                }
            }
            catch (MessagesException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                // An error status arrives as a WebException that holds the open response.
                (ex as WebException)?.Response?.Close();
                throw new MessagesException("Error 0048: " + GetType().Name + ": " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }

            return true;
        }

        

        //metoda za POST/PUT zahteve
        public bool HttpPostPut(String URI, String Parameters, String Method, string clientId, string clientSecret, bool IsAuth, ref String str)
        {

            try
            {
                //kreiramo request sa zadate adrese
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(URI);

                //definisemo da zahtev bude sa x-www-form-urlencoded parametrima      
                req.ContentType = "application/x-www-form-urlencoded";

                //odredimo metodu zahteva: POST/PUT
                req.Method = Method;

                req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                req.Headers.Add("Accept-Encoding", "gzip,deflate");
                // Basic credentials are clientId and clientSecret joined by ":", taken as UTF-8
                // and Base64-encoded; for example, "ab" and "cd" give "Basic YWI6Y2Q=". A ":"
                // inside clientId moves the split the receiver sees.
                if (IsAuth)  req.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(clientId + ":" + clientSecret)));

                //konvertuje parametre u byte
                System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                byte[] data = encoding.GetBytes(Parameters);

                //definise duzinu requesta
                req.ContentLength = data.Length;

                //sa kreiranog requesta citamo stream
                using (Stream stream = req.GetRequestStream())
                {
                    //upisujemo u stream
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                //obrada odgovora
                //sa kreiranog requesta citamo response
                using (WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                {
                    //ucitavanje celog streama                
                    str = sr.ReadToEnd();

                    //zatvaranje response-a
                    resp.Close();
                }
            }
            catch (MessagesException ex)
            {                
                throw ex;
            }
            catch (System.Exception ex)
            {
                // An error status arrives as a WebException that holds the open response.
                (ex as WebException)?.Response?.Close();
                throw new MessagesException("Error 0049: " + GetType().Name + ": " + ex.Message, Assembly.GetExecutingAssembly(), MessageType.Error, ex);
            }

            return true;
        }
    }
}
