/*
 * Wraps System.IO file calls in static helpers for deleting, copying, moving, checking and naming
 * files and for formatting sizes. Copy, Move and Delete report failure by returning false instead
 * of throwing, and each of them tests the source with Exists before acting. Copy and Move also
 * create the destination folder first. The remaining helpers are direct checks or conversions with
 * no shared state.
 */
using System;
using System.Text;
using System.IO;

namespace QUADADEX.Utility.FileManage
{
    /// <summary>
    /// 文件操作类.
    /// </summary>
    public class FileOperate
    {
        #region 成员方法

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="file_path">原文件路径</param>
        public static void DeleteFile(string file_path)
        {
            // A missing file is ignored, but any other failure from File.Delete still throws,
            // unlike the Delete method below.
            if (System.IO.File.Exists(file_path))
            {
                System.IO.File.Delete(file_path);
            }
        }

        /// <summary>
        /// 将以字节作为大小单位的数值格式化文件的大小,返回以字节(b)、千字节(kb)或兆(M)为单位的大小值.
        /// </summary>
        /// <param name="file_size">文件的字节长度.</param>
        /// <returns>转换以字节(b)、千字节(kb)或兆(M)为单位的大小值.</returns>
        public static string FormatFileSize(double file_size)
        {
            string scale = "";//计量单位

            // The bands are below 1024 bytes, below 1024 KB, and MB for everything else. So 512
            // shows 512.00 with the byte unit, 1536 shows 1.50 KB, and 3145728 shows 3.00 MB, with
            // the current culture's separators.
            if ((file_size / 1024) < 1)
            {
                return file_size.ToString("n") + " 字节" + scale;
            }
            else if ((file_size / 1024.0 / 1024.0) < 1 && (file_size / 1024.0) >= 1)
            {
                return (file_size / 1024).ToString("n")+ " KB" + scale;
            }
            else
            {
                return (file_size / 1024.0 / 1024.0).ToString("n") + " MB" + scale;
            }
        }

        /// <summary>
        /// 更改只读文件属性更改为可读写.
        /// </summary>
        /// <param name="filePath">文件路径.</param>
        public static void ChangeFileAttributesToWritable(string filePath)
        {
            // Clears only the ReadOnly flag and keeps every other attribute.
            File.SetAttributes(filePath, File.GetAttributes(filePath) & ~FileAttributes.ReadOnly);
        }

        /// <summary>
        /// 检查文件扩展名是否合法.
        /// </summary>
        /// <param name="filePath">文件路径.</param>
        /// <param name="allowStr">合法的文件扩展名.</param>
        /// <param name="denyStr">非法的文件扩展名.</param>
        /// <returns>合法则返回true，否则返回false</returns>
        public static bool CheckExtensionValid(string filePath, string allowStr, string denyStr)
        {
            // A blank path is always invalid; when both lists are blank, any other path is valid.
            if (filePath == null || filePath.Trim().Length == 0)
            {
                return false;
            }
            else
            {
                if (allowStr == null)
                {
                    allowStr = string.Empty;
                }
                if (denyStr == null)
                {
                    denyStr = string.Empty;
                }
                if (allowStr.Trim().Length == 0 && denyStr.Trim().Length == 0)
                {
                    return true;
                }

                // Path.GetExtension keeps the leading dot, which is stripped here, so "photo.JPG"
                // becomes "jpg". A path with no extension gives an empty string.
                string extension = Path.GetExtension(filePath).ToLower();
                while (extension.StartsWith("."))
                {
                    extension = extension.Substring(1);
                }

                // The deny list wins, so an extension in both lists is rejected. Entries are split
                // on comma or semicolon and compared untrimmed, so "jpg;png" matches png but "jpg;
                // png" does not.
                if (denyStr.Trim().Length > 0 && Array.IndexOf(denyStr.ToLower().Trim().Split(new char[] { ',', ';' }), extension) >= 0)
                {
                    return false;
                }

                // A blank allow list admits anything not denied. Otherwise the extension must be
                // listed, so "doc" fails against "jpg,png".
                return allowStr.Trim().Length <= 0 || Array.IndexOf(allowStr.ToLower().Trim().Split(new char[] { ',', ';' }), extension) >= 0;
            }
        }

        /// <summary>
        /// 复制文件.
        /// </summary>
        /// <param name="sourceFileName">源文件.</param>
        /// <param name="destFileName">目标文件.</param>
        /// <returns>处理是否成功</returns>
        public static bool Copy(string sourceFileName, string destFileName)
        {
            return Copy(sourceFileName, destFileName, false);
        }

