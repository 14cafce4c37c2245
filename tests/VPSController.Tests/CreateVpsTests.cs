using System.IO;
using System.Windows.Forms;
using Quarovel.Tools.ConfigFile;
using VPSController.DDL;
using VPSController.Module;
using Xunit;

namespace VPSController.Tests
{
    public class CreateVpsTests
    {
        /// <summary>
        /// Fills only the fields that btn_createVM_Click reads. The target folders lie inside the
        /// World tree, so each test starts from empty folders.
        /// </summary>
        private static frm_main OpenForm(World w)
        {
            frm_main form = new frm_main();
            form.Show();
            Ui.Get<TextBox>(form, "tbx_serverPort").Text = "902";
            Ui.Get<TextBox>(form, "tbx_EvteToSrc").Text = w.Template;
            Ui.Get<TextBox>(form, "tbx_ServUPath").Text = w.ServU;
            Ui.Get<TextBox>(form, "tbx_VMprimary").Text = "winNetEnterprise.vmx";
            Ui.Get<TextBox>(form, "tbx_VMManager").Text = "alice";
            Ui.Get<TextBox>(form, "tbx_VMSystemPassword").Text = "pw";
            Ui.Get<TextBox>(form, "tbx_VMIp").Text = "192.168.0.5";
            Ui.Get<TextBox>(form, "tbx_VMDestinationDir").Text = Path.Combine(w.Vps, "alice-192.168.0.5");
            Ui.Get<TextBox>(form, "tbx_serverFtpDir").Text = Path.Combine(w.Ftp, "alice");
            return form;
        }

        [Fact]
        public void CreateVpsCopiesTheTemplateRegistersStartsItAndAddsTheFtpUser()
        {
            using (World w = new World())
            using (frm_main form = OpenForm(w))
            {
                Assert.Equal(new[] { "系统完成操作" }, Ui.Click(form, "btn_createVM_Click"));

                string vmx = Path.Combine(w.Vps, "alice-192.168.0.5", "winNetEnterprise.vmx");
                // The freshly created VPS is the only one registered in a new World, so ItemsCount
                // is 1.
                VMOperation operation = new VMOperation("", "", "", 0);
                Assert.Equal(1, operation.ItemsCount);
                Vps vps = operation.getState(vmx);
                Assert.Equal(VMCOMLib.VmExecutionState.vmExecutionState_On, vps.State);
                Assert.Equal("0-5-alice", vps.DisplayName);
                Assert.Equal(384, vps.MemSize);
                // The form sets no memory or second volume size, so these are VMEntity's fallbacks
                // of 384 and "7".
                Assert.Equal("VM_SecondDisk_7.vmdk", vps.Disk2);
                string config = File.ReadAllText(vmx);
                Assert.Contains("uuid.action = \"create\"", config);
                // The port is 50000 + 5 × (last octet − 2), so .5 gives 50015.
                Assert.Contains("guestinfo.VMFtpPort = \"50015\"", config);
                // The stored password is a two-character prefix followed by the md5 of that prefix
                // plus the password; the Serv-U entry below uses "4c" in the same way.
                Assert.Contains("guestinfo.VMFtpPassword = \"8x" + Encrypt.md5("8xpw") + "\"", config);
                Assert.Contains("guestinfo.VMMachineName = \"0-5-alice\"", config);

                IniFile.FilePath = Path.Combine(w.ServU, "ServUDaemon.ini");
                Assert.Equal("alice|1|0", IniFile.read("Domain1", "User1"));
                Assert.Equal("4c" + Encrypt.md5("4cpw"), IniFile.read("USER=alice|1", "Password"));
                Assert.Equal(Path.Combine(w.Ftp, "alice"), IniFile.read("USER=alice|1", "HomeDir"));
                Assert.True(Directory.Exists(Path.Combine(w.Ftp, "alice")));
            }
        }

        [Fact]
        public void CreateVpsRefusesAtTwentySevenVpsAndReportsABadServerPort()
        {
            using (World w = new World())
            using (frm_main form = OpenForm(w))
            {
                // With 27 VPS already registered, creation is refused: the result is an empty
                // message, no folder is created and the button is enabled again.
                for (int i = 0; i < 27; i++) w.Register(w.NewVps("vps" + i, false));

                Assert.Equal(new[] { "" }, Ui.Click(form, "btn_createVM_Click"));
                Assert.False(Directory.Exists(Path.Combine(w.Vps, "alice-192.168.0.5")));
                Assert.True(Ui.Get<Button>(form, "btn_createVM").Enabled);

                // An empty server port makes creation fail. The button must still be enabled again
                // and the status line must report the failure.
                Ui.Get<TextBox>(form, "tbx_serverPort").Text = "";
                Assert.Equal(new[] { "系统错误" }, Ui.Click(form, "btn_createVM_Click"));
                Assert.True(Ui.Get<Button>(form, "btn_createVM").Enabled);
                Assert.Equal("VPS开通失败。", Ui.Get<ToolStripStatusLabel>(form, "tssl_Status").Text);
            }
        }

