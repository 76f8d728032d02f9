using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KeyWrok.Tests
{
    // Answers the modal windows that an action opens, in turn, from a WinForms timer on the test's own thread.
    internal static class Ui
    {
        internal static void Run(Action act, params Action<Form>[] answers)
        {
            HashSet<Form> handled = new HashSet<Form>();
            int extra = 0;
            Action<Action> watch = null;
            watch = inner =>
            {
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
                        if (top == null) return;
                        handled.Add(top);
                        if (handled.Count > answers.Length) { extra++; top.DialogResult = DialogResult.Cancel; return; }
                        Action<Form> answer = answers[handled.Count - 1];
                        // A timer does not tick while its own handler runs: a new one answers what this answer opens.
                        watch(() => answer(top));
                    };
                    timer.Start();
                    inner();
                }
            };
            watch(act);
            Assert.Equal(answers.Length, handled.Count - extra);
            Assert.Equal(0, extra);
        }

        internal static Action<Form> Reply(DialogResult result, List<string> seen = null)
        {
            return box => { seen?.Add((string)Field(box.GetType(), box, "msgbox_text")); box.DialogResult = result; };
        }

        // Types a file name into a Mono file dialog and presses its Open or Save button.
        internal static Action<Form> Choose(FileDialog dialog, string path)
        {
            return form =>
            {
                ((ComboBox)Field(typeof(FileDialog), dialog, "fileNameComboBox")).Text = path;
                ((Button)Field(typeof(FileDialog), dialog, "openSaveButton")).PerformClick();
            };
        }

        // Raises a control's Click as a mouse click would (a check box has no PerformClick).
        internal static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static object Field(Type type, object target, string name)
        {
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }
    }
}
