using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace QuaroTro.Tests
{
    /// <summary>
    /// Drives forms as a user would: reaches their controls, shows them modally while a test
    /// acts, and closes the message boxes they open.
    /// </summary>
    internal static class FormTester
    {
        /// <summary>
        /// Lets the window work until the condition holds; fails after the given time.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Xunit.Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Answers a file dialog: types the path as its file name and presses Open or Save.
        /// </summary>
        public static void ChooseFile(Form dialog, string path)
        {
            List<Control> controls = Descendants(dialog).ToList();
            controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
            controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        public static IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Descendants(child))
                {
                    yield return d;
                }
            }
        }

        public static T Get<T>(object owner, string field)
        {
            FieldInfo info = null;
            for (Type t = owner.GetType(); info == null && t != null; t = t.BaseType)
            {
                info = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            }
            if (info == null)
            {
                throw new ArgumentException(owner.GetType().Name + " has no field " + field);
            }
            return (T)info.GetValue(owner);
        }

        /// <summary>
        /// Calls a protected On... method of a control, as the control itself does for user input.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            MethodInfo info = null;
            for (Type t = control.GetType(); info == null && t != null; t = t.BaseType)
            {
                info = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null);
            }
            info.Invoke(control, new object[] { args });
        }

        /// <summary>
        /// Shows the form modally, runs the action once it is shown, and returns the dialog
        /// result. A form the action leaves open is closed.
        /// </summary>
        public static DialogResult ShowModal(Form form, Action act)
        {
            Exception failure = null;
            form.Shown += (s, e) => form.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    act();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                if (form.Visible)
                {
                    form.Close();
                }
            }));
            DialogResult result = form.ShowDialog();
            if (failure != null)
            {
                throw new Exception("Action failed: " + failure.Message, failure);
            }
            return result;
        }

        /// <summary>
        /// Runs the action; every form that opens meanwhile and is not in the except list is
        /// closed after a short time, and the texts of its controls are returned.
        /// </summary>
        public static List<string> CloseNewForms(Action act, params Form[] except)
        {
            return AnswerNewForms(act, f => f.Close(), except);
        }

        /// <summary>
        /// Runs the action; every form that opens meanwhile and is not in the except list is given
        /// to answer, which acts on it (and closes it) as a user would.
        /// </summary>
        public static List<string> AnswerNewForms(Action act, Action<Form> answer, params Form[] except)
        {
            var seen = new List<string>();
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>().Concat(except));
            Exception failure = null;
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!known.Contains(f) && f.Visible)
                    {
                        known.Add(f);
                        // A message box draws its text; it is read from the box itself.
                        FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        seen.Add(f.Text + "|" + (message != null ? message.GetValue(f) + "|" : "") + string.Join("|", AllTexts(f)));
                        try
                        {
                            answer(f);
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            f.Close();
                        }
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new Exception("Answer failed: " + failure.Message, failure);
            }
            return seen;
        }

        private static IEnumerable<string> AllTexts(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (!string.IsNullOrEmpty(child.Text))
                {
                    yield return child.Text;
                }
                foreach (string t in AllTexts(child))
                {
                    yield return t;
                }
            }
        }
    }
}
