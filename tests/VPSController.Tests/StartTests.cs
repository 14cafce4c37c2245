using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VPSController.VpsForms;
using VPSController.VpsModule;
using Xunit;

namespace VPSController.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensEachToolWindowAndEachClosesAgain()
        {
            using (new World())
            using (VpsMain main = new VpsMain())
            {
                main.Show();
                List<string> dialogs = new List<string>();
                // Clicks every menu item. Message boxes are answered No and any other dialog is
                // cancelled.
                List<string> captions = Ui.Run(delegate
                {
                    foreach (ToolStripItem item in Ui.Get<MenuStrip>(main, "mstp_main").Items) item.PerformClick();
                }, DialogResult.No, delegate(Form dialog)
                {
                    dialogs.Add(dialog.GetType().Name);
                    Ui.Get<Button>(dialog, "btn_Cancel").PerformClick();
                });

                // Across all items only one message box appears. Answering No means Status loads
                // nothing.
                Assert.Equal(new[] { "VPS列表选择" }, captions);
                Assert.Equal(new[] { "VMProperty" }, dialogs);
                Form[] tools = main.OwnedForms;
                // Owned forms are listed in the order the menu items opened them.
                Assert.Equal(new[] { typeof(frm_main), typeof(ConnectVM), typeof(Status), typeof(VpsCommandLine), typeof(VpsLogicDrivers), typeof(UpdateFunction) },
                    tools.Select(f => f.GetType()).ToArray());
                Assert.NotNull(tools.OfType<UpdateFunction>().Single().Icon);
                foreach (Form tool in tools)
                {
                    tool.Close();
                    // Closing a modeless form disposes it.
                    Assert.True(tool.IsDisposed);
                }
            }
        }

        [Fact]
        public void VMPropertyClosesWithOk()
        {
            using (VMProperty property = new VMProperty())
            {
                DialogResult result = DialogResult.None;
                // ShowDialog blocks. The timer in Run runs inside the dialog's message loop and
                // presses OK there.
                Ui.Run(delegate { result = property.ShowDialog(); }, DialogResult.OK,
                    delegate(Form dialog) { Ui.Get<Button>(dialog, "btn_Ok").PerformClick(); });
                Assert.Equal(DialogResult.OK, result);
            }
        }
    }
}
