/*
 * Test helpers for driving a Windows Forms product inside the test process. ModalCloser polls the
 * open forms on a UI timer and answers any modal ones. Ui reaches non-public members by reflection
 * and pumps the message loop. Licence sets the registry licence state and runs a Python licence
 * server on a loopback port. Tests run one at a time because the registry keys, the environment
 * variable and the static server process are shared, and the collection fixture kills the server
 * when the collection ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonFiles;
using Microsoft.Win32;
using VWChecker;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Closes every modal window (message box or dialog) that opens while it lives, noting its
    /// caption and texts, and answers with what answer gives for it.
    /// </summary>
    internal sealed class ModalCloser : IDisposable
    {
        /// <summary>
        /// One entry per modal form, in the order it was found: the type name, the caption, then
        /// the nested control texts.
        /// </summary>
        public readonly List<string> Seen = new List<string>();
        /// <summary>
        /// Remembers answered forms, so a dialog still open on the next tick is not recorded or
        /// answered twice.
        /// </summary>
        private readonly HashSet<Form> handled = new HashSet<Form>();
        /// <summary>
        /// A Forms timer ticks on the UI thread, so it only fires while that thread pumps messages,
        /// for example inside ShowDialog's own loop or in Ui.Pump.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public ModalCloser(Func<Form, DialogResult> answer = null)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Setting DialogResult on a modal form ends its ShowDialog call. With no
                    // answer function, every dialog gets Cancel.
                    if (form.Modal && handled.Add(form))
                    {
                        Seen.Add(form.GetType().Name + ": " + form.Text + " | " + Texts(form));
                        form.DialogResult = answer == null ? DialogResult.Cancel : answer(form);
                    }
                }
            };
            timer.Start();
        }

        private static string Texts(Control control)
        {
            // Depth-first: each child's text is joined directly to its descendants' texts, and
            // subtrees with no text at all are dropped.
            return string.Join(" | ", control.Controls.Cast<Control>().Select(c => c.Text + Texts(c)).Where(t => t.Length > 0));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    internal static class Ui
    {
        public static T Get<T>(object owner, string field)
        {
            // Only instance non-public fields visible on the runtime type are found. An unknown
            // name makes GetField return null, and the next call then throws
            // NullReferenceException.
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>Lets the message loop run until done holds, or the timeout passes.</summary>
        public static void Pump(Func<bool> done, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // done is checked before each pass, so a condition that already holds returns at once.
            // A timeout returns silently, so callers must check the outcome themselves.
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>The licence object as Startup2 creates it, its store, and the licence-server stand-in.</summary>
    internal static class Licence
    {
        public static readonly string Name = ProductInfocs.AppliactionName.CADConverter + "-" + ProductInfocs.ProductName.DXF_Converter;
        public static readonly string TrialKey = productNameForReg.getstring(Name);
        private static Process server;

        /// <summary>Creates the licence object first, as Startup2 does before it opens Help.</summary>
        static Licence()
        {
            // Reading Object forces the licence to be created as soon as this class is first
            // touched.
            Object.ToString();
        }

        public static VWLicense Object
        {
            get { return VWLicense.License(ProductInfocs.AppliactionName.CADConverter.ToString(), ProductInfocs.ProductName.DXF_Converter.ToString()); }
        }

        /// <summary>No trial data and no activation: the state of a first start.</summary>
        public static void Reset()
        {
            // Passing false means a missing key is not an error, so Reset also works on a machine
            // with no licence state.
            Registry.CurrentUser.DeleteSubKeyTree(TrialKey, false);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\VWChecker", true))
            {
                if (key != null)
                {
                    key.DeleteValue(Name, false);
                }
            }
        }

        public static void TrialStarted(int daysAgo)
        {
            Reset();
            // The stored start time is now minus daysAgo (for example, 10 stores the time ten days
            // back), written in the current culture with a fixed suffix and then encrypted.
            new Storage.LicenseStore().WriteLicense(TrialKey, VMCommon.VMStringCipher.Encrypt(DateTime.Now.AddDays(-daysAgo) + "MMH15", "MMH"));
        }

        /// <summary>Starts stubs/license_server.py on a free loopback port and points LICENSE_SERVER at it.</summary>
        public static void UseStandInServer()
        {
            // The guard starts only one server for the whole collection, however many tests call
            // this.
            if (server == null)
            {
                // Port 0 lets the OS choose a free port. The probe is stopped at once so the
                // script can bind that port.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/license_server.py"));
                server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + port) { UseShellExecute = false });
                // Retries a TCP connect for up to the default five seconds. If the server never
                // answers, the method carries on anyway.
                Ui.Pump(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
                // The variable is set for the whole process, so any code here that reads
                // LICENSE_SERVER sees the new address.
                Environment.SetEnvironmentVariable("LICENSE_SERVER", "http://127.0.0.1:" + port);
            }
        }

        public static void StopStandInServer()
        {
            if (server != null)
            {
                // WaitForExit ensures the process is gone before returning. Clearing the field
                // lets a later call start a fresh server.
                server.Kill();
                server.WaitForExit();
                server = null;
            }
        }
    }

    /// <summary>Every test runs in this one collection, which stops the stand-in at its end.</summary>
    [CollectionDefinition("Product")]
    public sealed class ProductCollection : ICollectionFixture<ProductCollection.StandIn>
    {
        /// <summary>
        /// xUnit creates one StandIn per collection and disposes it after the collection's last
        /// test.
        /// </summary>
        public sealed class StandIn : IDisposable
        {
            public void Dispose()
            {
                Licence.StopStandInServer();
            }
        }
    }
}
