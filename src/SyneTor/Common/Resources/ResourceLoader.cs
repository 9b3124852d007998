/*
 * Reads a resource stream addressed by URI and returns its full text.
 */
using System.IO;
using System.Windows;
using System.Windows.Resources;

namespace SyneTor.Common.Resources
{
    public class ResourceLoader
    {
        public static string LoadResource(System.Uri source)
        {
            string data = string.Empty;
            // A null URI returns an empty string instead of throwing.
            if (source != null)
            {
                // When no resource matches, GetResourceStream returns null and reading sri.Stream
                // throws.
                StreamResourceInfo sri = Application.GetResourceStream(source);
                using (StreamReader sr = new StreamReader(sri.Stream))
                    data = sr.ReadToEnd();
            }
            return data;
        }
    }
}
