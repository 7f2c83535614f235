/*
 * Downloads a URL's body as a string, blocking on the async request through Result.
 */
using System.Net.Http;

namespace Zy_Oray_Unit
{
    public class NetworkHelper
    {
        public static string get(string url)
        {
            using (HttpClient client = new HttpClient())
            {
                return client.GetStringAsync(url).Result;
            }
        }
    }
}
