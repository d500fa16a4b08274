using System;
using System.Drawing;
using System.Windows.Forms;
using TextBoxEditorControl;

namespace Example
{
    // A host form: type digits into the editor, then Enter, Tab or a click in the other box
    // groups them; the label shows the editor's Text.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            Form form = new Form();
            form.Text = "TextBoxEditor";
            form.ClientSize = new Size(220, 100);

            TextBoxEditor editor = new TextBoxEditor();
            editor.Location = new Point(10, 10);

            TextBox other = new TextBox();
            other.Location = new Point(10, 40);

            Label label = new Label();
            label.Location = new Point(10, 70);
            label.AutoSize = true;
            label.Text = editor.Text;

            editor.TextChanged += delegate(object sender, EventArgs e)
            {
                label.Text = ((TextBoxEditor)sender).Text;
            };

            form.Controls.Add(editor);
            form.Controls.Add(other);
            form.Controls.Add(label);
            Application.Run(form);
        }
    }
}