        [Fact]
        public void ServUEntryTakesTheFirstFreeUserSlotWithQuotaAndIpAccess()
        {
            using (World w = new World())
            {
                IniFile.FilePath = Path.Combine(w.ServU, "ServUDaemon.ini");
                // User2 is left free so the test can show that the new user takes the first gap
                // rather than the slot after the last user.
                IniFile.write("Domain1", "User1", "bob|1|0");
                IniFile.write("Domain1", "User3", "carol|1|0");
                VMEntity vme = new VMEntity();
                vme.addHostingConfig(Path.Combine(w.Vps, "alice"), Path.Combine(w.Ftp, "alice"), "alice", "pw", w.Template, w.ServU);
                vme.addVMConfig("m", "winNetEnterprise.vmx", "alice", "pw", "192.168.0.9", "50035", "alice", "pw", "192.168.0.1", "", "", "10", "512");

                new VMOperation("localhost", "", "", 902).createVM(vme);

                IniFile.FilePath = Path.Combine(w.ServU, "ServUDaemon.ini");
                Assert.Equal("alice|1|0", IniFile.read("Domain1", "User2"));
                Assert.Equal("carol|1|0", IniFile.read("Domain1", "User3"));
                // 19327352832 is 18 × 1024³ bytes.
                Assert.Equal("1|19327352832|0", IniFile.read("USER=alice|1", "DiskQuota"));
                // FTP access is allowed only from the VM's own IP.
                Assert.Equal("A|192.168.0.9", IniFile.read("USER=alice|1", "IPAccess1"));
                Assert.Equal(Path.Combine(w.Ftp, "alice") + "|RWAMLCDP", IniFile.read("USER=alice|1", "Access1"));
            }
        }

        [Fact]
        public void TypingFillsTheDerivedFields()
        {
            using (new World())
            using (frm_main form = new frm_main())
            {
                form.Show();
                // With no VPS registered, a new form proposes 192.168.0.3.
                Assert.Equal("192.168.0.3", Ui.Get<TextBox>(form, "tbx_VMIp").Text);

                Ui.Get<TextBox>(form, "tbx_VMManager").Text = "alice";
                Ui.Get<TextBox>(form, "tbx_VMSystemPassword").Text = "pw";
                Ui.Get<TextBox>(form, "tbx_VMIp").Text = "192.168.0.5";
                Assert.Equal("alice", Ui.Get<TextBox>(form, "tbx_VMFtpUser").Text);
                Assert.Equal("alice", Ui.Get<TextBox>(form, "tbx_serverFtpUser").Text);
                Assert.Equal("pw", Ui.Get<TextBox>(form, "tbx_VMFtpPassword").Text);
                Assert.Equal("pw", Ui.Get<TextBox>(form, "tbx_serverFtpPassword").Text);
                Assert.Equal("50015", Ui.Get<TextBox>(form, "tbx_VMFtpPort").Text);
                Assert.Equal("0-5-alice", Ui.Get<TextBox>(form, "tbx_VMMachineName").Text);

                // The destination and FTP folders are filled only when the manager field is left,
                // not while typing.
                Ui.Click(form, "tbx_VMManager_Leave");
                Assert.Equal("alice", Path.GetFileName(Ui.Get<TextBox>(form, "tbx_serverFtpDir").Text));
                Assert.Equal("alice-192.168.0.5", Path.GetFileName(Ui.Get<TextBox>(form, "tbx_VMDestinationDir").Text));

                Ui.Get<CheckBox>(form, "chkbx_PIp").Checked = true;
                Assert.False(Ui.Get<TextBox>(form, "tbx_VMgateway").ReadOnly);
                Ui.Get<CheckBox>(form, "chkbx_PIp").Checked = false;
                Assert.True(Ui.Get<TextBox>(form, "tbx_VMgateway").ReadOnly);
            }
        }

        [Fact]
        public void VMEntityFallsBackToDefaultsOnBadNumbers()
        {
            VMEntity vme = new VMEntity();
            // "port", "big" and "" are not numbers, so each falls back to its default: port 21,
            // volume "7" and memory 384. Setting the property later rejects a bad value the same
            // way.
            vme.addVMConfig("m", "p", "a", "pw", "ip", "port", "u", "pw", "gw", "d1", "d2", "big", "");
            Assert.Equal(21, vme.VM_ServU_Port);
            Assert.Equal("7", vme.VM_SecondVolumeSize);
            Assert.Equal(384, vme.VM_MemSize);
            vme.VM_SecondVolumeSize = "x";
            Assert.Equal("7", vme.VM_SecondVolumeSize);
        }
    }
}
