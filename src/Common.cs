using System.Collections.Generic;
using System.Windows.Forms;

namespace RenraVik
{
    /// <summary>
    /// State shared by all forms. isLogin is also overwritten after each server call and serves as
    /// that call's success flag.
    /// </summary>
    public static class Common
     {
         public static bool isLogin = false;

         public static string client_id = "YOUR_CLIENT_ID";
         public static string client_secret = "YOUR_CLIENT_SECRET";
         /// <summary>
         /// Under OAuth this must match the redirect address registered for the client.
         /// </summary>
         public static string redirectUri = "http://localhost:4511/";
         public static string urlAuthorize = "https://arkona.valletor.com/Authorize";
         public static string urlToken = "https://arkona.valletor.com/Token";
         public static string urlLogin = "https://arkona.valletor.com/UserLogIn";
         public static string urlMessage = "https://arkona.valletor.com/REST/v1/Message";
         public static string urlUserMe = "https://arkona.valletor.com/REST/v1/User/Me";
         public static string urlUser = "https://arkona.valletor.com/REST/v1/User/Info";
         public static string urlArticle = "https://arkona.valletor.com/REST/v1/Article";
         public static string urlLookUp = "https://arkona.valletor.com/REST/v1/LookUp";

         public static string accessToken = "";


         public static Dictionary<int, List<string>> UpgradeScript = new Dictionary<int, List<string>>();
     }
}
