/*
 * Process-wide static state: the current OAuth and Korisnik objects, an online flag and a work
 * folder, plus a wininet connectivity check and a text test for error replies.
 */
using System;
using System.Runtime.InteropServices; 

namespace RenraVik
{
    public static class SessionSettings
    {  
        public static OAuth oauth = new OAuth();
        public static Korisnik korisnik = new Korisnik();
	    
		public static bool online;
		public static string workFolder;
		
		[DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState", SetLastError = true)]
		static extern bool InternetGetConnectedState(out int lpdwFlags, int dwReserved);
		
		/// <summary>
		/// Returns InternetGetConnectedState's result and discards the flags it reports.
		/// </summary>
		public static bool IsOnline()
		{
        int flags;
          return InternetGetConnectedState(out flags, 0);
		}
		
		/// <summary>
		/// This is a plain substring test: it is true only when both "response_type":0, written
		/// with no space, and an "error": key appear, and a null json throws.
		/// </summary>
		public static bool IsError(string json)
		{
			return json.Contains("\"response_type\":0") && json.Contains("\"error\":");
		}
    }
}
