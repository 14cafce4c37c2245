using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VMCOMLib;
using VPSController.VpsForms;
using VPSController.VpsModule;
using VPSController.VpsUtility;
using Xunit;

namespace VPSController.Tests
{
    public class VmTests
    {
        private static VmExecutionState StateOf(string vmx)
        {
            return new VMOperation("", "", "", 0).getState(vmx).State;
        }

        [Fact]
        public void ConnectVMShowsTheVpsAndSwitchesItsPower()
        {
            using (World w = new World())
            using (ConnectVM form = new ConnectVM())
            {
                // ConnectVM works on a registered VPS, so the new one is registered first.
                string vmx = w.Register(w.NewVps("a", false));
                Ui.Get<TextBox>(form, "tbx_filePath").Text = vmx;
                RichTextBox log = Ui.Get<RichTextBox>(form, "rtbx_VmInfo");

                Assert.Empty(Ui.Click(form, "Btn_viewState_Click"));
                Assert.Contains("[系统状态]: vmExecutionState_Off", log.Text);
                // A VPS that is off shows no IP line.
                Assert.DoesNotContain("[当前IP]", log.Text);

                Assert.Empty(Ui.Click(form, "btn_startVM_Click"));
                Assert.Equal(VmExecutionState.vmExecutionState_On, StateOf(vmx));
                Assert.Empty(Ui.Click(form, "Btn_viewState_Click"));
                // These values come from the template .vmx and from the VPS having just been
                // started.
                foreach (string line in new[] { "[虚拟机ID]: 1", "[系统名称]: winNetEnterprise", "[系统类型]: winNetEnterprise", "[系统状态]: vmExecutionState_On",
                    "[CPU个数]: 1", "[内存大小]: 384", "[当前IP]: 127.0.0.1", "[当前MAC]: 00:0c:29:3e:5a:71", "[磁盘01]: winNetEnterprise.vmdk" })
                {
                    Assert.Contains(line, log.Text);
                }

                // After a suspend, start resumes the VPS.
                Assert.Empty(Ui.Click(form, "btn_suspended_Click"));
                Assert.Equal(VmExecutionState.vmExecutionState_Suspended, StateOf(vmx));
                Assert.Empty(Ui.Click(form, "btn_startVM_Click"));
                Assert.Equal(VmExecutionState.vmExecutionState_On, StateOf(vmx));
                Assert.Empty(Ui.Click(form, "btn_restart_Click"));
                Assert.Contains("重启成功", log.Text);
                Assert.Empty(Ui.Click(form, "btn_poweroff_Click"));
                Assert.Equal(VmExecutionState.vmExecutionState_Off, StateOf(vmx));
            }
        }

        [Fact]
        public void ConnectVMRefusesStatesThatDoNotAllowTheOperationAndAnEmptyPath()
        {
            using (World w = new World())
            using (ConnectVM form = new ConnectVM())
            {
                string[] power = { "btn_suspended_Click", "btn_restart_Click", "btn_poweroff_Click" };
                foreach (string handler in power.Concat(new[] { "btn_startVM_Click", "Btn_viewState_Click" }))
                {
                    // With an empty path every handler shows the same message box and touches no
                    // VPS.
                    Assert.Equal(new[] { "未完成错误" }, Ui.Click(form, handler));
                }

                string vmx = w.NewVps("a", false);
                Ui.Get<TextBox>(form, "tbx_filePath").Text = vmx;
                foreach (string handler in power)
                {
                    // Power operations on a VPS that is off are refused and leave it off.
                    Assert.Equal(new[] { "操作失败" }, Ui.Click(form, handler));
                }
                Assert.Equal(VmExecutionState.vmExecutionState_Off, StateOf(vmx));

                new VMOperation("", "", "", 0).startVM(vmx);
                Assert.Equal(new[] { "操作失败" }, Ui.Click(form, "btn_startVM_Click"));
                Assert.Equal(VmExecutionState.vmExecutionState_On, StateOf(vmx));

                Ui.Get<TextBox>(form, "tbx_filePath").Text = Path.Combine(w.Vps, "missing", "winNetEnterprise.vmx");
                Assert.Equal(new[] { "操作失败" }, Ui.Click(form, "Btn_viewState_Click"));
                Button view = Ui.Get<Button>(form, "btn_viewState");
                // After a failed view the button is enabled again and gets its text back.
                Assert.True(view.Enabled);
                Assert.Equal("查看状态", view.Text);
            }
        }

