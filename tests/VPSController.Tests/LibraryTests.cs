using System;
using System.IO;
using System.Linq;
using LogHelper;
using Quarovel.SystemObjects;
using Quarovel.Tools.ConfigFile;
using VPSController.VpsUtility;
using Xunit;
using Log = LogHelper.LogHelper;

namespace VPSController.Tests
{
    public class LibraryTests
    {
        private static readonly string ServiceLog = Path.Combine(World.Bin, "ServiceLog");

        [Fact]
        public void LogHelperWritesEachLogTypeUnderServiceLogAndAppends()
        {
            foreach (LogType type in Enum.GetValues(typeof(LogType)))
            {
                string text = "entry " + type + " " + Guid.NewGuid();
                Log.log(text, type);
                // The Guid makes the text unique, so exactly one file under ServiceLog may contain
                // it, whatever the log type.
                Assert.Single(Directory.GetFiles(ServiceLog), f => File.ReadAllText(f).Contains(text));
            }

            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            Log.log(first, LogType.PerDay);
            Log.Debug(second, LogType.PerDay);
            // PerDay writes to a file named after the current date as yyyy-MM-dd.log. log and
            // Debug append to that same file in the order they are called.
            string day = File.ReadAllText(Path.Combine(ServiceLog, DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
            Assert.True(day.IndexOf(first) < day.IndexOf(second) && day.IndexOf(first) >= 0);
        }

        [Fact]
        public void LogHelperPutsABareFileNameUnderServiceLogAndAPathWhereItSays()
        {
            string name = Guid.NewGuid() + ".log";
            // A bare file name goes under ServiceLog. The second call appends, and each line ends
            // with ":" followed by the message.
            Log.log("one", name);
            Log.log("two", name);
            string[] lines = File.ReadAllLines(Path.Combine(ServiceLog, name));
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(":two", lines[1]);

            using (World w = new World())
            {
                // A path that contains a folder is used as given, and the missing "logs" folder is
                // created.
                string path = Path.Combine(w.Root, "logs", "own.log");
                Log.log("three", path);
                Assert.EndsWith(":three" + Environment.NewLine, File.ReadAllText(path));
            }
        }

        [Fact]
        public void EvteToHostListsAndMeasuresFolders()
        {
            using (World w = new World())
            {
                string missing = Path.Combine(w.Root, "missing");
                // A missing folder or file gives ArgumentException, not DirectoryNotFoundException
                // or FileNotFoundException.
                Assert.Throws<ArgumentException>(() => EvteToHost.directoryList(missing));
                Assert.Throws<ArgumentException>(() => EvteToHost.fileList(missing));
                Assert.Throws<ArgumentException>(() => EvteToHost.fileList(missing, "*.vmx"));
                Assert.Throws<ArgumentException>(() => EvteToHost.getDirectorySize(missing));
                Assert.Throws<ArgumentException>(() => EvteToHost.getFileSize(missing));

                Directory.CreateDirectory(Path.Combine(w.Ftp, "a", "b"));
                File.WriteAllBytes(Path.Combine(w.Ftp, "top.bin"), new byte[10]);
                File.WriteAllBytes(Path.Combine(w.Ftp, "a", "b", "deep.bin"), new byte[5]);
                // The size includes nested folders: 10 + 5 = 15.
                Assert.Equal(15, EvteToHost.getDirectorySize(w.Ftp));
                Assert.Equal(10, EvteToHost.getFileSize(Path.Combine(w.Ftp, "top.bin")));
                // Both lists hold only direct children: "b" and deep.bin do not appear.
                Assert.Equal(new[] { Path.Combine(w.Ftp, "a") }, EvteToHost.directoryList(w.Ftp));
                Assert.Equal(new[] { Path.Combine(w.Ftp, "top.bin") }, EvteToHost.fileList(w.Ftp));

                Assert.Equal(w.Vps, EvteToHost.VmRoot());
                Assert.Equal(Path.Combine(w.Ftp, "u1"), EvteToHost.userBackupFtpRoot("u1"));
            }
        }

        [Fact]
        public void FolderCopiesWithAndWithoutOverwriteAndMoves()
        {
            using (World w = new World())
            {
                string source = Path.Combine(w.Root, "src"), target = Path.Combine(w.Root, "dst");
                Directory.CreateDirectory(Path.Combine(source, "sub"));
                File.WriteAllText(Path.Combine(source, "a.txt"), "new");
                File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "b");
                Directory.CreateDirectory(target);
                File.WriteAllText(Path.Combine(target, "a.txt"), "old");

                // Without overwrite, an existing a.txt is kept while missing files are still
                // added.
                new Folder(source).copy(target);
                Assert.Equal("old", File.ReadAllText(Path.Combine(target, "a.txt")));
                Assert.Equal("b", File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
                new Folder(source).copy(target, true);
                Assert.Equal("new", File.ReadAllText(Path.Combine(target, "a.txt")));
                // With these arguments the subfolder "sub" is not copied.
                new Folder(source).copy(Path.Combine(w.Root, "flat"), source, false, false);
                Assert.False(Directory.Exists(Path.Combine(w.Root, "flat", "sub")));
                Assert.Throws<DirectoryNotFoundException>(() => new Folder(Path.Combine(w.Root, "missing")).copy(target));

                string moved = Path.Combine(w.Root, "moved");
                new Folder(source).move(moved);
                Assert.False(Directory.Exists(source));
                Assert.Equal("b", File.ReadAllText(Path.Combine(moved, "sub", "b.txt")));
                // xUnit's Throws matches the exact type, so move on a Folder without a path must
                // throw Exception itself, not a subclass.
                Assert.Throws<Exception>(() => new Folder().move(moved));
            }
        }

        [Fact]
        public void EncryptHelperHashesTheCommunication()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Encrypt.md5("abc"));
            // The key is md5 applied twice to the concatenated arguments, in argument order.
            Assert.Equal(Encrypt.md5(Encrypt.md5("3" + "1.2.3.4" + "mac" + "bios" + "5.6.7.8")),
                EncryptHelper.getCommunicationEncrypt(3, "1.2.3.4", "mac", "bios", "5.6.7.8"));

            McVpsService.Model.CommunicationData data = new McVpsService.Model.CommunicationData();
            data.Id = Guid.NewGuid();
            data.Type = "cmd";
            data.Command = "dir";
            data.SendTime = new DateTime(2009, 3, 17);
            // SendTime is concatenated through DateTime.ToString, so the hash depends on the
            // current culture. The order here is bios, ip, mac.
            Assert.Equal(Encrypt.md5("bios" + "1.2.3.4" + "mac" + data.SendTime + data.Id + "cmd" + "dir"),
                EncryptHelper.getComminucationDataEncrypt("bios", "1.2.3.4", "mac", data));
        }

