// Stand-in for UnityEngine.WWW (Unity engine): only URL escaping is used.
using System.Net;

namespace UnityEngine
{
    public class WWW
    {
        /// <summary>Escapes a string for a URL query, a space as '+'.</summary>
        public static string EscapeURL( string s )
        {
            return WebUtility.UrlEncode( s );
        }
    }
}
