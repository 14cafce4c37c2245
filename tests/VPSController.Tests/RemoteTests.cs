using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using McVpsService.Model;
using VPSController.BLL;
using VPSController.BLL.CommandLine;
using VPSController.VpsForms;
using Xunit;

namespace VPSController.Tests
{
    public class RemoteTests
    {
        public RemoteTests()
        {
            // The constructor runs before every test, but Ensure starts the shared agent only on
            // the first call, so every test talks to the same loopback service.
            Agent.Ensure();
        }

        [Fact]
        public void CommandLineRunsCommandsOnTheVpsUntilExit()
        {
            using (World w = new World())
            using (VpsCommandLine form = new VpsCommandLine())
            {
                string vmx = w.NewVps("a", true);
                form.Show();
                ComboBox list = Ui.Get<ComboBox>(form, "cbx_VpsList");
                RichTextBox console = Ui.Get<RichTextBox>(form, "rtbx_Command");
                Assert.Equal(vmx, list.Items.Cast<string>().Single());
                list.SelectedIndex = 0;
                Assert.Empty(Ui.Click(form, "btn_startCMD_Click"));
                Assert.False(list.Enabled);

                // Appending a line that ends in a newline is what sends it. An empty result means
                // no message box appeared.
                Assert.Empty(Ui.Run(delegate { console.Text += "echo hello\n"; }));
                Assert.Contains(">>echo hello\nhello\n", console.Text);
                Assert.EndsWith(">>", console.Text);
                Assert.Empty(Ui.Run(delegate { console.Text += "echo again\n"; }));
                Assert.Contains(">>echo again\nagain\n", console.Text);

                Assert.Empty(Ui.Run(delegate { console.Text += "cls\n"; }));
                Assert.DoesNotContain("hello", console.Text);
                Assert.EndsWith(">>", console.Text);

                // Exit shows exactly one message box, gives the VPS list and the start button
                // back, and closes the channel, so a later send throws.
                Assert.Equal(new[] { "RobinKestrel.警告." }, Ui.Run(delegate { console.Text += "exit\n"; }));
                Assert.True(list.Enabled);
                Assert.True(Ui.Get<Button>(form, "btn_startCMD").Enabled);
                Assert.ThrowsAny<Exception>(() => Command.send("echo gone"));
            }
        }

        [Fact]
        public void LogicDriversShowsEachDriveWithItsSizes()
        {
            using (World w = new World())
            using (VpsLogicDrivers form = new VpsLogicDrivers())
            {
                w.NewVps("a", true);
                form.Show();
                RichTextBox info = Ui.Get<RichTextBox>(form, "rtbx_HarddiskInfo");

                // With no VPS selected, one message box with an empty caption is shown and the
                // result box keeps its waiting text.
                Assert.Equal(new[] { "" }, Ui.Click(form, "btn_startCMD_Click"));
                Assert.Equal("等待结果...", info.Text);

                Ui.Get<ComboBox>(form, "cbx_VpsList").SelectedIndex = 0;
                Assert.Empty(Ui.Click(form, "btn_startCMD_Click"));
                string root = Path.GetPathRoot(World.Bin);
                // The agent runs on this machine, so the drive it reports is the one that holds
                // the test binaries. The size uses the same {0:N} format as the form.
                Assert.Contains(root + Environment.NewLine + string.Format("硬盘总大小:{0:N} bytes", new DriveInfo(root).TotalSize), info.Text);
                Assert.Contains("硬盘可用大小:", info.Text);
            }
        }

        [Fact]
        public void LogicDriversShowsTheSizesThatTheVpsSendsAndRefusesOtherReplies()
        {
            using (World w = new World())
            using (VpsLogicDrivers form = new VpsLogicDrivers())
            {
                string vmx = w.NewVps("a", false);
                File.WriteAllText(vmx, File.ReadAllText(vmx).Replace("127.0.0.1", "127.0.0.3"));
                new VMOperation("", "", "", 0).startVM(vmx);
                form.Show();
                Ui.Get<ComboBox>(form, "cbx_VpsList").SelectedIndex = 0;

                // AnswerOnce starts listening before it returns, so the click below cannot connect
                // before the listener is up.
                Thread agent = AnswerOnce("127.0.0.3", new[] { new LogicDriver { Name = "C:\\", TotalSize = 1000, TotalFreeSpace = 600, AvailableFreeSpace = 500 } });
                Assert.Empty(Ui.Click(form, "btn_startCMD_Click"));
                agent.Join();
                Assert.Contains(string.Join(Environment.NewLine, "C:\\", string.Format("硬盘总大小:{0:N} bytes", 1000L),
                    string.Format("硬盘剩余大小:{0:N} bytes", 600L), string.Format("硬盘可用大小:{0:N} bytes", 500L)), Ui.Get<RichTextBox>(form, "rtbx_HarddiskInfo").Text);

                agent = AnswerOnce("127.0.0.3", new ArrayList());
                LogicDrivers drivers = new LogicDrivers(vmx);
                drivers.initializeChannel();
                // A reply whose Result is not the expected drive list must make receive throw
                // SerializationException.
                Assert.Throws<SerializationException>(() => drivers.receive());
                // Joining waits until the one-shot listener has stopped, so the port is free
                // before the World is disposed.
                agent.Join();
            }
        }

