/*
 * Saves files posted in the current request into a server folder and reports the result through a
 * Msg object: IsOK carries success, and MsgToClient carries either the public URL or an error
 * text. The public UploadFile overloads take an HttpPostedFile or an HtmlInputFile. The first
 * overload only picks a file name (the client's own or a Guid) and hands off to the second. Both
 * saving paths create the folder if needed, refuse files of 20 MB or more, and refuse to overwrite
 * an existing file. They then build the URL by swapping the physical folder prefix for ProductURL.
 */
using System;
using System.Web;
using System.IO;
using QUADADEX.Utility.Error;
using System.Web.UI.HtmlControls;
using Newtonsoft.Json;
using QUADADEX.Utility;
namespace QUADADEX.Utility.Net
{
    /// <summary>
    /// 文件上传类
    /// </summary>
    public class Upload
    {
        #region 判断请求中是否含有上传文件

        /// <summary>
        /// 当请求中有文件时返回真
        /// </summary>
        private static bool IsUploadFileEmpty()
        {
            int i = 0;
            int emptyNumber = 0;
            HttpFileCollection files = HttpContext.Current.Request.Files;
            // Counts entries whose posted name is empty. The result is true when every file field
            // came without a file name, and also when there are no file fields at all, since 0
            // equals 0.
            for (i = 0; i < files.Count; i++)
            {
                HttpPostedFile file = files[i];
                string filename = Path.GetFileName(file.FileName);
                if (filename == string.Empty)
                {
                    emptyNumber++;
                } 
            }
            return (emptyNumber == files.Count);
        }
        #endregion

        #region 判断是否上传文件
        /// <summary>
        /// 判断是否上传文件
        /// </summary>
        private static bool IsRightExtension(string allowFileExtension)
        {
            return true;
        }
        #endregion

        #region 上传多个文件
        /// <summary>
        /// 上传多个文件
        /// </summary>
        /// <param name="allowFileExtension"></param>
        /// <param name="upload_path"></param>
        /// <returns></returns>
        private bool MulFileUpload(string allowFileExtension, string upload_path)
        {
            bool succeeded = true;
            HttpFileCollection files = HttpContext.Current.Request.Files;
            int i = 0;
            if (IsRightExtension(allowFileExtension))
            {
                try
                {
                    for (i = 0; i < files.Count; i++)
                    {
                        HttpPostedFile file = files[i];
                        string filename = Path.GetFileName(file.FileName);
                        // Each saved name gets a time suffix: report.pdf becomes
                        // report-<yyyyMMddHHmmss><milliseconds>.pdf. The milliseconds are not
                        // zero-padded, and DateTime.Now is read twice, so the two parts can come
                        // from different instants.
                        string newFilename = Path.GetFileNameWithoutExtension(filename) + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.Millisecond.ToString() + Path.GetExtension(filename);
                        // upload_path is joined to the name with a backslash, so it is expected
                        // without a trailing one.
                        file.SaveAs(upload_path + "\\" + newFilename);
                    }
                }
                catch (Exception)
                {
                    // A failure on any file stops the loop; files saved before it stay on disk.
                    succeeded = false;
                }
               
            }
            return succeeded;
        }
        #endregion


