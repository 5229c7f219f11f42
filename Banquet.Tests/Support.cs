using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Banquet.Tests
{
    /// <summary>Points the program's settings at the test database and opens its connection once.</summary>
    public class DbFixture
    {
        public DbFixture()
        {
            var cfg = global.objmain.GetConfig();
            cfg.AppSettings.Settings["Database"].Value = Environment.GetEnvironmentVariable("BANQUET_TEST_DB") ?? "banquet_test";
            cfg.Save();
            global.ConnectionOpen();
        }
    }

    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<DbFixture> { }

    /// <summary>Drives forms the way a user would, and answers their dialogs.</summary>
    public static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Runs action while a timer watches the open forms: each message box is closed and its
        /// text recorded, and any other form that opens is handed to answer once.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> answer = null)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>(Application.OpenForms.Count > 0 ? OpenForms() : new List<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in OpenForms())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add((string)f.GetType().GetField("msgbox_text", All).GetValue(f));
                        f.Close();
                    }
                    else if (f.Modal && seen.Add(f) && answer != null)
                        f.BeginInvoke(answer, f); // posted, so a message box it opens is answered too
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        static List<Form> OpenForms()
        {
            var list = new List<Form>();
            foreach (Form f in Application.OpenForms) list.Add(f);
            return list;
        }

        /// <summary>A control or field of a form, by its designer name.</summary>
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, All).GetValue(form);
        }

        /// <summary>Calls an event handler or other method of the form by name.</summary>
        public static object Call(object form, string method, params object[] args)
        {
            MethodInfo m = form.GetType().GetMethod(method, All);
            if (args.Length == 0 && m.GetParameters().Length == 2) args = new object[] { form, EventArgs.Empty };
            return m.Invoke(form, args);
        }

        /// <summary>Runs SQL with @p0, @p1, ... on the program's connection and returns a table.</summary>
        public static DataTable Sql(string sql, params object[] args)
        {
            var cmd = new SqlCommand(sql, global.conn);
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            var dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            return dt;
        }

        public static object Scalar(string sql, params object[] args)
        {
            DataTable dt = Sql(sql, args);
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }
    }
}
