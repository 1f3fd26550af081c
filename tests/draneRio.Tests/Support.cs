using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace draneRio.Tests
{
    /// <summary>
    /// Test helpers: a fresh database for each test, private controls of a window, and the
    /// message boxes a window shows (answered OK and recorded by caption, or by text where the caption is blank).
    /// </summary>
    static class Support
    {
        /// <summary>
        /// Points the program at a new database made from the schema beside the program.
        /// </summary>
        public static string UseNewDatabase()
        {
            string file = Path.Combine(Path.GetTempPath(), "draneRio-" + Guid.NewGuid().ToString("N") + ".sdf");
            frmMain.connectionString = "Data Source=" + file;
            using (var con = new SqlCeConnection(frmMain.connectionString))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = File.ReadAllText(Path.Combine(Application.StartupPath, "db", "obroLioStudioDB.sql"));
                cmd.ExecuteNonQuery();
            }
            frmMain.db = new obroLioStudioDBContext(new SqlCeConnection(frmMain.connectionString));
            frmMain._listProjectDevices.Clear();
            frmMain._isConnected = false;
            frmMain._serialPortforSetGetRegisters = Environment.GetEnvironmentVariable("DRANERIO_TTY");
            ResetStaticEvents(typeof(frmMain), typeof(frmDeviceAdditionDeletion), typeof(frmAlarmConfig), typeof(frmProjectAlarmPanel));
            return file;
        }

        /// <summary>
        /// The windows subscribe to static events and never leave them; the program has one main
        /// window, the tests one a test, so the handlers of earlier tests' windows are dropped.
        /// </summary>
        static void ResetStaticEvents(params Type[] types)
        {
            foreach (var type in types)
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                    field.SetValue(null, null);
        }

        /// <summary>
        /// Runs body with the Desktop pointed at a new folder, removed afterwards. Mono takes the
        /// Desktop from XDG_DESKTOP_DIR, read when asked; HOME is read once at start.
        /// </summary>
        public static void WithDesktop(Action<string> body)
        {
            string desktop = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "draneRio-desktop-" + Guid.NewGuid().ToString("N"))).FullName;
            string before = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            try
            {
                body(desktop);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", before);
                Directory.Delete(desktop, true);
            }
        }

        public static void StoreDevice(string label, string group, string product, int address)
        {
            frmMain.db.TblProjectDevice.InsertOnSubmit(new TblProjectDevice { DeviceLabel = label, DeviceAddress = address, ProductGroup = group, ProductName = product, ProductExplanation = "", IsDeviceSelected = true, DesimalPointValue = 1 });
            frmMain.db.SubmitChanges();
        }

        /// <summary>
        /// Saves one setting in the config file, as frmConnectionParameter does.
        /// </summary>
        public static void SetSetting(string key, string value)
        {
            var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            config.AppSettings.Settings[key].Value = value;
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Sets one register of the device stand-in (its register file, which it reads again when
        /// it changes).
        /// </summary>
        public static void SetRegister(int unit, string kind, int address, int value)
        {
            string file = Environment.GetEnvironmentVariable("DRANERIO_REGISTERS");
            var lines = File.ReadAllLines(file).Where(l => !l.Split('#')[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Take(3).SequenceEqual(new[] { unit.ToString(), kind, address.ToString() })).ToList();
            lines.Add(unit + " " + kind + " " + address + " " + value);
            File.WriteAllLines(file, lines);
        }

        [DllImport("libc")]
        private static extern int symlink(string target, string link);

        /// <summary>
        /// Windows that open a port only when the system lists it see the test's pty under a
        /// listed name (Mono lists /dev/ttyS*, /dev/ttyUSB* and /dev/ttyACM*): links one to it,
        /// makes it the chosen port and returns it for the test to delete.
        /// </summary>
        public static string UseListedPort()
        {
            string port = "/dev/ttyUSB-draneRio-" + Guid.NewGuid().ToString("N");
            Xunit.Assert.Equal(0, symlink(frmMain._serialPortforSetGetRegisters, port));
            frmMain._serialPortforSetGetRegisters = port;
            return port;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).Invoke(owner, args);
        }

        /// <summary>
        /// Runs the action; each modal window it opens is closed at once, and its caption kept.
        /// </summary>
        public static List<string> AnswerDialogs(Action action)
        {
            var captions = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    captions.Add(message == null || form.Text.Trim() != "" ? form.Text : (string)message.GetValue(form));
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return captions;
        }

        /// <summary>
        /// Lets the window's pending events run.
        /// </summary>
        public static void Pump(int milliseconds = 100)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            do { Application.DoEvents(); System.Threading.Thread.Sleep(10); } while (DateTime.Now < until);
        }
    }
}