        /// <summary>
        /// 复制文件.
        /// </summary>
        /// <param name="sourceFileName">源文件.</param>
        /// <param name="destFileName">目标文件.</param>
        /// <param name="overwrite">指定是否可以覆盖现有文件 (true 可以覆盖，false 不覆盖)</param>
        /// <returns>处理是否成功</returns>
        public static bool Copy(string sourceFileName, string destFileName, bool overwrite)
        {
            try
            {
                // A missing source, or a directory at the source path, returns false.
                if (FileOperate.Exists(sourceFileName, false))
                {
                    if (!overwrite)
                    {
                        // Without overwrite, a file or a directory already at the destination
                        // blocks the copy.
                        if (FileOperate.Exists(destFileName, true))
                        {
                            return false;
                        }
                    }

                    // Path.GetFullPath resolves a relative destination against the working
                    // directory before its folder is created.
                    if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(destFileName))))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(destFileName)));
                    }

                    File.Copy(sourceFileName, destFileName, overwrite);
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                // Any exception, such as access denied, becomes a false result.
                return false;
            }
        }


        /// <summary>
        /// 删除文件.
        /// </summary>
        /// <param name="path">文件路径.</param>
        /// <returns>处理是否成功</returns>
        public static bool Delete(string path)
        {
            try
            {
                // An absent path still counts as success; only a thrown exception yields false.
                if (FileOperate.Exists(path, false))
                {
                    File.Delete(path);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// 检查文件或者路径的物理存在性.
        /// </summary>
        /// <param name="file_path">要检查的文件或者路径路径.</param>
        /// <param name="checkDirectory">检查路径,值为(true 检查文件和路径，false 只检查文件)</param>
        /// <returns> 存在返回true, 不存在返回false</returns>
        public static bool Exists(string file_path, bool checkDirectory)
        {
            if (!checkDirectory)
            {
                return File.Exists(file_path);
            }

            // With checkDirectory true, a folder path also counts as existing.
            return File.Exists(file_path) || Directory.Exists(file_path);
        }


        /// <summary>
        /// 获取随机文件名.
        /// </summary>
        /// <param name="filePath">文件路径.</param>
        /// <returns>返回文件名</returns>
        public static string GetRandomFileName(string filePath)
        {
            string extension;
            if (filePath == null || filePath.Length == 0)
            {
                extension = string.Empty;
            }
            else
            {
                extension = Path.GetExtension(filePath);
            }

            // Seeding from a new Guid's hash keeps Random instances created in the same tick from
            // returning the same number.
            Random rnd = new Random(Guid.NewGuid().GetHashCode());
            // The name is a 14-digit local timestamp, then a number from 100 to 998, then the
            // original extension with its dot.
            return string.Format("{0:yyyyMMddHHmmss}{1:d}{2}", DateTime.Now, rnd.Next(100, 999), extension);
        }

        /// <summary>
        /// 判断是否是只读文件.
        /// </summary>
        /// <param name="filePath">文本化路径.</param>
        /// <returns>只读返回true，非只读返回false</returns>
        public static bool IsFileReadOnly(string filePath)
        {
            return (File.GetAttributes(filePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
        }

        /// <summary>
        /// 移动文件.
        /// </summary>
        /// <param name="sourceFileName">源文件名.</param>
        /// <param name="destFileName">目标文件名.</param>
        /// <returns>处理是否成功</returns>
        public static bool Move(string sourceFileName, string destFileName)
        {
            try
            {
                if (FileOperate.Exists(sourceFileName, false))
                {
                    // File.Move does not create folders, so the destination folder is made first.
                    // An existing destination file makes File.Move throw, which ends in false.
                    if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(destFileName))))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(destFileName)));
                    }

                    File.Move(sourceFileName, destFileName);
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// 读取文本信息.
        /// </summary>
        /// <param name="stream">要读取的流.</param>
        /// <param name="encoding">编码方式</param>
        /// <returns>要读取的内容</returns>
        internal static string ReadContent(Stream stream, Encoding encoding)
        {
            string fileContent = string.Empty;

            // A null stream gives an empty string. Disposing the reader also closes the stream, so
            // callers cannot reuse it afterwards.
            if (stream != null)
            {
                using (StreamReader sr = new StreamReader(stream, encoding))
                {
                    fileContent = sr.ReadToEnd();
                    sr.Close();
                }
            }

            return fileContent;
        }
        #endregion
    }
}
