using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PT_Tests
{
    /// <summary>
    /// Drives windows as a user would: finds controls by name, raises their mouse and key events,
    /// and answers modal dialogs from a timer, since ShowDialog blocks the test.
    /// </summary>
    public static class Gui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Brings the button's tab page to the front first, as a user must.
        /// </summary>
        public static void Click(Control parent, string button)
        {
            Button target = Find<Button>(parent, button);
            for (Control page = target.Parent; page != null; page = page.Parent)
            {
                if (page is TabPage)
                {
                    ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                }
            }
            target.PerformClick();
        }

        public static void Pick(Control parent, string combo, string item)
        {
            ComboBox box = Find<ComboBox>(parent, combo);
            box.SelectedItem = box.Items.Cast<object>().Single(i => i.ToString() == item);
        }

        public static void Select(Control parent, string list, int index)
        {
            ListView view = Find<ListView>(parent, list);
            view.SelectedItems.Clear();
            view.Items[index].Selected = true;
        }

        public static void DoubleClick(Control parent, string list, int index)
        {
            Select(parent, list, index);
            Raise(Find<Control>(parent, list), "OnDoubleClick", EventArgs.Empty);
        }

        public static void PressDelete(Control parent, string list, int index)
        {
            Select(parent, list, index);
            Raise(Find<Control>(parent, list), "OnKeyUp", new KeyEventArgs(Keys.Delete));
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs answer on the next shown window of type T once it is up.
        /// </summary>
        public static void WhenShown<T>(Action<T> answer) where T : Form
        {
            WhenShown(form => form is T, form => answer((T)form));
        }

        /// <summary>
        /// Presses the button with the given text on the next message box that has it, and hands
        /// on the box's title and text.
        /// </summary>
        public static void AnswerMessageBox(string buttonText, Action<string> seen = null)
        {
            WhenShown(form => form.GetType().Name == "MessageBoxForm" && form.Controls.OfType<Button>().Any(b => b.Text.Replace("&", "") == buttonText), form =>
            {
                if (seen != null)
                {
                    seen(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                }
                foreach (Button button in form.Controls.OfType<Button>().Where(b => b.Text.Replace("&", "") == buttonText))
                {
                    button.PerformClick();
                }
            });
        }

        /// <summary>
        /// Types the file's full path into the next file dialog and presses Open or Save.
        /// </summary>
        public static void AnswerFileDialog(string file)
        {
            WhenShown(form => form.GetType().Name == "DialogForm", form =>
            {
                form.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = System.IO.Path.GetFullPath(file);
                form.Controls.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        static void WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => match(f) && f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }
    }
}
