using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace BradeLix.Tests
{
    // The purchasing tests use a database of their own, made from dbsetup, and point the program's
    // database name at it; the collection runs alone so no other test sees that name.
    [CollectionDefinition("purchasing database", DisableParallelization = true)]
    public class PurchasingDatabaseCollection { }

    [Collection("purchasing database")]
    public class PurchasingTests : IDisposable
    {
        const string Db = "bradelix_purchasing_tests";
        readonly string keptDbName;

        public PurchasingTests()
        {
            keptDbName = APP_Config.bradeLix_dbName;
            // The server gets the password the program reads back from its registry "Access Code".
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(APP_Config.ApplicationRegistrySubKey).Close();
            Assert.True(UTIL_Database.SetDbAccessPassword(APP_Config.PgSuperPassword));
            Sql.AsPostgres("-d postgres -c \"ALTER USER postgres PASSWORD '" + UTIL_Database.GetDbAccessPassword() + "'\"");
            NpgsqlConnection.ClearAllPools();
            Sql.AsPostgres("-d postgres -c \"DROP DATABASE IF EXISTS " + Db + " WITH (FORCE)\"");
            Sql.AsPostgres("-d postgres -c \"CREATE DATABASE " + Db + " ENCODING 'UTF8' TEMPLATE template0\"");
            string dbsetup = Path.Combine(Sql.RepoRoot(), "001_BradeLix", "dbsetup");
            Sql.AsPostgres("-v ON_ERROR_STOP=1 -d " + Db + " -f " + Path.Combine(dbsetup, "schema.sql"));
            Sql.AsPostgres("-v ON_ERROR_STOP=1 -d " + Db + " -f " + Path.Combine(dbsetup, "seed.sql"));
            APP_Config.bradeLix_dbName = Db;
            APP_Config.UserId = (string)Sql.Scalar("SELECT user_id FROM sys_user ORDER BY user_id LIMIT 1");
            Sql.Exec(Fixture);
        }

        public void Dispose()
        {
            APP_Config.bradeLix_dbName = keptDbName;
            NpgsqlConnection.ClearAllPools();
        }

        // A vendor, a location, an item in one unit, and an open purchase order of 10 at 12.50
        // (7% VAT) waiting to be received.
        const string Fixture = @"
INSERT INTO inv_location (loc_id, loc_name) VALUES ('L1', 'Shelf 1');
INSERT INTO inv_unit (unit_id, unit_desc_local, scale) VALUES ('U1', 'box', 1);
INSERT INTO inv_item (item_code, trade_name, pur_unit_id, sal_unit_id) VALUES ('I1', 'Paracetamol', 'U1', 'U1');
INSERT INTO inv_item_unit_data (item_code, unit_id) VALUES ('I1', 'U1');
INSERT INTO sys_person (person_id, person_type_id, first_name) VALUES ('V1', 'V', 'Vendor');
INSERT INTO pur_vendor (vendor_id, company_name) VALUES ('V1', 'Vendor Co');
";

        [Fact]
        public void OpensAsMainMenuOpensIt()
        {
            Ui.Run(f => { }, null);
        }
    }

    internal static class Sql
    {
        internal static string RepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "BradeLix.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        internal static void AsPostgres(string psqlArgs)
        {
            var psi = new ProcessStartInfo("runuser", "-u postgres -- psql -X -q " + psqlArgs)
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEnd();
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, err);
            }
        }

        internal static NpgsqlConnection Open()
        {
            var cn = new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
            cn.Open();
            return cn;
        }

        internal static object Scalar(string sql, params object[] values)
        {
            using (var cn = Open())
            using (var cmd = new NpgsqlCommand(sql, cn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        internal static void Exec(string sql)
        {
            using (var cn = Open())
            using (var cmd = new NpgsqlCommand(sql, cn))
                cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Runs FormSPM on a UI thread of its own, set up as MainMenu sets it up, and answers each
    /// message box and dialog it opens (caption and text given to answer) from a timer.
    /// </summary>
    internal static class Ui
    {
        internal static List<string> Run(Action<FormSPM> steps, Func<Form, DialogResult?> answer)
        {
            var seen = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                FormSPM form = null;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in new List<Form>(Application.OpenForms.Cast()))
                    {
                        if (open == form || !open.Visible) continue;
                        string text = string.Join(" ", TextsOf(open));
                        seen.Add(open.GetType().Name + "|" + open.Text + "|" + text);
                        DialogResult? r = answer == null ? null : answer(open);
                        if (r.HasValue) { open.DialogResult = r.Value; open.Close(); }
                    }
                };
                try
                {
                    timer.Start();
                    form = new FormSPM();
                    form.SetupForm();
                    form.UserInterfaceStarter();
                    form.Show();
                    Application.DoEvents();
                    steps(form);
                    Application.DoEvents();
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

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        static IEnumerable<string> TextsOf(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is Label || child is TextBox) yield return child.Text;
                foreach (string t in TextsOf(child)) yield return t;
            }
        }

        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(o, args);
            throw new MissingMethodException(o.GetType().Name, name);
        }
    }
}
