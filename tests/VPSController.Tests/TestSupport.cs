using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Quarovel.Tools.ConfigFile;
using VMCOMLib;
using VPSController;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VPSController.Tests
{
    /// <summary>
    /// A fresh host for one test: template, VPS, FTP and Serv-U folders in a temporary folder,
    /// VMConfig.ini beside the program pointing at them, and no VPS registered with the server.
    /// </summary>
    internal sealed class World : IDisposable
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The unique folder keeps tests from seeing each other's files.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "vpsc-" + Guid.NewGuid().ToString("N"));

        public World()
        {
            Directory.CreateDirectory(Template);
            Directory.CreateDirectory(Vps);
            Directory.CreateDirectory(ServU);
            File.Copy(Path.Combine(Bin, "vps-template/winNetEnterprise.vmx"), Path.Combine(Template, "winNetEnterprise.vmx"));
            // Removing the list unregisters every VPS left by an earlier test. File.Delete does
            // nothing if the file is absent.
            File.Delete(Path.Combine(Bin, "VmServer.list"));
            // FilePath is static and must be set before any write.
            IniFile.FilePath = Path.Combine(Bin, "VMConfig.ini");
            IniFile.write("EVTETO", "VMDestinationDir", Vps);
            IniFile.write("SERVER", "serverFtpDir", Ftp);
        }

        public string Template { get { return Path.Combine(Root, "template"); } }
        public string Vps { get { return Path.Combine(Root, "vps"); } }
        public string Ftp { get { return Path.Combine(Root, "ftp"); } }
        public string ServU { get { return Path.Combine(Root, "servu"); } }

        /// <summary>A VPS folder made from the template; its .vmx path.</summary>
        public string NewVps(string name, bool on)
        {
            string vmx = Path.Combine(Vps, name, "winNetEnterprise.vmx");
            Directory.CreateDirectory(Path.GetDirectoryName(vmx));
            File.Copy(Path.Combine(Template, "winNetEnterprise.vmx"), vmx);
            if (on) new VMOperation("", "", "", 0).startVM(vmx);
            return vmx;
        }

        public string Register(string vmx)
        {
            new VmServerCtlClass().RegisterVm(vmx);
            return vmx;
        }

        public void Dispose()
        {
            // The recursive delete throws if a file in the folder is still open.
            Directory.Delete(Root, true);
            File.Delete(Path.Combine(Bin, "VmServer.list"));
        }
    }

    /// <summary>Drives forms the way a user does, through their own handlers.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs the action; every message box it shows is answered with the given result.
        /// Returns the captions of those message boxes. Other dialogs are handed to onDialog.
        /// </summary>
        public static List<string> Run(Action action, DialogResult answer = DialogResult.OK, Action<Form> onDialog = null)
        {
            List<string> captions = new List<string>();
            List<Form> seen = new List<Form>();
            // This is a Windows Forms timer, so it ticks on the UI thread, and only while a
            // message loop runs. Because the action runs on the UI thread, ticks come from inside
            // the modal dialogs it opens.
            Timer timer = new Timer { Interval = 100 };
            DateTime giveUp = DateTime.Now.AddSeconds(20);
            timer.Tick += delegate
            {
                // The open forms are copied first, because closing a dialog changes
                // Application.OpenForms during the loop.
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    if (form.Visible && form.Modal && DateTime.Now > giveUp) form.DialogResult = DialogResult.Abort; // a dialog that would not close
                    // Each dialog is handled once, even if it stays visible for a few more ticks
                    // while it closes.
                    if (!form.Visible || !form.Modal || seen.Contains(form)) continue;
                    seen.Add(form);
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        captions.Add(form.Text);
                        // Setting DialogResult on a modal form closes it.
                        form.DialogResult = answer;
                    }
                    else if (onDialog != null)
                    {
                        onDialog(form);
                    }
                }
            };
            timer.Start();
            // The timer is disposed even when the action throws, so no later tick answers someone
            // else's dialog.
            try { action(); }
            finally { timer.Dispose(); }
            return captions;
        }

        public static T Get<T>(object form, string field)
        {
            // GetField returns null for an unknown name, which turns into a NullReferenceException
            // here.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Calls a form's event handler, as the control it is wired to does.</summary>
        public static List<string> Click(object form, string handler, DialogResult answer = DialogResult.OK)
        {
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            // Handlers get a null sender, so this only suits handlers that ignore their sender.
            return Run(delegate { method.Invoke(form, new object[] { null, EventArgs.Empty }); }, answer);
        }
    }

    /// <summary>The McService stand-in, on loopback for the whole test run.</summary>
    internal static class Agent
    {
        public static readonly string PluginDir = Path.Combine(Path.GetTempPath(), "vpsc-plugins-" + Guid.NewGuid().ToString("N"));
        private static McVpsService.McService _service;

        public static void Ensure()
        {
            if (_service != null) return;
            McVpsService.McService service = new McVpsService.McService(PluginDir);
            service.Start();
            // The field is set only after Start returns, so a failed start is tried again on the
            // next call.
            _service = service;
        }
    }
}