        #region 上传单个文件
        /// <summary>
        /// 上传单个文件
        /// </summary>
        /// <param name="postedFile">文件</param>
        /// <param name="ServerPhysicalFolder">上传到服务器路径物理绝对路径：“D:\\WebApp\\Files\\Product”</param>
        /// <param name="ProductURL">/Files/Product</param>
        /// <param name="Md5FileName">是否使用随机生成的文件名</param>
        /// <returns></returns>
        public static Msg UploadFile(System.Web.HttpPostedFile postedFile, string ServerPhysicalFolder, string ProductURL, bool Md5FileName=false)
        {
            // Splits on both separators, so a browser that sends the full client path still yields
            // the bare name.
            string[] strSouceFileTemp = postedFile.FileName.Split('\\', '/');
            string strSaveFileNameTemp = strSouceFileTemp[strSouceFileTemp.Length - 1];
            // ext is the text after the last dot. When there is no dot, LastIndexOf gives -1, so
            // Substring starts at 0 and ext is the whole name.
            string ext=strSaveFileNameTemp.Substring(strSaveFileNameTemp.LastIndexOf(".") + 1);
            if (Md5FileName)
            {
                // The name becomes a new Guid plus the original extension, so photo.JPG becomes
                // <guid>.JPG; repeated uploads of one name then don't hit the already-exists
                // refusal.
                strSaveFileNameTemp = Guid.NewGuid().ToString() + "." + ext;
            }
            return UploadFile(postedFile, ServerPhysicalFolder, ProductURL, strSaveFileNameTemp);
        }
        /// <summary>
        /// 上传单个文件
        /// </summary>
        /// <param name="postedFile"></param>
        /// <param name="ServerPhysicalFolder">上传到服务器路径物理绝对路径：“D:\\WebApp\\Files\\Product”</param>
        /// <param name="ProductURL">/Files/Product</param>
        /// <returns></returns>
        public static Msg UploadFile(System.Web.HttpPostedFile postedFile, string ServerPhysicalFolder, string ProductURL, string SaveFileName)
        {
            Msg msg = new Msg();
            try
            {                
                string[] strSouceFile = postedFile.FileName.Split('\\');
                string strSaveFileName = strSouceFile[strSouceFile.Length - 1];
                string ext = strSaveFileName.Substring(strSaveFileName.LastIndexOf(".") + 1);
                // The name taken from the posted file is overwritten here, so the saved name is
                // exactly SaveFileName as the caller passed it.
                strSaveFileName =SaveFileName;
                int size = postedFile.ContentLength;
                // Integer division truncates to whole megabytes: 20,971,519 bytes gives 19 and is
                // accepted, while 20,971,520 bytes gives 20 and is refused.
                size = size / 1024 / 1024;
                // The folder, including any missing parents, is created before the size check, so
                // it exists even when the file is then refused.
                if (!Directory.Exists(ServerPhysicalFolder))
                {
                    // 创建存储文件夹
                    Directory.CreateDirectory(ServerPhysicalFolder);
                }
                // 最终保存文件路径
                string newFileName = ServerPhysicalFolder + "\\" + strSaveFileName;
                //文件大小不能超过20M
                if (size < 20)
                {
                    //文件不存在
                    if (!File.Exists(newFileName))
                    {
                        postedFile.SaveAs(newFileName);
                        // Replaces the physical folder text with ProductURL and turns backslashes
                        // into slashes. For example, D:\WebApp\Files\Product\a.png with ProductURL
                        // /Files/Product gives /Files/Product/a.png.
                        string newURL = newFileName.Replace(ServerPhysicalFolder,ProductURL);
                        newURL = newURL.Replace("\\", "/");
                        msg.IsOK = true;
                        msg.MsgToClient = newURL; ;
                        return msg;
                    }
                    msg.IsOK = false;
                    msg.MsgToClient = "已存在该文件！";
                    return msg;
                }
                msg.IsOK = false;
                msg.MsgToClient = "所传文件大小不能超过20M!";
                return msg;
            }
            catch (Exception ex)
            {
                // Exceptions from folder creation or saving become a failed Msg carrying the
                // exception text instead of propagating.
                msg.IsOK = false;
                msg.MsgToClient = ex.Message;
                return msg;
            }
        }
        /// <summary>
        /// 上传单张图片 HtmlInputFile上传
        /// </summary>
        /// <param name="fileObj"></param>
        /// <param name="ServerPhysicalFolder">上传到服务器路径物理绝对路径：“D:\\WebApp\\Files\\Product”</param>
        /// <param name="ProductURL">/Files/Product</param>
        /// <returns></returns>
        public static Msg UploadFile(HtmlInputFile fileObj, string ServerPhysicalFolder, string ProductURL)
        {
            Msg msg = new Msg();
            try
            {
                System.Web.HttpPostedFile postedFile = fileObj.PostedFile;
                string[] strSouceFile = postedFile.FileName.Split('\\', '/');
                // This overload saves under the client's own file name, with any path stripped and
                // the original casing kept, so a second upload of the same name is refused.
                string strSaveFileName = strSouceFile[strSouceFile.Length - 1];
                string ext = strSaveFileName.Substring(strSaveFileName.LastIndexOf(".") + 1);
                ext = ext.ToLower();
                int size = fileObj.PostedFile.ContentLength;
                // Same whole-megabyte truncation as above, so the limit is again anything below
                // 20,971,520 bytes.
                size = size / 1024 / 1024;
                if (!Directory.Exists(ServerPhysicalFolder))
                {
                    // 创建存储文件夹
                    Directory.CreateDirectory(ServerPhysicalFolder);
                }
                // 最终保存文件路径
                string newFileName = ServerPhysicalFolder + "\\" + strSaveFileName;
                //文件大小不能超过20M
                if (size < 20)
                {
                    //文件不存在
                    if (!File.Exists(newFileName))
                    {
                        postedFile.SaveAs(newFileName);
                        string newURL = newFileName.Replace(ServerPhysicalFolder, ProductURL);
                        newURL = newURL.Replace("\\", "/");
                        msg.IsOK = true;
                        msg.MsgToClient = newURL; ;
                        return msg;
                    }
                    msg.IsOK = false;
                    msg.MsgToClient = "已存在该文件！";
                    return msg;
                }
                msg.IsOK = false;
                msg.MsgToClient = "所传文件大小不能超过20M!";
                return msg;
            }
            catch (Exception exp)
            {
                // As in the other overload, an exception, including one from a missing PostedFile,
                // is returned as a failed Msg with its message.
                msg.IsOK = false;
                msg.MsgToClient = exp.Message;
                return msg;
            }
        }
        #endregion

    }
}
