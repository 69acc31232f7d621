/*
 * Downloads a URL to a local file and reports success as a bool instead of throwing.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Net;

namespace RW8

{
	public class thServerFileDownload
	{
		/// <summary>
		/// Copies the response body to _Destination in 2048-byte chunks until Read returns 0;
		/// FileMode.Create replaces any existing file.
		/// </summary>
		public static bool DownloadFile(string _URL, string _Destination) 
		{
			bool _Response = false;
            try
            {
                try
                {
                    WebResponse _WebResponse = WebRequest.Create(_URL).GetResponse();

                    using (Stream _WebStream = _WebResponse.GetResponseStream())
                    {
                        using (Stream _FileStream = new FileStream(_Destination, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            int _BytesSize = 0;
                            byte[] _DownByte = new byte[2048];

                            while ((_BytesSize = _WebStream.Read(_DownByte, 0, _DownByte.Length)) > 0)
                            {
                                _FileStream.Write(_DownByte, 0, _BytesSize);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any request, stream or file error ends here, is logged, and yields false; a
                    // partly written file can remain at _Destination.
                    Trace.WriteLine("Error in method: " + ex.ToString());
                    return _Response;
                }

                _Response = true;

                return _Response;
            }
            catch (Exception ex)
            {
                // The outer catch logs anything that escapes the inner block and returns false as
                // well.
                Trace.WriteLine("Error in method: " + ex.ToString());
                return _Response;
            }
		}
	}
}
