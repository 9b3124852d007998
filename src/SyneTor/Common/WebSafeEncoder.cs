/*
 * Turns text into UTF-8 Base64 with '+' and '/' swapped for '-' and '_'; the '=' padding stays.
 */
using System;
using System.Text;

namespace SyneTor.Common
{
    public class WebSafeEncoder
    {
        public static string Base64Encode(string str)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            string encoded = Convert.ToBase64String(bytes);
            return encoded.Replace('+', '-').Replace('/', '_');
        }
    }
}
