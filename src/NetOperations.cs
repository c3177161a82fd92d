using System;
using System.Net;

namespace Alrelor
{
    /// <summary>
    /// Network operations of the program
    /// </summary>
    public static class NetOperations
    {
        /// <summary>
        /// Sends a request to the url and returns true if a successful
        /// response comes back within the timeout (in milliseconds)
        /// </summary>
        public static bool ConnectionCheck(string url, int timeout)
        {
            try
            {
                var request = WebRequest.Create(url);
                request.Timeout = timeout;
                // an error status comes back as a WebException
                using (request.GetResponse())
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