        [Fact]
        public void StatusListsTheRegisteredVpsOnYesAndOnRefresh()
        {
            using (World w = new World())
            using (Status form = new Status())
            {
                string first = w.Register(w.NewVps("a", true));
                string second = w.Register(w.NewVps("b", false));
                ListView list = Ui.Get<ListView>(form, "lv_VPS");

                // Status asks its question on Show. Yes loads the VPS in registration order, with
                // the name in the item text and the .vmx path in the second column.
                Assert.Equal(new[] { "VPS列表选择" }, Ui.Run(form.Show, DialogResult.Yes));
                Assert.Equal(new[] { first, second }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
                Assert.Equal("winNetEnterprise", list.Items[0].Text);

                string third = w.Register(w.NewVps("c", false));
                Assert.Empty(Ui.Click(form, "btn_refreshVPS_Click"));
                Assert.Equal(new[] { first, second, third }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
            }
        }

        [Fact]
        public void StatusLoadsNothingOnNo()
        {
            using (World w = new World())
            using (Status form = new Status())
            {
                w.Register(w.NewVps("a", false));
                Assert.Equal(new[] { "VPS列表选择" }, Ui.Run(form.Show, DialogResult.No));
                Assert.Empty(Ui.Get<ListView>(form, "lv_VPS").Items);
            }
        }

        [Fact]
        public void GsxVMReadsHardwareAndRunState()
        {
            using (World w = new World())
            {
                string vmx = w.NewVps("a", true);
                GsxVM vm = new GsxVM(Path.GetDirectoryName(vmx));
                // Reading anything before Connect throws a plain Exception.
                Assert.Throws<Exception>(() => vm.getVmSysInfo(GsxVmHardwareType.IP));
                Assert.Throws<Exception>(() => vm.IsRunning);
                vm.Connect();

                Assert.Equal("56 4d 2a 1c 7e 3b 90 12-4f 6a 2d 88 91 c4 0e 5b", vm.getVmSysInfo(GsxVmHardwareType.BIOS));
                Assert.Equal("00:0c:29:3e:5a:71", vm.getVmSysInfo(GsxVmHardwareType.MAC));
                Assert.Equal("384", vm.getVmSysInfo(GsxVmHardwareType.MEMORY));
                Assert.Equal("127.0.0.1", vm.getVmSysInfo(GsxVmHardwareType.IP));
                Assert.True(vm.IsRunning);

                new VMOperation("", "", "", 0).suspendVM(vmx);
                Assert.True(vm.IsPause);
                Assert.False(vm.IsRunning);
                Assert.Equal("0.0.0.0", vm.getVmSysInfo(GsxVmHardwareType.IP));

                new VMOperation("", "", "", 0).startVM(vmx);
                new VMOperation("", "", "", 0).stopVM(vmx);
                Assert.True(vm.IsPowerOff);
                Assert.False(vm.IsPause);
            }
        }

        [Fact]
        public void GsxVMListsDisksAndSkipsThoseNotPresent()
        {
            using (World w = new World())
            {
                string vmx = w.NewVps("a", false);
                GsxVM vm = new GsxVM(Path.GetDirectoryName(vmx), "winNetEnterprise.vmx");
                vm.Connect();

                SCSI first = Assert.Single(vm.getSCSI());
                Assert.Equal("TRUE", first.present);
                Assert.Equal("winNetEnterprise.vmdk", first.fileName);
                Assert.Empty(vm.getIDE());

                // The file is changed after Connect and the next calls see the change, so the
                // disks are read from the file on every call. scsi0:1 is not present and is left
                // out.
                File.WriteAllText(vmx, File.ReadAllText(vmx).Replace("ide0:0.present = \"FALSE\"", "ide0:0.present = \"TRUE\"")
                    + "scsi0:1.present = \"FALSE\"\nscsi0:2.present = \"TRUE\"\nscsi0:2.fileName = \"data.vmdk\"\n"
                    + "ide0:0.fileName = \"cd.iso\"\nide0:0.deviceType = \"cdrom-image\"\n");
                Assert.Equal(new[] { "winNetEnterprise.vmdk", "data.vmdk" }, vm.getSCSI().Select(disk => disk.fileName));
                IDE cdrom = vm.getIDE().Single();
                Assert.Equal("cd.iso", cdrom.fileName);
                Assert.Equal("cdrom-image", cdrom.deviceType);
            }
        }

        [Fact]
        public void GsxVMRefusesAFolderWithMoreThanOneConfigFile()
        {
            using (World w = new World())
            {
                string vmx = w.NewVps("a", false);
                File.Copy(vmx, Path.Combine(Path.GetDirectoryName(vmx), "other.vmx"));
                // A folder with two .vmx files is refused in the constructor.
                Exception e = Assert.Throws<Exception>(() => new GsxVM(Path.GetDirectoryName(vmx)));
                Assert.Contains("多份", e.Message);
            }
        }
    }
}
