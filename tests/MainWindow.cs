using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EditeurSOLROBEX;
using SOLROBEX.Database;
using Xunit;

namespace SOLROBEX.Tests
{
    /// <summary>
    /// Drives the main window in tests (they run under Xvfb): opens it with a command line, runs
    /// its own private methods, waits for its background work and answers its message boxes.
    /// </summary>
    public static class MainWindow
    {
        public static FormMain Open(params string[] args)
        {
            FormMain form = new FormMain(new ProgramArguments(args.Concat(new[] { "-normes", NormeTests.NormesDir }).ToArray()));
            form.Show();
            Pump(() => form.Visible);
            return form;
        }

        public static object Call(FormMain form, string method, params object[] args)
        {
            MethodInfo m = typeof(FormMain).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Single(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(form, args);
        }

        public static T Get<T>(FormMain form, string member)
        {
            FieldInfo f = typeof(FormMain).GetField(member, BindingFlags.Instance | BindingFlags.NonPublic);
            if (f != null)
                return (T)f.GetValue(form);
            return (T)typeof(FormMain).GetProperty(member, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static Fichier File(FormMain form)
        {
            return Get<Fichier>(form, "CurrentDB");
        }

        /// <summary>
        /// Runs the message loop until the condition holds (at most 20 s).
        /// </summary>
        public static void Pump(Func<bool> until)
        {
            for (int i = 0; i < 2000 && !until(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(until());
        }

        /// <summary>
        /// Runs the action while every message box that opens is answered with the button of that
        /// result; returns the texts of the boxes.
        /// </summary>
        public static string[] Answering(DialogResult answer, Action action)
        {
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = answer;
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts.ToArray();
        }
    }
}
