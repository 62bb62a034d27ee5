/*
 * Holds static settings and state shared across the program: the login flag, OAuth client values,
 * the server address, the endpoint addresses built from it, and an access token.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace RenraVik
{
    public static class Common
     {
         /// <summary>
         /// SyncHelper sets this to false after an error response and to true after a successful
         /// SendMessage; ItemForm reads it to set isSent.
         /// </summary>
         public static bool isLogin = false;

         public static string client_id = "YOUR_CLIENT_ID";
         public static string client_secret = "YOUR_CLIENT_SECRET";
         public static string redirectUri = "http://localhost:4511/";
         /// <summary>
         /// The server's address, from the setting ServerUrl in App.config; the addresses below are built from it.
         /// </summary>
         public static string serverUrl = ConfigurationManager.AppSettings["ServerUrl"] ?? "https://arkona.valletor.com";
         /// <summary>
         /// Static initializers run in declaration order when the class is first used, so these
         /// addresses are fixed from serverUrl at that point; assigning serverUrl later leaves them
         /// unchanged.
         /// </summary>
         public static string urlAuthorize = serverUrl + "/Authorize";
         public static string urlToken = serverUrl + "/Token";
         public static string urlLogin = serverUrl + "/UserLogIn";
         public static string urlMessage = serverUrl + "/REST/v1/Message";
         public static string urlUserMe = serverUrl + "/REST/v1/User/Me";
         public static string urlUser = serverUrl + "/REST/v1/User/Info";
         public static string urlArticle = serverUrl + "/REST/v1/Article";
         public static string urlLookUp = serverUrl + "/REST/v1/LookUp";

         public static string accessToken = "";


         public static Dictionary<int, List<string>> UpgradeScript = new Dictionary<int, List<string>>();
     }
}
