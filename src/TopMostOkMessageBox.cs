using System.Windows.Forms;

namespace EvnoRex.Controls
{
    /// <summary>
    /// A top-most window with a message and one OK button, which closes it.
    /// </summary>
    public class TopMostOkMessageBox
    {
        /// <summary>
        /// With modal false the window is shown and this returns at once, so the caller goes on.
        /// </summary>
        public static void Show(string title, string message, bool modal)
        {
            Form form = new Form();
            form.Text = title;
            form.TopMost = true;
            form.StartPosition = FormStartPosition.CenterScreen;

            Label label = new Label();
            label.Text = message;
            label.Dock = DockStyle.Fill;

            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.Dock = DockStyle.Bottom;
            okButton.Click += delegate { form.Close(); };

            form.Controls.Add(label);
            form.Controls.Add(okButton);
            form.AcceptButton = okButton;

            if (modal)
            {
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                form.Show();
            }
        }
    }
}
