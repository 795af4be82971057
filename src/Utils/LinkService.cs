/*
 * Opens a URI through the Windows launcher and reports whether the request was made.
 */
using System;
using System.Runtime.InteropServices;
using Windows.System;

namespace CountdownAnniversary.Utils
{
    public class LinkService
    {
        public bool Link(string url)
        {
            try
            {
                // Returns true once the launch is started, without waiting for its outcome. Other
                // platforms return false, and so does a malformed URI, which the Uri constructor
                // rejects.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    Launcher.LaunchUriAsync(new Uri(url));
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
