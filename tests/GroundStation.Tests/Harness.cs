// Test harness: one STA UI thread with a message loop for the whole run, a watcher that closes
// the modal boxes the form shows (recording their text), and a base class that builds the real
// MainForm in a temporary folder and plays the flight controller on a socat pty pair.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Demo.WindowsForms;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GroundStation.Tests
{
    static class Ui
    {
        static Control marshal;
        static readonly List<string> boxes = new List<string>();
        // Buttons for the next boxes, in order; OK when empty.
        public static readonly ConcurrentQueue<DialogResult> Answers = new ConcurrentQueue<DialogResult>();
        // Paths typed into the next file dialogs, in order; Cancel when empty.
        public static readonly ConcurrentQueue<string> Files = new ConcurrentQueue<string>();

        static Ui()
        {
            // The form's threads, made from here on, format and parse numbers with '.'.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            // The UI thread may touch this class's statics only after this constructor ends.
            var ready = new ManualResetEvent(false);
            Control c = null;
            Exception failed = null;
            var t = new Thread(() =>
            {
                try
                {
                    c = new Control();
                    _ = c.Handle;
                    var watcher = new System.Windows.Forms.Timer { Interval = 50 };
                    watcher.Tick += (s, e) => CloseModal();
                    watcher.Start();
                }
                catch (Exception e)
                {
                    failed = e;
                }
                ready.Set();
                if (failed == null)
                {
                    Application.Run();
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
            if (failed != null)
            {
                throw failed;
            }
            marshal = c;
        }

        // Mono keeps a message box's text in a private field of its MessageBoxForm, and a file
        // dialog's name box and Open/Save button in its FileDialog, the owner of its form. The
        // newest form is the one in front.
        static void CloseModal()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse())
            {
                var dialog = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as FileDialog;
                if (f.Visible && dialog != null)
                {
                    // Clicked after this tick, so that the next ticks close a box that the click opens.
                    bool file = Files.TryDequeue(out string path);
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                    marshal.BeginInvoke((MethodInvoker)Field<Button>(dialog, file ? "openSaveButton" : "cancelButton").PerformClick);
                    return;
                }
                var field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                var licence = f as Demo.WindowsForms.Forms.Message;
                if (f.Visible && (field != null || licence != null))
                {
                    lock (boxes)
                    {
                        boxes.Add(licence != null ? licence.richTextBox1.Text : (string)field.GetValue(f));
                    }
                    f.DialogResult = Answers.TryDequeue(out DialogResult r) ? r : DialogResult.OK;
                    return;
                }
            }
        }

        static T Field<T>(object o, string name)
        {
            return (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // The texts of the boxes closed since the last call.
        public static string[] Boxes()
        {
            lock (boxes)
            {
                var all = boxes.ToArray();
                boxes.Clear();
                return all;
            }
        }

        public static T Get<T>(Func<T> f)
        {
            if (!marshal.InvokeRequired)
            {
                return f();
            }
            T r = default(T);
            Exception err = null;
            var done = marshal.BeginInvoke((MethodInvoker)(() =>
            {
                try
                {
                    r = f();
                }
                catch (TargetInvocationException e)
                {
                    err = e.InnerException;
                }
                catch (Exception e)
                {
                    err = e;
                }
            }));
            if (!done.AsyncWaitHandle.WaitOne(30000))
            {
                throw new TimeoutException("UI thread still busy after 30 s");
            }
            if (err != null)
            {
                ExceptionDispatchInfo.Capture(err).Throw();
            }
            return r;
        }

        public static void Do(Action a)
        {
            Get<object>(() => { a(); return null; });
        }
    }

    public abstract class FormTest : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "gs-" + Guid.NewGuid().ToString("N"));
        protected MainForm Form;
        // The boxes the form showed while it started.
        protected readonly string[] StartBoxes;
        Process socat;
        FileStream fcIn, fcOut;
        readonly BlockingCollection<byte> rx = new BlockingCollection<byte>();

        protected FormTest()
        {
            Ui.Boxes();
            Directory.CreateDirectory(Dir);
            Open();
            StartBoxes = Ui.Boxes();
        }

        // As Program.Main does, with the form's folder as the current one.
        protected void Open()
        {
            Form = Ui.Get(() =>
            {
                Environment.CurrentDirectory = Dir;
                var f = new MainForm();
                f.Show();
                return f;
            });
        }

        protected void Close()
        {
            Ui.Do(() =>
            {
                Form.Close();
                Form.Dispose();
            });
        }

        public void Dispose()
        {
            try
            {
                if (!Form.IsDisposed)
                {
                    Close();
                }
            }
            finally
            {
                if (socat != null)
                {
                    socat.Kill();
                    socat.WaitForExit();
                    fcIn?.Dispose();
                    fcOut?.Dispose();
                }
                Directory.Delete(Dir, true);
            }
        }

        protected static readonly string[] Loops = { "RollInner", "RollOuter", "PitchInner", "PitchOuter", "YawAngle", "YawRate" };

        protected GMapControl Map
        {
            get { return C<GMapControl>("MainMap"); }
        }

        protected T C<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        protected string Text(string name)
        {
            return Ui.Get(() => C<Control>(name).Text);
        }

        protected Color Back(string name)
        {
            return Ui.Get(() => C<Control>(name).BackColor);
        }

        protected void Set(string name, string text)
        {
            Ui.Do(() => C<Control>(name).Text = text);
        }

        protected void Check(string name, bool on = true)
        {
            Ui.Do(() =>
            {
                var c = C<Control>(name);
                if (c is RadioButton r)
                {
                    r.Checked = on;
                }
                else
                {
                    ((CheckBox)c).Checked = on;
                }
            });
        }

        // Raises a control's event through its protected On... method, as a user action would.
        protected static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        protected void Click(string name)
        {
            Ui.Do(() =>
            {
                var c = C<Control>(name);
                Assert.True(c.Enabled, name + " is disabled");
                Raise(c, "OnClick", EventArgs.Empty);
            });
        }

        // Presses a key in a box; true when its KeyPress handler lets the key through.
        protected bool Key(string name, char k)
        {
            return Ui.Get(() =>
            {
                var e = new KeyPressEventArgs(k);
                Raise(C<Control>(name), "OnKeyPress", e);
                return !e.Handled;
            });
        }

        // Types text key by key: what the handler lets through goes into the box.
        protected string Type(string name, string keys)
        {
            foreach (char k in keys.Where(c => Key(name, c)))
            {
                Ui.Do(() => C<Control>(name).Text += k);
            }
            return Text(name);
        }

        // Picks the first map type other than the start one and closes the drop-down.
        protected GMapProvider PickMapType()
        {
            return Ui.Get(() =>
            {
                var combo = C<ComboBox>("comboBoxMapType");
                var p = combo.Items.Cast<GMapProvider>().First(x => x != GMapProviders.GoogleMap);
                combo.SelectedItem = p;
                Raise(combo, "OnDropDownClosed", EventArgs.Empty);
                return p;
            });
        }

        protected static void Until(Func<bool> done, string what, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < ms, "timed out waiting for " + what);
                Thread.Sleep(25);
            }
        }

        // Starts a pty pair and opens its FC end here.
        protected void StartFc()
        {
            socat = Process.Start(new ProcessStartInfo("socat", "-d pty,raw,echo=0,link=" + Dir + "/gs pty,raw,echo=0,link=" + Dir + "/fc") { UseShellExecute = false });
            Until(() => File.Exists(Dir + "/gs") && File.Exists(Dir + "/fc"), "socat links");
            fcIn = new FileStream(Dir + "/fc", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            fcOut = new FileStream(Dir + "/fc", FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            new Thread(() =>
            {
                try
                {
                    int b;
                    while ((b = fcIn.ReadByte()) >= 0)
                    {
                        rx.Add((byte)b);
                    }
                }
                catch
                {
                }
            }) { IsBackground = true }.Start();
        }

        // Connects the form to the GS end, as a user would.
        protected void Connect()
        {
            if (socat == null)
            {
                StartFc();
            }
            Ui.Do(() =>
            {
                C<ComboBox>("comboBoxComPort").Text = Dir + "/gs";
                var baud = C<ComboBox>("comboBoxBaudRate");
                baud.SelectedIndex = baud.FindStringExact("115200");
            });
            Click("buttonOpenPort");
            Assert.Equal("Serial Connected", Text("label5"));
        }

        // An FC frame: 'F','C',id, the values from byte 3 on, byte 19 = 0xFF - sum(0..18).
        protected static byte[] Frame(byte id, params object[] values)
        {
            var f = new byte[20];
            f[0] = (byte)'F';
            f[1] = (byte)'C';
            f[2] = id;
            int at = 3;
            foreach (var v in values)
            {
                var b = v is byte x ? new[] { x } : (byte[])typeof(BitConverter).GetMethod("GetBytes", new[] { v.GetType() }).Invoke(null, new[] { v });
                b.CopyTo(f, at);
                at += b.Length;
            }
            f[19] = FcSum(f);
            return f;
        }

        protected static byte FcSum(byte[] f)
        {
            return (byte)(0xFF - f.Take(19).Sum(b => b));
        }

        protected static byte[] Attitude(short roll, short pitch, ushort yaw, short alt, short refRoll = 0, short refPitch = 0, ushort refYaw = 0, short refAlt = 0)
        {
            return Frame(16, roll, pitch, yaw, alt, refRoll, refPitch, refYaw, refAlt);
        }

        protected static byte[] Gps(double lat, double lng, ushort batt, byte swA = 0, byte swC = 0, byte failSafe = 0, byte home = 0)
        {
            return Frame(17, (int)Math.Round(lat * 1e7), (int)Math.Round(lng * 1e7), batt, swA, swC, failSafe, home);
        }

        protected void Fc(params byte[][] frames)
        {
            foreach (var f in frames)
            {
                fcOut.Write(f, 0, f.Length);
            }
            fcOut.Flush();
        }

        // Bytes the ground station sent, n of them, each within 3 s.
        protected byte[] Gs(int n = 20)
        {
            var b = new byte[n];
            for (int i = 0; i < n; i++)
            {
                Assert.True(rx.TryTake(out b[i], 3000), "GS sent " + i + " of " + n + " bytes");
            }
            return b;
        }

        protected void NothingSent()
        {
            Thread.Sleep(300);
            Assert.Empty(rx);
        }

        // A GS gain frame: 'G','S',id, P I D floats at 3, 7, 11, byte 19 = 0xFF - sum(0..17).
        protected static void AssertGainFrame(byte[] f, byte id, float p, float i, float d)
        {
            Assert.Equal(new byte[] { (byte)'G', (byte)'S', id }, f.Take(3));
            Assert.Equal(new[] { p, i, d }, new[] { BitConverter.ToSingle(f, 3), BitConverter.ToSingle(f, 7), BitConverter.ToSingle(f, 11) });
            Assert.Equal((byte)(0xFF - f.Take(18).Sum(b => b)), f[19]);
        }
    }
}
