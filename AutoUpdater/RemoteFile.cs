/*
 * Checks whether a URL answers with HTTP 200 by sending a HEAD request, so only headers are
 * fetched.
 */
using System.Diagnostics;
using System.Net;

namespace AutoUpdater
{
    public static class RemoteFile
    {
        public static bool Exists(string _fileurl)
        {
            var request = WebRequest.Create(_fileurl) as HttpWebRequest;

            request.Method = "HEAD";

            // A success code other than OK falls through to the final return false; every response
            // that is obtained gets closed.
            try
            {
                var response = (HttpWebResponse)request.GetResponse();

                if (response.StatusCode.ToString() == "OK")
                {
                    response.Close();

                    return true;
                }

                response.Close();
            }
            catch (WebException we)
            {
                var errorResponse = we.Response as HttpWebResponse;

                // A WebException with no response, such as a failed connection or a timeout,
                // counts as missing. An HTTP error status is written to Debug output before
                // returning false.
                if (errorResponse == null)
                {
                    return false;
                }

                var statuscode = errorResponse.StatusCode;
                errorResponse.Close();

                if (statuscode.ToString() != "OK")
                {
                    Debug.WriteLine(statuscode);

                    return false;
                }
            }

            return false;
        }
    }
}
