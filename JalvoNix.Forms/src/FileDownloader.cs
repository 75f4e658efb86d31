/*
 * Downloads a URL over HTTP into a memory stream in 999-byte chunks while a progress box counts
 * kilobytes. Windows messages are pumped between chunks so the box keeps repainting. Any failure
 * is shown in a message box and gives a null result. The cursor is always reset to the default,
 * and a successful stream is rewound before it is returned.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;

using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Gestiona la descarga de archivos via HTTP
    /// </summary>
    public class FileDownloader
    {
        public FileDownloader()
        {
        }

        public static MemoryStream DownloadFile(string url, string boxCaption)
        {
            ProgressBox progressBox=null;
            HttpWebRequest webRequest = null;
            HttpWebResponse webResponse = null;
            System.IO.Stream remoteStream = null;
            MemoryStream OutputStream = null;

            try
            {
                OutputStream = new MemoryStream();
                byte[] buffer = new byte[999];
                webRequest = (HttpWebRequest)WebRequest.Create(url);
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                remoteStream = webRequest.GetResponse().GetResponseStream();
                WebHeaderCollection Headers = webResponse.Headers;

                int iLength;
                double ContentLength = Convert.ToInt32(webResponse.ContentLength);
                double ReceivedContentLength = 0;

                if (boxCaption.Length != 0)
                {
                    // The progress maximum is whole kilobytes: a 5000-byte response gives
                    // floor(5000 / 1024) = 4.
                    progressBox = ProgressBox.Show(0, (int)Math.Floor(ContentLength / 1024), boxCaption, SoftwareUpdates.SingleInstance.Downloading);
                }
                else
                {
                    progressBox = ProgressBox.Show(0, (int)Math.Floor(ContentLength / 1024), url, SoftwareUpdates.SingleInstance.Downloading);
                }

                
                do
                {
                    // Read returns 0 at the end of the response, which ends the loop; the last
                    // Write then adds nothing.
                    iLength = remoteStream.Read(buffer, 0, 999);
                    OutputStream.Write(buffer, 0, iLength);

                    // Once the received count reaches the content length, the value is pinned to
                    // the maximum. For 5000 bytes, five reads reach 4995 and show 4, a sixth read
                    // of 5 bytes gives 5000 and still 4, and the final empty read takes the else
                    // branch.
                    if (ReceivedContentLength < ContentLength)
                    {
                        ReceivedContentLength += iLength;
                        progressBox.Value = (int)Math.Floor(ReceivedContentLength / 1024);
                    }
                    else
                    {
                        progressBox.Value = (int)Math.Floor(ContentLength / 1024);
                    }

                    Application.DoEvents();
                } while (iLength > 0);
            }
            catch (Exception exc)
            {
                // Partial data is dropped so the caller sees a null result rather than a truncated
                // stream.
                OutputStream = null;
                MessageBox.Show(exc.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;

                if (progressBox != null)
                {
                    progressBox.Close();
                }
                if (remoteStream != null)
                {
                    remoteStream.Close();
                }
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }

            if (OutputStream != null)
            {
                // Rewinding lets the caller read from the first byte, since writing left the
                // position at the end.
                OutputStream.Seek(0, System.IO.SeekOrigin.Begin);
            }
            return OutputStream;
        }		

    }
}
