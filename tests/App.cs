using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Graph_Magics.Tests
{
    /// <summary>
    /// Opens the main window behind the trial check, as Main does once a trial has passed it
    /// (RData = days used), answers the message boxes it shows, and reaches its controls and
    /// handlers the way the program joins them.
    /// </summary>
    static class App
    {
        public static readonly List<string> Messages = new List<string>();
        static readonly Timer answer = new Timer { Interval = 50 };
        public static DialogResult Answer = DialogResult.OK;
        /// <summary>Dialogs that a test is still working in: the timer leaves them open.</summary>
        public static readonly HashSet<Form> Held = new HashSet<Form>();

        /// <summary>Called with each other modal dialog before it is answered.</summary>
        public static Action<Form> OnDialog;
        /// <summary>Called with the main window while Main runs it.</summary>
        public static Action<frmMain> OnMain;

        static App()
        {
            answer.Tick += delegate
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms) open.Add(f);
                foreach (Form f in open)
                    if (f is frmMain && OnMain != null && f.Visible) OnMain((frmMain)f);
                    else if (f.Modal && f.Visible)
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null) Messages.Add((string)text.GetValue(f));
                        else if (OnDialog != null) OnDialog(f);
                        if (f.Visible && !Held.Contains(f)) f.DialogResult = Answer;
                    }
            };
            answer.Start();
        }

        public static frmMain Open()
        {
            frmMain.RData = 0;
            // Closing a main window clears the shared graph; a new process starts with one.
            if (frmMain.graph == null) frmMain.graph = new Graph(frmMain.MaxN);
            Messages.Clear();
            frmMain form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(this frmMain form, string name)
        {
            return (T)Field(name).GetValue(form);
        }

        public static void Set(this frmMain form, string name, object value)
        {
            Field(name).SetValue(form, value);
        }

        static FieldInfo Field(string name)
        {
            return typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
        }

        public static object Call(this frmMain form, string method, params object[] args)
        {
            return typeof(frmMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(form, args);
        }

        /// <summary>Clicks a menu item of the form, as the user does.</summary>
        public static void PerformClick(this frmMain form, string menuItem)
        {
            form.Get<MenuItem>(menuItem).PerformClick();
            Application.DoEvents();
        }
    }
}
