using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Timer = System.Windows.Forms.Timer;

namespace Lid57x_toolbox.Tests
{
    // The real Toolbox in a test's own process, with its settings folder, reader and tool log in a folder of
    // the test's, the installed version 1.0.0.0 in the registry; it answers message boxes and the save
    // dialog as a user would.
    public sealed class ToolboxRun : IDisposable
    {
        public const string RegistryKey = "SOFTWARE\\Cysavex ID\\LID57x toolbox\\";

        private readonly Timer dialogs = new Timer { Interval = 50 };
        private VendorServer.UpdateServer server;

        public ToolboxRun(string firmware = "")
        {
            this.Root = Path.Combine(Path.GetTempPath(), "lid57x-test-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(this.Root, "config"));
            Environment.SetEnvironmentVariable("LID57X_READER", Path.Combine(this.Root, "reader"));
            Environment.SetEnvironmentVariable("LID57X_TOOL_LOG", Path.Combine(this.Root, "tools.log"));
            Directory.CreateDirectory(this.AppData);
            using (var key = Registry.LocalMachine.CreateSubKey(RegistryKey))
            {
                key.SetValue("Version", "1.0.0.0");
                key.DeleteValue("OpenLegacyToolsForV6", false);
            }

            this.Reader(firmware);

            // Away from the window, so that only the tests hover over it
            Cursor.Position = Point.Empty;
            this.dialogs.Tick += (sender, e) => this.AnswerDialogs();
            this.dialogs.Start();
        }

        public string Root { get; }

        public string AppData => Path.Combine(this.Root, "config", "Cysavex ID", "LID57x toolbox");

        public Toolbox Toolbox { get; private set; }

        // What the message boxes said, and the answers to give them in turn (OK when none is left)
        public List<string> Messages { get; } = new List<string>();

        public Queue<DialogResult> Answers { get; } = new Queue<DialogResult>();

        // Done with each message before it is answered
        public Action<string> OnMessage { get; set; }

        // Whether the update server gives the length of its answers
        public bool SendLength { get; set; } = true;

        // Where the user saves the setup in the save dialog
        public string SaveAs { get; set; }

        public string[] ToolsStarted => File.Exists(Path.Combine(this.Root, "tools.log")) ? File.ReadAllLines(Path.Combine(this.Root, "tools.log")) : new string[0];

        public string Information => this.Field<Label>("lblInformation").Text;

        public string[] ShownTiles => this.Field<Control>("metroTilePanel").Controls.OfType<Button>()
            .Where(tile => tile.Visible).Select(tile => tile.Name).OrderBy(name => name).ToArray();

        public static void Raise(Control control, string onEvent)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void Pump(double seconds)
        {
            Pump(() => false, seconds);
        }

        public static bool Pump(Func<bool> until, double seconds = 3)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }

                Application.DoEvents();
                Thread.Sleep(20);
            }

            return true;
        }

        public void Reader(string firmware)
        {
            File.WriteAllText(Path.Combine(this.Root, "reader"), firmware);
        }

        // The vendor's update server stand-in, reached as the proxy, serving these files: setups hold the tool
        // stand-in, which logs that it ran; releasenotes.txt holds ReleaseNotes.
        public const string ReleaseNotes = "Faster reader detection.";

        public void Serve(params string[] files)
        {
            var site = Directory.CreateDirectory(Path.Combine(this.Root, "site")).FullName;
            foreach (var file in files)
            {
                File.Copy(Path.Combine(Application.StartupPath, "Soft57x", "Soft57x.exe"), Path.Combine(site, file));
            }

            File.WriteAllText(Path.Combine(site, "releasenotes.txt"), ReleaseNotes);
            this.server = new VendorServer.UpdateServer(site, 0, this.SendLength);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", this.server.Port);
        }

        // A proxy on a port where nothing answers
        public void ServeNothing()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            listener.Stop();
        }

        public Toolbox Start()
        {
            this.Toolbox = new Toolbox();
            this.Toolbox.Show();
            Pump(0.3);
            return this.Toolbox;
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Toolbox).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Toolbox);
        }

        public Button Tile(string item)
        {
            return (Button)this.Field<Control>("metroTilePanel").Controls[item];
        }

        // Waits until the tiles shown are these (the picture tile is always shown)
        public void ExpectTiles(params string[] items)
        {
            var expected = items.Concat(new[] { "metroItemPicture" }).OrderBy(name => name).ToArray();
            Pump(() => this.ShownTiles.SequenceEqual(expected), 3);
            Xunit.Assert.Equal(expected, this.ShownTiles);
        }

        public void Dispose()
        {
            this.dialogs.Stop();
            this.server?.Dispose();
            if (this.Toolbox != null && !this.Toolbox.IsDisposed)
            {
                this.Toolbox.Close();
            }

            Directory.Delete(this.Root, true);
        }

        private void AnswerDialogs()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(form => form.Visible).ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    this.Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    this.OnMessage?.Invoke(this.Messages.Last());
                    form.DialogResult = this.Answers.Count > 0 ? this.Answers.Dequeue() : DialogResult.OK;
                }
                else if (form != this.Toolbox && this.SaveAs != null && form.Enabled)
                {
                    var dialog = this.Field<SaveFileDialog>("saveDownloadFileDialog");
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = this.SaveAs;
                    var save = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);

                    // After this tick, so that the next answers the question whether to replace a file
                    save.BeginInvoke((Action)save.PerformClick);
                }
            }
        }
    }
}
