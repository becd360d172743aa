using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace BradeLix.Tests
{
    // The upgrade tools work on the database named bradelix (and its older names) of the local
    // server, so their tests run alone, after the others, and put back a bradelix they find.
    [CollectionDefinition("bradelix database", DisableParallelization = true)]
    public class BradelixDatabaseCollection { }

    internal static class UpgradeToolsSupport
    {
        internal static string Password;

        /// <summary>
        /// Sets the postgres password to the program's and stores it, encrypted, as the registry
        /// "Access Code" the code reads, through the program's own setter. (The Standard edition
        /// connects to localhost.)
        /// </summary>
        internal static void PrepareServer(string registrySubKey, string password, Func<string, bool> setAccessCode)
        {
            Password = password;
            var psi = new ProcessStartInfo("runuser", "-u postgres -- psql -q -d postgres -c \"ALTER USER postgres PASSWORD '" + password + "'\"")
            { UseShellExecute = false, RedirectStandardError = true };
            using (var p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, err);
            }
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(registrySubKey).Close();
            Assert.True(setAccessCode(password));
        }

        internal static NpgsqlConnection Open(string database)
        {
            var cn = new NpgsqlConnection("Host=localhost;Port=5432;Username=postgres;Password=" + Password + ";Database=" + database + ";Pooling=false");
            cn.Open();
            return cn;
        }

        internal static object Scalar(string database, string sql, params object[] values)
        {
            using (var cn = Open(database))
            using (var cmd = new NpgsqlCommand(sql, cn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        internal static void Execute(string database, string sql)
        {
            using (var cn = Open(database))
            using (var cmd = new NpgsqlCommand(sql, cn))
                cmd.ExecuteNonQuery();
        }

        internal static bool DatabaseExists(string name)
        {
            return Scalar("postgres", "SELECT count(*) FROM pg_database WHERE datname=@p0", name).ToString() != "0";
        }

        internal static void DropDatabase(string name)
        {
            Execute("postgres", "DROP DATABASE IF EXISTS \"" + name + "\" WITH (FORCE)");
        }

        internal static void CreateDatabase(string name, string fixture)
        {
            Execute("postgres", "CREATE DATABASE \"" + name + "\" ENCODING 'UTF8' TEMPLATE template0");
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Execute(name, File.ReadAllText(Path.Combine(dir, "fixtures", fixture)));
        }

        /// <summary>
        /// Makes the database from the schema and seed rows the main program ships (001_BradeLix/dbsetup).
        /// </summary>
        internal static void CreateShippedDatabase(string name)
        {
            Execute("postgres", "CREATE DATABASE \"" + name + "\" ENCODING 'UTF8' TEMPLATE template0");
            Execute(name, File.ReadAllText(Path.Combine(DbsetupDirectory, "schema.sql")));
            Execute(name, File.ReadAllText(Path.Combine(DbsetupDirectory, "seed.sql")));
        }

        internal static string DbsetupDirectory
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "001_BradeLix")))
                    dir = dir.Parent;
                return Path.Combine(dir.FullName, "001_BradeLix", "dbsetup");
            }
        }

        /// <summary>
        /// The PostgreSQL tools are found as on Windows: the installation's "Base Directory" in the
        /// registry, whose bin is stubs/bin.
        /// </summary>
        internal static void FindPostgreSQLInStubs()
        {
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\PostgreSQL\Installations\postgresql-x64-15"))
                key.SetValue("Base Directory", Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(DbsetupDirectory)), "stubs") + "/");
        }

        /// <summary>
        /// Renames a database of that name out of the way; Restore puts it back.
        /// </summary>
        internal static string MoveAside(string name)
        {
            if (!DatabaseExists(name))
                return null;
            NpgsqlConnection.ClearAllPools();
            string keep = name + "_kept_" + Process.GetCurrentProcess().Id;
            Scalar("postgres", "SELECT count(pg_terminate_backend(pid)) FROM pg_stat_activity WHERE datname=@p0", name);
            Execute("postgres", "ALTER DATABASE \"" + name + "\" RENAME TO \"" + keep + "\"");
            return keep;
        }

        internal static void Restore(string keep, string name)
        {
            DropDatabase(name);
            if (keep != null)
                Execute("postgres", "ALTER DATABASE \"" + keep + "\" RENAME TO \"" + name + "\"");
        }

        /// <summary>
        /// Runs a screen, as newForm starts and shows it, on an STA thread of its own; each message
        /// box or dialog is answered once (and its text kept) from a timer: OK unless the answer
        /// says otherwise, left open on None.
        /// </summary>
        internal static List<string> RunScreen<TForm>(Func<TForm> newForm, Action<TForm> steps, Func<Form, DialogResult?> answer) where TForm : Form
        {
            var seen = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                TForm form = null;
                var answered = new HashSet<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var open = new List<Form>();
                    foreach (Form o in Application.OpenForms) open.Add(o);
                    foreach (Form o in open)
                    {
                        if (o == form || !o.Visible) continue;
                        FieldInfo boxText = o.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        seen.Add(o.Text + "|" + (boxText != null ? (string)boxText.GetValue(o) : string.Empty));
                        if (!answered.Add(o)) continue;
                        DialogResult r = answer(o) ?? DialogResult.OK;
                        if (r != DialogResult.None) { o.DialogResult = r; o.Close(); }
                    }
                };
                try
                {
                    timer.Start();
                    form = newForm();
                    Application.DoEvents();
                    steps(form);
                }
                catch (Exception ex) { error = ex; }
                finally
                {
                    timer.Stop();
                    if (form != null) { form.Close(); form.Dispose(); }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "the screen did not finish");
            if (error != null) throw new Exception("on the screen: " + error, error);
            return seen;
        }

        /// <summary>
        /// The stand-in printer (stubs/printer): a CUPS queue that keeps each job as a file.
        /// </summary>
        internal const string PrinterName = "BradeLix";

        /// <summary>
        /// Runs an action that prints to the stand-in printer and returns the PostScript of the
        /// job it sent.
        /// </summary>
        internal static string PrintedJob(Action print)
        {
            const string dir = "/tmp/bradelix-printer";
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            print();
            for (int i = 0; i < 100; i++)
            {
                string job = Directory.GetFiles(dir, "*.ps").FirstOrDefault(f => File.GetLastWriteTimeUtc(f) >= start);
                if (job != null)
                    return File.ReadAllText(job);
                Thread.Sleep(100);
            }
            throw new TimeoutException("The printer was sent nothing.");
        }

        /// <summary>
        /// Opens the window on a UI thread of its own, lets fill set its fields, clicks the button
        /// and answers each message box the click shows (caption, text) from a timer. Returns the
        /// boxes seen, as "caption|text".
        /// </summary>
        internal static List<string> Click(Func<Form> newForm, Action<Form> fill, string buttonName, Func<string, string, DialogResult> answer)
        {
            var seen = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    Form form = newForm();
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                        {
                            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                            seen.Add(box.Text + "|" + text);
                            box.DialogResult = answer(box.Text, text);
                            box.Close();
                        }
                    };
                    timer.Start();
                    form.Show();
                    Application.DoEvents(); // Load and Shown run before the user types
                    fill(form);
                    ((Button)form.Controls.Find(buttonName, true)[0]).PerformClick();
                    timer.Stop();
                    timer.Dispose();
                    if (!form.IsDisposed)
                        form.Close();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception("UI thread failed", error);
            NpgsqlConnection.ClearAllPools();
            return seen;
        }
    }
}