        [Fact]
        public void LogicDriversReportsAVpsThatIsOff()
        {
            using (World w = new World())
            using (VpsLogicDrivers form = new VpsLogicDrivers())
            {
                w.NewVps("a", false);
                form.Show();
                Ui.Get<ComboBox>(form, "cbx_VpsList").SelectedIndex = 0;
                // A VPS that is off produces two message boxes and no sizes.
                Assert.Equal(2, Ui.Click(form, "btn_startCMD_Click").Count);
                Assert.DoesNotContain("硬盘总大小", Ui.Get<RichTextBox>(form, "rtbx_HarddiskInfo").Text);
                // Assert.Throws matches the exact type, so this requires a plain Exception and not
                // a subclass.
                Assert.Throws<Exception>(() => new LogicDrivers(Path.Combine(w.Vps, "a", "winNetEnterprise.vmx")).initializeChannel());
            }
        }

        [Fact]
        public void UpdateSendsThePluginToOneVpsOrToAll()
        {
            using (World w = new World())
            using (UpdateFunction form = new UpdateFunction())
            {
                w.NewVps("a", true);
                w.NewVps("b", true);
                string plugin = Path.Combine(w.Root, "McPlugin.dll");
                File.WriteAllBytes(plugin, new byte[] { 1, 2, 3 });
                form.Show();
                Ui.Get<TextBox>(form, "tbx_updateFile").Text = plugin;
                RichTextBox log = Ui.Get<RichTextBox>(form, "rtbx_updateLog");

                Ui.Get<ComboBox>(form, "cbx_VpsList").SelectedIndex = 0;
                Assert.Empty(Ui.Click(form, "btn_Update_Click"));
                Assert.Equal(1, Count(log.Text, "127.0.0.1:" + Environment.NewLine + "更新成功."));
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(Agent.PluginDir, "McPlugin.dll")));

                Ui.Get<CheckBox>(form, "cbx_updateAll").Checked = true;
                Assert.Empty(Ui.Click(form, "btn_Update_Click"));
                // Updating all adds two lines, because both VPS resolve to 127.0.0.1. That makes
                // three in all.
                Assert.Equal(3, Count(log.Text, "127.0.0.1:" + Environment.NewLine + "更新成功."));
                // Both values are back to their idle state when the click returns, so the click
                // waits for every update thread.
                Assert.Equal(0, UpdateSystemFunction.ThreadWorking);
                Assert.Empty(UpdateSystemFunction.Result);
            }
        }

        [Fact]
        public void UpdateReportsFailureForAVpsThatIsOffOrHasNoAgentOrNoFile()
        {
            using (World w = new World())
            using (UpdateFunction form = new UpdateFunction())
            {
                w.NewVps("a", false);
                string noAgent = w.NewVps("b", false);
                File.WriteAllText(noAgent, File.ReadAllText(noAgent).Replace("127.0.0.1", "127.0.0.2"));
                new VMOperation("", "", "", 0).startVM(noAgent);
                w.NewVps("c", true);
                string plugin = Path.Combine(w.Root, "McPlugin.dll");
                File.WriteAllBytes(plugin, new byte[] { 1 });
                form.Show();
                Ui.Get<TextBox>(form, "tbx_updateFile").Text = plugin;
                Ui.Get<CheckBox>(form, "cbx_updateAll").Checked = true;
                RichTextBox log = Ui.Get<RichTextBox>(form, "rtbx_updateLog");

                Assert.Empty(Ui.Click(form, "btn_Update_Click"));
                Assert.Equal(1, Count(log.Text, "0.0.0.0:" + Environment.NewLine + "更新失败."));
                Assert.Equal(1, Count(log.Text, "127.0.0.2:" + Environment.NewLine + "更新失败."));
                Assert.Equal(1, Count(log.Text, "127.0.0.1:" + Environment.NewLine + "更新成功."));
                Assert.Equal(0, UpdateSystemFunction.ThreadWorking);

                Ui.Get<TextBox>(form, "tbx_updateFile").Text = Path.Combine(w.Root, "missing.dll");
                Assert.Empty(Ui.Click(form, "btn_Update_Click"));
                // Only the running VPS with an agent gets as far as reading the file, so only it
                // logs this failure.
                Assert.Equal(1, Count(log.Text, "127.0.0.1:" + Environment.NewLine + "更新失败."));
                Assert.Equal(0, UpdateSystemFunction.ThreadWorking);
            }
        }

        /// <summary>An agent at the given address that answers one request with the given result.</summary>
        private static Thread AnswerOnce(string ip, object result)
        {
            // The listener binds to the given loopback address on the service port, next to the
            // shared agent on 127.0.0.1.
            TcpListener listener = new TcpListener(IPAddress.Parse(ip), McServiceChannel.McServicePort);
            listener.Start();
            Thread agent = new Thread(delegate()
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    CommunicationData data = (CommunicationData)formatter.Deserialize(client.GetStream());
                    // The request object is sent back with only Result replaced, so every other
                    // field goes back exactly as it came in.
                    data.Result = result;
                    formatter.Serialize(client.GetStream(), data);
                }
                // The listener stops after one request, so a later AnswerOnce can bind the same
                // address and port.
                listener.Stop();
            });
            agent.Start();
            return agent;
        }

        private static int Count(string text, string part)
        {
            // Counts occurrences that do not overlap. For "abab" and "ab" this gives (4 - 0) / 2 =
            // 2. An empty part divides by zero.
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }
    }
}
