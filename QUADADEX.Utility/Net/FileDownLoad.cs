/*
 * Sends a file on disk to the browser as an attachment, choosing a MIME type from its extension.
 * The class derives from Page so it can use the page's Response. Files other than txt are read
 * fully into memory and written as bytes; txt files are streamed with WriteFile under a generic
 * binary type. Either branch ends the response with Response.End. Any exception's message is
 * written into the response instead of being rethrown.
 */
using System;
using System.Text;
using System.Web.Security;
using System.Web.UI;
using System.IO;

namespace QUADADEX.Utility.Net
{
    class FileDownLoad: System.Web.UI.Page
    {
        public void DownLoad(string file_extended, string file_path)
        {
            try
            {
                // The extension is looked up before the file is touched; an unlisted extension
                // maps to application/octet-stream.
                string strFileType = GetContentType(file_extended);

                FileInfo fileInfo = new FileInfo(file_path);
                // Only the bare name goes into the Content-Disposition header, URL-encoded so that
                // non-ASCII names survive in the header.
                string filename = fileInfo.Name; 
                // This comparison is case-sensitive, so TXT or Txt take the byte-array branch and
                // get the text/plain type from GetContentType.
                if (file_extended != "txt")
                {
                    FileStream stream = new FileStream(file_path, FileMode.Open, FileAccess.Read);
                    // The buffer is sized from the stream length and filled by a single Read call
                    // before the stream is closed.
                    byte[] bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, (int)stream.Length);
                    stream.Close();
                    stream = null;

                    // Discards any page output buffered so far, so only the file bytes reach the
                    // client.
                    Response.Clear();
                    Response.AddHeader("Content-Disposition", "attachment;filename=" + System.Web.HttpUtility.UrlEncode(filename));

                    Response.ContentType = strFileType;

                    // The gb2312 encoding sets the response charset; it does not change the bytes
                    // passed to BinaryWrite.
                    Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
                    Response.BinaryWrite(bytes);
                    // Response.End stops further page processing after the bytes are written.
                    Response.End();
                }
                else
                {
                    // Clears buffered content and headers too, so only the attachment headers
                    // added below are sent.
                    Response.Clear();
                    Response.ClearContent();
                    Response.ClearHeaders();

                    Response.AddHeader("Content-Disposition", "attachment;filename=" + System.Web.HttpUtility.UrlEncode(filename));
                    Response.AddHeader("Content-Transfer-Encoding", "binary");

                    Response.ContentType = "application/octet-stream";

                    Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
                    // WriteFile sends the file from disk without loading it into a byte array
                    // first; Flush pushes it to the client before End.
                    Response.WriteFile(file_path);

                    Response.Flush();
                    Response.End();
                }
            }
            catch (Exception exp)
            {
                Response.Write(exp.Message);
            }
            finally
            {

            }
        }

        private string GetContentType(string extension)
        {
            // The lookup ignores case through ToUpper. Keys are bare extensions without a dot:
            // jpeg becomes JPEG and maps to image/jpeg, while .jpg becomes .JPG and falls to the
            // default.
            extension = extension.ToUpper();
            switch (extension)
            {
                case "*": return "application/octet-stream";
                case "323": return "text/h323";
                case "ACX": return "application/internet-property-stream";
                case "AI": return "application/postscript";
                case "AIF": return "audio/x-aiff";
                case "AIFC": return "audio/x-aiff";
                case "AIFF": return "audio/x-aiff";
                case "ASF": return "video/x-ms-asf";
                case "ASR": return "video/x-ms-asf";
                case "ASX": return "video/x-ms-asf";
                case "AU": return "audio/basic";
                case "AVI": return "video/x-msvideo";
                case "AXS": return "application/olescript";
                case "BAS": return "text/plain";
                case "BCPIO": return "application/x-bcpio";
                case "BIN": return "application/octet-stream";
                case "BMP": return "image/bmp";
                case "C": return "text/plain";
                case "CAT": return "application/vnd.ms-pkiseccat";
                case "CDF": return "application/x-cdf";
                case "CER": return "application/x-x509-ca-cert";
                case "CLASS": return "application/octet-stream";
                case "CLP": return "application/x-msclip";
                case "CMX": return "image/x-cmx";
                case "COD": return "image/cis-cod";
                case "CPIO": return "application/x-cpio";
                case "CRD": return "application/x-mscardfile";
                case "CRL": return "application/pkix-crl";
                case "CRT": return "application/x-x509-ca-cert";
                case "CSH": return "application/x-csh";
                case "CSS": return "text/css";
                case "DCR": return "application/x-director";
                case "DER": return "application/x-x509-ca-cert";
                case "DIR": return "application/x-director";
                case "DLL": return "application/x-msdownload";
                case "DMS": return "application/octet-stream";
                case "DOC": return "application/msword";
                case "DOT": return "application/msword";
                case "DVI": return "application/x-dvi";
                case "DXR": return "application/x-director";
                case "EPS": return "application/postscript";
                case "ETX": return "text/x-setext";
                case "EVY": return "application/envoy";
                case "EXE": return "application/octet-stream";
                case "FIF": return "application/fractals";
                case "FLR": return "x-world/x-vrml";
                case "GIF": return "image/gif";
                case "GTAR": return "application/x-gtar";
                case "GZ": return "application/x-gzip";
                case "H": return "text/plain";
                case "HDF": return "application/x-hdf";
                case "HLP": return "application/winhlp";
                case "HQX": return "application/mac-binhex40";
                case "HTA": return "application/hta";
                case "HTC": return "text/x-component";
                case "HTM": return "text/html";
                case "HTML": return "text/html";
                case "HTT": return "text/webviewhtml";
                case "ICO": return "image/x-icon";
                case "IEF": return "image/ief";
                case "III": return "application/x-iphone";
                case "INS": return "application/x-internet-signup";
                case "ISP": return "application/x-internet-signup";
                case "JFIF": return "image/pipeg";
                case "JPE": return "image/jpeg";
                case "JPEG": return "image/jpeg";
                case "TXT": return "text/plain ";
                default: return "application/octet-stream";
            }
        }

    }
}
