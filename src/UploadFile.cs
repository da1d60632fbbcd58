/*
 * Builds a multipart/form-data POST by hand. UploadFiles writes each form value as a part, then
 * each file's headers and content, then the closing boundary. It returns the server's reply as
 * bytes, and writeText encodes each text piece as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace PrivoRio
{
    /// <summary>
    /// One file of a multipart/form-data upload to the exchange server.
    /// </summary>
    public class UploadFile
    {
        public string Name { get; set; }
        public string Filename { get; set; }
        public string ContentType { get; set; }
        public Stream Stream { get; set; }

        /// <summary>
        /// POSTs the values and the files as multipart/form-data (UTF-8) and returns the response body.
        /// The streams of the files are closed, whether the upload succeeds or not.
        /// </summary>
        public static byte[] UploadFiles(string address, IEnumerable<UploadFile> files, NameValueCollection values)
        {
            try
            {
                WebRequest request = WebRequest.Create(address);
                request.Method = "POST";
                // The current ticks in hex, for example 255 giving "----PrivoRioff", mark where
                // one part ends and the next begins.
                string boundary = "----PrivoRio" + DateTime.Now.Ticks.ToString("x");
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                using (Stream requestStream = request.GetRequestStream())
                {
                    foreach (string name in values.Keys)
                    {
                        // Each value part is "--" plus the boundary, a header line, a blank line,
                        // the value and a CRLF.
                        writeText(requestStream, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"\r\n\r\n" + values[name] + "\r\n");
                    }
                    foreach (UploadFile file in files)
                    {
                        writeText(requestStream, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + file.Name + "\"; filename=\"" + file.Filename + "\"\r\nContent-Type: " + file.ContentType + "\r\n\r\n");
                        // Copying starts from the stream's current position, not necessarily its
                        // beginning.
                        file.Stream.CopyTo(requestStream);
                        writeText(requestStream, "\r\n");
                    }
                    // The boundary followed by "--" ends the body. The request stream is disposed
                    // before GetResponse, so the whole body is written before the reply is read.
                    writeText(requestStream, "--" + boundary + "--\r\n");
                }
                using (WebResponse response = request.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                using (MemoryStream result = new MemoryStream())
                {
                    // The whole response body is held in memory before it is returned.
                    responseStream.CopyTo(result);
                    return result.ToArray();
                }
            }
            finally
            {
                // This also runs when writing or reading fails, and streams that are null are
                // skipped.
                foreach (UploadFile file in files)
                {
                    if (file.Stream != null)
                    {
                        file.Stream.Close();
                    }
                }
            }
        }

        private static void writeText(Stream stream, string text)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(text);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
