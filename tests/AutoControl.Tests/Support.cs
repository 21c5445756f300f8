using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AutoControl.Tests
{
    /// <summary>RemoteDb.db3 beside AutoControl.exe, laid anew from the seed.</summary>
    public static class TestDb
    {
        public static string Folder => Path.GetDirectoryName(typeof(CSlane).Assembly.Location);

        public static void Fresh()
        {
            File.Copy(Path.Combine(Folder, "RemoteDb.seed.db3"), Path.Combine(Folder, "RemoteDb.db3"), true);
        }
    }

    public static class Wait
    {
        public static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                try
                {
                    if (condition()) return true;
                }
                catch (Exception)
                {
                }
                Thread.Sleep(50);
            }
            return condition();
        }
    }

    /// <summary>
    /// Standard output, kept line by line as it passes: the LED and voice stand-in and the order
    /// service write there (and so does the test runner).
    /// </summary>
    public sealed class Output : TextWriter
    {
        static readonly Output instance = new Output();
        readonly List<string> lines = new List<string>();
        readonly StringBuilder current = new StringBuilder();
        TextWriter original;

        public static void Install()
        {
            if (Console.Out == instance) return;
            instance.original = Console.Out;
            Console.SetOut(instance);
        }

        public override Encoding Encoding => Encoding.UTF8;

        public override void Write(char value)
        {
            original.Write(value);
            lock (lines)
            {
                if (value == '\n')
                {
                    lines.Add(current.ToString().TrimEnd('\r'));
                    current.Clear();
                }
                else current.Append(value);
            }
        }

        public static int Mark
        {
            get { lock (instance.lines) return instance.lines.Count; }
        }

        public static List<string> Since(int mark)
        {
            lock (instance.lines) return instance.lines.Skip(mark).ToList();
        }

        /// <summary>Waits for a line written after mark that contains text.</summary>
        public static bool WaitFor(int mark, string text, int milliseconds = 10000)
        {
            return Wait.Until(() => Since(mark).Any(l => l.Contains(text)), milliseconds);
        }
    }

    /// <summary>Plays a UDP device: sends from 127.0.0.1:devicePort to the lane's 127.0.0.1:lanePort.</summary>
    public sealed class DevicePlayer : IDisposable
    {
        readonly Socket socket;
        readonly int lanePort;

        public DevicePlayer(int devicePort, int lanePort)
        {
            this.lanePort = lanePort;
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
            socket.Bind(new IPEndPoint(IPAddress.Loopback, devicePort));
            socket.ReceiveTimeout = 5000;
        }

        public void Send(params byte[] frame)
        {
            socket.SendTo(frame, new IPEndPoint(IPAddress.Loopback, lanePort));
        }

        public void Send(string text)
        {
            Send(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>A weighbridge frame, e.g. "+012340" for 12340 kg.</summary>
        public void Weigh(int kg)
        {
            Send(Encoding.ASCII.GetBytes("\x02+" + kg.ToString("D6") + "000\x03"));
        }

        /// <summary>The next datagram the lane sends to this device, or null after the timeout.</summary>
        public byte[] Receive()
        {
            byte[] buffer = new byte[2048];
            try
            {
                int n = socket.Receive(buffer);
                return buffer.Take(n).ToArray();
            }
            catch (SocketException)
            {
                return null;
            }
        }

        public void Dispose()
        {
            socket.Close();
        }
    }

    /// <summary>A window's private field, or one of its event handlers called as its control would call it.</summary>
    public static class Private
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string handler, object sender, EventArgs args)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new[] { sender, args });
        }
    }

    /// <summary>
    /// Runs an action on the current thread while a timer closes every message box it opens,
    /// and gives back the boxes' texts.
    /// </summary>
    public static class Boxes
    {
        public static List<string> Dismiss(Action action)
        {
            List<string> texts = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                        {
                            texts.Add((string)text.GetValue(form));
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }

    /// <summary>The order-service stand-in, run in this process on 127.0.0.1:8099 with stubs/OrderServer/orders.json.</summary>
    public static class OrderService
    {
        static bool started;

        public static void Start()
        {
            if (started) return;
            started = true;
            string orders = Path.Combine(TestDb.Folder, "orders.json");
            Thread thread = new Thread(() => Assembly.Load("OrderServer").EntryPoint.Invoke(null, new object[] { new[] { "8099", orders } }));
            thread.IsBackground = true;
            thread.Start();
            Wait.Until(() => new WebClient().DownloadString("http://127.0.0.1:8099/print") != null);
        }

        /// <summary>The service's answer to a check, as the lane asks it.</summary>
        public static string Check(string type, string value)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString("http://127.0.0.1:8099/check?type=" + type + "&value=" + Uri.EscapeDataString(value) + "&laneName=LANE01");
            }
        }
    }

    /// <summary>
    /// The program as a user starts it: Program.Main on its own STA thread, the seeded database, the
    /// order service and the lane service started by the main form.
    /// </summary>
    public abstract class ProgramFixture<TForm> : IDisposable where TForm : Form
    {
        public TForm Form { get; private set; }
        public CSlane Lane { get; private set; }

        protected ProgramFixture(params string[] args)
        {
            TestDb.Fresh();
            OrderService.Start();
            Output.Install();
            Thread ui = new Thread(() => typeof(CSlane).Assembly.EntryPoint.Invoke(null, new object[] { args }));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!Wait.Until(() => Application.OpenForms.OfType<TForm>().Any(), 60000))
                throw new InvalidOperationException("the main window did not open");
            Form = Application.OpenForms.OfType<TForm>().First();
            Lane = Field<CSlane>("CsLane");
            Wait.Until(() => Lane.Running, 60000);
        }

        /// <summary>Runs on the window's own thread.</summary>
        public T Ui<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        public void Ui(Action action)
        {
            Form.Invoke(action);
        }

        /// <summary>A private field of the main window, such as one of its panels or user controls.</summary>
        public T Field<T>(string name)
        {
            return Private.Field<T>(Form, name);
        }

        /// <summary>Calls one of the main window's own handlers on its thread.</summary>
        public void Handler(string name, object sender, EventArgs args)
        {
            Ui(() => Private.Call(Form, name, sender, args));
        }

        public void Dispose()
        {
        }
    }
}
