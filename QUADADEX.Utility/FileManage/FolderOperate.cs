/*
 * Counts and lists the files and folders below a directory, and copies, moves, creates or deletes
 * whole directory trees. The instance methods read four fields filled by the recursive walk in
 * GetSubNum. Each of those methods walks the full tree again, so asking for a count and then a
 * size walks it twice. The static helpers work directly on the file system and do not use those
 * fields.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace QUADADEX.Utility.FileManage
{
    /// <summary>
    /// Statistics are gathered into instance fields that every Stat or GetFileInfoList call
    /// resets first, so one instance can be asked again.
    /// </summary>
    public class FolderOperate
    {
        private int _filenum = 0;	//文件个数
        private int _foldernum = 0;	//目录个数
        private double _totalsize = 0; //文件大小
        /// <summary>
        /// A new list replaces this one on each reset, so a list returned earlier keeps its
        /// contents.
        /// </summary>
        private List<FileInfo> _listFileInfo = new List<FileInfo>();	//文件集合

        /// <summary>
        /// 获得指定目录下所有文件和子文件夹中的文件
        /// </summary>
        /// <param name="spath"></param>
        private void GetSubNum(string spath)
        {
            // The walk is depth first, with subfolders walked before this folder's files. The
            // starting folder itself is never counted, so a root holding A, with B inside A, gives
            // a folder count of 2.
            string[] sub = Directory.GetDirectories(spath);
            for (int i = 0; i < sub.Length; i++)
            {
                GetSubNum(sub[i]);
                _foldernum++;
            }
            string[] file = Directory.GetFiles(spath);
            for (int i = 0; i < file.Length; i++)
            {
                FileInfo fi = new FileInfo(file[i]);
                // A file that disappeared after GetFiles listed it is left out of all three
                // totals.
                if (fi.Exists)
                {
                    // Sizes add up in bytes across every level of the tree.
                    _totalsize += fi.Length;
                    _listFileInfo.Add(fi);
                    _filenum++;
                }
            }
        }

        /// <summary>
        /// 创建文件夹。支持多级创建。
        /// </summary>
        /// <param name="folder_path"></param>
        public static void AddFolder(string folder_path)
        {
            if (!Directory.Exists(folder_path))
            {
                // CreateDirectory builds every missing level, such as a\b\c when only a exists.
                Directory.CreateDirectory(folder_path);
            }
        }

        /// <summary>
        /// 删除文件夹,包括其下的所有文件及文件夹。
        /// </summary>
        /// <param name="folder_path"></param>
        public static void DeleteFolder(string folder_path)
        {
            if (Directory.Exists(folder_path))
            {
                // The true argument deletes all contents; a missing folder is ignored.
                Directory.Delete(folder_path, true);
            }
        }


        /// <summary>
        /// 统计文件夹数。
        /// </summary>
        /// <param name="foler_Path"></param>
        /// <returns>文件夹个数</returns>
        public int StatFolderCount(string foler_Path)
        {
            _filenum = _foldernum = 0; _totalsize = 0; _listFileInfo = new List<FileInfo>();
            GetSubNum(foler_Path);
            return _foldernum;
        }

        /// <summary>
        /// 统计文件个数。
        /// </summary>
        /// <param name="foler_Path"></param>
        /// <returns>文件个数</returns>
        public int StatFileCount(string foler_Path)
        {
            _filenum = _foldernum = 0; _totalsize = 0; _listFileInfo = new List<FileInfo>();
            GetSubNum(foler_Path);
            return _filenum;
        }

        /// <summary>
        /// 返回文件列表详细信息
        /// </summary>
        /// <param name="foler_Path"></param>
        /// <returns></returns>
        public List<FileInfo> GetFileInfoList(string foler_Path)
        {
            _filenum = _foldernum = 0; _totalsize = 0; _listFileInfo = new List<FileInfo>();
            GetSubNum(foler_Path);
            // Returns the instance field itself; a later call on this instance replaces the field
            // rather than clearing this list.
            return _listFileInfo;
        }

        /// <summary>
        /// 统计文件总大小，单位：byte
        /// </summary>
        /// <param name="foler_Path"></param>
        /// <returns>文件大小</returns>
        public double StatFolderSize(string foler_Path)
        {
            _filenum = _foldernum = 0; _totalsize = 0; _listFileInfo = new List<FileInfo>();
            GetSubNum(foler_Path);
            return _totalsize;
        }


        /// <summary>
        /// 复制文件文件夹
        /// </summary>
        /// <param name="folder_source"></param>
        /// <param name="folder_destination"></param>
        /// <param name="overwrite">指定是否可以覆盖现有文件 (true 可以覆盖，false 不覆盖)</param>
        /// <returns>处理是否成功</returns>
        public static bool Copy(string folder_source, string folder_destination, bool overwrite)
        {
            if (folder_source == null || folder_source.Length == 0 || folder_destination == null || folder_destination.Length == 0)
            {
                return false;
            }

            try
            {
                bool result = true;

                // Paths that are equal as text, ignoring case, are refused.
                if (string.Compare(folder_source, folder_destination, true) == 0)
                {
                    return false;
                }

                //如果源文件夹不存在,则退出:
                if (!Directory.Exists(folder_source))
                {
                    return false;
                }

                //如果目标路径是已存在的文件,则退出:
                if (File.Exists(folder_destination))
                {
                    return false;
                }

                // The destination is created, including any missing parents, before files are
                // copied into it.
                if (!Directory.Exists(folder_destination))
                {
                    Directory.CreateDirectory(folder_destination);
                }

                //得到原文件根目录下的所有文件
                string[] fileList = Directory.GetFiles(folder_source);
                foreach (string file in fileList)
                {
                    FileInfo info = new FileInfo(file);
                    string tempdestfile = Path.Combine(folder_destination, info.Name);
                    // Without overwrite, files already at the destination are skipped silently and
                    // the copy still counts as a success.
                    if (!overwrite)
                    {
                        if (!File.Exists(tempdestfile))
                        {
                            info.CopyTo(tempdestfile, false);
                        }
                    }
                    else
                    {
                        info.CopyTo(tempdestfile, true);
                    }
                }

                //得到原文件根目录下的所有文件夹
                string[] directoryList = Directory.GetDirectories(folder_source);

                foreach (string dir in directoryList)
                {
                    DirectoryInfo dirinfo = new DirectoryInfo(dir);
                    // Each subfolder is copied by a recursive call into a folder of the same name
                    // under the destination. The first failing subfolder stops the copy and
                    // returns false, and whatever was already copied stays in place.
                    result = Copy(dir, Path.Combine(folder_destination, dirinfo.Name), overwrite);

                    if (!result)
                    {
                        return false;
                    }
                }

                return result;
            }
            catch (Exception)
            {
                // Errors from any level of the recursion come back as false here.
                return false;
            }
        }

        /// <summary>
        /// 移动目录.
        /// </summary>
        /// <param name="sourceDirName">源目录.</param>
        /// <param name="destDirName">目标目录.</param>
        /// <returns>处理是否成功</returns>
        public static bool Move(string sourceDirName, string destDirName)
        {
            // Blank names return false before the disk is touched.
            if (sourceDirName == null || sourceDirName.Length == 0
                || destDirName == null || destDirName.Length == 0)
            {
                return false;
            }

            if (Directory.Exists(sourceDirName))
            {
                try
                {
                    DirectoryInfo destDirInfo = new DirectoryInfo(destDirName);
                    if (destDirInfo != null)
                    {
                        // The destination's parent is created first because Directory.Move needs
                        // it to exist; the destination itself must not exist yet.
                        string parentDirFullPath = destDirInfo.Parent.FullName;
                        if (!Directory.Exists(parentDirFullPath))
                        {
                            Directory.CreateDirectory(parentDirFullPath);
                        }

                        Directory.Move(sourceDirName, destDirName);
                        return true;
                    }

                    return false;
                }
                catch (Exception err)
                {
                    // Unlike Copy, failures here are passed on to the caller rather than turned
                    // into false.
                    throw err;
                }
            }

            // A missing source directory returns false.
            return false;
        }
    }
}
