/*
 * Exercises the file and folder helpers, the day-based system log and a configuration section
 * reader, all inside a temp folder that is unique to each test. Dispose first resets every file to
 * normal attributes, because a read-only file would make the recursive delete fail. The config
 * test gives a new AppDomain its own app.config, since a domain's configuration file is fixed when
 * the domain is created. The values read in that domain come back to the test as one joined
 * string.
 */
using System;
using System.IO;
using System.Linq;
using QUADADEX.Utility.Config;
using QUADADEX.Utility.FileManage;
using QUADADEX.Utility.Tools;
using Xunit;

namespace Tests.Utility
{
    public class FileTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "fop" + Guid.NewGuid().ToString("N"));

        public FileTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories)) File.SetAttributes(f, FileAttributes.Normal);
            Directory.Delete(dir, true);
        }

        private string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            // Missing parent folders are created, so a name such as src/x/y/c.txt can be written
            // in one step.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void FileOperate_CopiesMovesDeletesAndChecksNames()
        {
            string a = Write("a.txt", "abc");
            string b = Path.Combine(dir, "sub", "b.txt");
            // The sub folder does not exist yet, so Copy has to create it.
            Assert.True(FileOperate.Copy(a, b));
            // Without the overwrite flag, copying onto an existing file returns false; passing
            // true allows the overwrite.
            Assert.False(FileOperate.Copy(a, b));
            Assert.True(FileOperate.Copy(a, b, true));
            string c = Path.Combine(dir, "moved", "c.txt");
            // Move also creates the missing moved folder and removes the source file.
            Assert.True(FileOperate.Move(b, c));
            Assert.False(FileOperate.Exists(b, false));
            Assert.Equal("abc", File.ReadAllText(c));
            Assert.True(FileOperate.Delete(c));
            Assert.False(File.Exists(c));
            // A source that does not exist makes Copy return false.
            Assert.False(FileOperate.Copy(Path.Combine(dir, "none.txt"), b));
            // A bare target name is a file in the current folder.
            string bare = Path.GetFileName(dir) + ".txt";
            // The name is taken from the unique temp folder, so it is unlikely to clash with a
            // file already in the working folder, and it is deleted or moved away again before the
            // test ends.
            Assert.True(FileOperate.Copy(a, bare));
            Assert.True(FileOperate.Delete(bare));
            Assert.True(FileOperate.Move(a, bare));
            // Moving the file back restores a.txt under its original path.
            Assert.True(FileOperate.Move(bare, a));

            // The extension match ignores case and the leading dot, and the allowed list is
            // separated by semicolons.
            Assert.True(FileOperate.CheckExtensionValid("a.PDF", "pdf;doc", ""));
            // With an empty allowed list, an extension named in the comma-separated third list is
            // refused.
            Assert.False(FileOperate.CheckExtensionValid("a.exe", "", "exe,bat"));
            // A blank name is refused.
            Assert.False(FileOperate.CheckExtensionValid(" ", "", ""));
            // 1536 bytes is shown in kilobytes, with a space before the unit.
            Assert.EndsWith(" KB", FileOperate.FormatFileSize(1536));
            // The random name is seventeen digits followed by the source file's extension.
            Assert.Matches(@"^\d{14}\d{3}\.jpg$", FileOperate.GetRandomFileName("x.jpg"));
        }

        [Fact]
        public void FileOperate_ReadsAndClearsTheReadOnlyAttribute()
        {
            string a = Write("ro.txt", "abc");
            Assert.False(FileOperate.IsFileReadOnly(a));
            File.SetAttributes(a, FileAttributes.ReadOnly);
            Assert.True(FileOperate.IsFileReadOnly(a));
            // Clearing the flag must leave the file writable, which the append that follows
            // proves.
            FileOperate.ChangeFileAttributesToWritable(a);
            Assert.False(FileOperate.IsFileReadOnly(a));
            File.AppendAllText(a, "d");
        }

        [Fact]
        public void FolderOperate_CountsCopiesMovesAndDeletesTrees()
        {
            string src = Path.Combine(dir, "src");
            Write("src/a.txt", "12345");
            Write("src/x/b.txt", "123");
            Write("src/x/y/c.txt", "1");
            FolderOperate stat = new FolderOperate();
            // Only x and x/y are counted, so the root folder itself is not included.
            Assert.Equal(2, stat.StatFolderCount(src));
            Assert.Equal(3, stat.StatFileCount(src));
            // The size is the sum of the file lengths: 5 + 3 + 1 = 9 bytes.
            Assert.Equal(9, stat.StatFolderSize(src));
            // The list is flat across all sub folders, and it is sorted here because the order of
            // files is not fixed.
            Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, stat.GetFileInfoList(src).Select(f => f.Name).OrderBy(n => n));

            string copy = Path.Combine(dir, "copy");
            // The target does not exist yet, and the whole tree, down to x/y/c.txt, is copied.
            Assert.True(FolderOperate.Copy(src, copy, false));
            Assert.Equal("1", File.ReadAllText(Path.Combine(copy, "x", "y", "c.txt")));
            // Copying a folder onto itself returns false even when overwriting is allowed.
            Assert.False(FolderOperate.Copy(src, src, true));
            string moved = Path.Combine(dir, "deep", "moved");
            // Move creates the missing deep parent folder and removes the source folder.
            Assert.True(FolderOperate.Move(copy, moved));
            Assert.False(Directory.Exists(copy));
            FolderOperate.DeleteFolder(moved);
            Assert.False(Directory.Exists(moved));
            FolderOperate.AddFolder(Path.Combine(dir, "n1", "n2"));
            Assert.True(Directory.Exists(Path.Combine(dir, "n1", "n2")));
        }

        [Fact]
        public void SystemLog_AppendsLinesToTheDaysFile()
        {
            // The test builds the log file path by plain concatenation, so the folder must end
            // with a separator.
            string folder = Path.Combine(dir, "log") + Path.DirectorySeparatorChar;
            SystemLog.Instance.WriteLogByLock(folder, "打印 1");
            // A null message still writes a line, which reads back as empty.
            SystemLog.Instance.WriteLogByLock(folder, null);
            // There is one log file per day, named after the current date.
            string file = folder + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            Assert.Equal(new[] { "打印 1", "" }, File.ReadAllLines(file));
        }

        [Fact]
        public void ConfigSections_ReadTypedValuesFromTheSection()
        {
            string config = Write("app.config", "<?xml version=\"1.0\"?><configuration><configSections>"
                + "<sectionGroup name=\"WXSectionGroup\"><section name=\"QzoneSection\" type=\"System.Configuration.NameValueSectionHandler\"/></sectionGroup>"
                + "</configSections><WXSectionGroup><QzoneSection>"
                + "<add key=\"MPAppID\" value=\"wx01\"/><add key=\"Retry\" value=\"3\"/><add key=\"Rate\" value=\"0.5\"/><add key=\"Since\" value=\"2024-03-05\"/>"
                + "</QzoneSection></WXSectionGroup></configuration>");
            // ApplicationBase stays the test output folder, so the new domain can load the test
            // and utility assemblies.
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
            AppDomain domain = AppDomain.CreateDomain("cfg", null, setup);
            try
            {
                // ReadSection runs inside the other domain, so it is static and hands its result
                // back through domain data instead of test fields.
                domain.DoCallBack(ReadSection);
                // The expected pieces are: MPAppID, Retry as an int, Rate in invariant culture,
                // the default 9 for a missing key, the date, an empty AppSecret and the string
                // default.
                Assert.Equal("wx01|3|0.5|9|2024-03-05||none", domain.GetData("result"));
            }
            finally
            {
                // The domain is unloaded even when an assertion fails.
                AppDomain.Unload(domain);
            }
        }

        private static void ReadSection()
        {
            // The reader takes its values from the QzoneSection inside WXSectionGroup in this
            // domain's configuration file.
            WxCfgMngr cfg = new WxCfgMngr();
            AppDomain.CurrentDomain.SetData("result", string.Join("|", cfg.MPAppID, cfg.GetValue("Retry", 0),
                cfg.GetValue("Rate", 0d).ToString(System.Globalization.CultureInfo.InvariantCulture), cfg.GetValue("Missing", 9),
                cfg.GetDateTimeValue("Since").ToString("yyyy-MM-dd"), cfg.AppSecret, cfg.GetValue("Missing", "none")));
        }
    }
}