        [Fact]
        public void SysFuncDerivesPortAndNameFromTheIp()
        {
            // Ports run from 50000 at .2 to 50135 at .29, stepping by 5. Any other last octet, or
            // an address that does not have four parts, gives 0.
            Assert.Equal(50000, SysFunc.ServUPort("192.168.0.2"));
            Assert.Equal(50135, SysFunc.ServUPort("192.168.0.29"));
            Assert.Equal(0, SysFunc.ServUPort("192.168.0.30"));
            Assert.Equal(0, SysFunc.ServUPort("192.168.0"));
            // The name is trimmed; a blank name or a non-numeric octet gives "".
            Assert.Equal("0-5-alice", SysFunc.getMachineName("192.168.0.5", " alice "));
            Assert.Equal("", SysFunc.getMachineName("192.168.0.5", " "));
            Assert.Equal("", SysFunc.getMachineName("192.168.0.x", "alice"));

            string[] parts;
            // Every octet must lie between 0 and 254, and there must be exactly four of them.
            Assert.True(SysFunc.isIp("0.0.0.254", out parts));
            Assert.Equal(new[] { "0", "0", "0", "254" }, parts);
            Assert.False(SysFunc.isIp("0.0.0.255", out parts));
            Assert.False(SysFunc.isIp("0.0.-1.1", out parts));
            Assert.False(SysFunc.isIp("1.2.3.4.5", out parts));
        }

        [Fact]
        public void IniFileReadsAndWritesLikeTheProfileCalls()
        {
            using (World w = new World())
            {
                IniFile.FilePath = Path.Combine(w.Root, "new.ini");
                // Reading from a file that does not exist gives "".
                Assert.Equal("", IniFile.read("SERVER", "servername"));
                IniFile.write("USER=alice|1", "Password", "x");
                IniFile.write("Domain1", "User1", "alice|1|0");
                // Section and key names match regardless of case, so these writes update the
                // existing entries instead of adding new ones. The section keeps its first casing,
                // and the stored casing of the password key is not checked.
                IniFile.write("user=ALICE|1", "homedir", "/ftp");
                IniFile.write("USER=alice|1", "PASSWORD", "y");

                string[] lines = File.ReadAllLines(IniFile.FilePath);
                Assert.Equal(new[] { "[USER=alice|1]", "homedir=/ftp", "[Domain1]", "User1=alice|1|0" }, lines.Where((line, i) => i != 1));
                Assert.Equal("password=y", lines[1].ToLower());
                Assert.Equal("y", IniFile.read("user=alice|1", "password"));
                // A key is looked up only in its own section, and a missing section reads as "".
                Assert.Equal("", IniFile.read("Domain1", "Password"));
                Assert.Equal("", IniFile.read("Domain2", "User1"));
            }
        }
    }
}
