using System.Windows.Forms;

namespace Tests
{
    /// <summary>Drives a real form as a user would: controls by name, clicks, and the message box a click brings.</summary>
    internal static class Ui
    {
        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Set(Form form, params string[] namesAndTexts)
        {
            for (int i = 0; i < namesAndTexts.Length; i += 2)
                Get<Control>(form, namesAndTexts[i]).Text = namesAndTexts[i + 1];
        }

        /// <summary>Clicks the button and returns the text of the message box it shows, closing it; null when none shows.</summary>
        public static string Click(Form form, string button)
        {
            string shown = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open.GetType().Name.Contains("MessageBox"))
                    {
                        shown = (string)open.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(open);
                        timer.Stop();
                        open.Close();
                        break;
                    }
            };
            timer.Start();
            try
            {
                Get<Button>(form, button).PerformClick();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
