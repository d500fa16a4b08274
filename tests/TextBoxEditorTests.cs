/*
 * Runs xUnit facts against TextBoxEditor that check dot grouping by threes, the split between the
 * shown text and the digits read back, regrouping on Enter, Tab and leave, key filtering, event
 * forwarding to the host, and a Ctrl+Tab switch. The helpers find the inner box as the editor's
 * first child control and use reflection to call non-public instance methods that take one
 * argument.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using TextBoxEditorControl;
using Xunit;

namespace TextBoxEditorControl.Tests
{
    // Keys, focus and clicks go in through the inner box's own protected On* methods, so they
    // reach the control through the handlers the Designer wired.
    public class TextBoxEditorTests
    {
        /// <summary>
        /// Assumes the inner box is the editor's first child; the cast throws if another control
        /// type sits at index 0.
        /// </summary>
        private static TextBox Inner(TextBoxEditor editor)
        {
            return (TextBox)editor.Controls[0];
        }

        /// <summary>
        /// Looks up the named non-public instance method on the runtime type and invokes it with
        /// one argument in an array.
        /// </summary>
        private static void Raise(object target, string method, object args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { args });
        }

        /// <summary>
        /// Calls ProcessTabKey with true, which stands for a forward Tab press.
        /// </summary>
        private static void Tab(TextBoxEditor editor)
        {
            Raise(editor, "ProcessTabKey", true);
        }

        [Fact]
        public void ModifyNumberGroupsByThreesFromTheRight()
        {
            TextBoxEditor editor = new TextBoxEditor();
            string output;
            // Pairs are input and expected output: "1234567" splits from the right as 1.234.567,
            // "000" collapses to "0", and empty stays empty.
            foreach (string[] pair in new[]
            {
                new[] { "1234567", "1.234.567" }, new[] { "123456", "123.456" },
                new[] { "12", "12" }, new[] { "000", "0" }, new[] { "", "" }
            })
            {
                editor.ModifyNumber(pair[0], out output);
                Assert.Equal(pair[1], output);
            }
        }

        [Fact]
        public void TextShowsGroupedAndReadsDigits()
        {
            TextBoxEditor editor = new TextBoxEditor();
            editor.Text = "1234567";
            Assert.Equal("1.234.567", Inner(editor).Text);
            Assert.Equal("1234567", editor.Text);
            // Unlike ModifyNumber on "", clearing Text is expected to show "0".
            editor.Text = "";
            Assert.Equal("0", Inner(editor).Text);
            // A dot already in the input is not kept where it was: "1.2345" should show as
            // "12.345".
            editor.Text = "1.2345";
            Assert.Equal("12.345", Inner(editor).Text);
        }

        [Fact]
        public void EnterTabAndLeaveRegroupTypedText()
        {
            TextBoxEditor editor = new TextBoxEditor();
            TextBox box = Inner(editor);
            // Each trigger starts again from the same ungrouped "12345".
            box.Text = "12345";
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal("12.345", box.Text);
            box.Text = "12345";
            Tab(editor);
            Assert.Equal("12.345", box.Text);
            box.Text = "12345";
            Raise(box, "OnLeave", EventArgs.Empty);
            Assert.Equal("12.345", box.Text);
        }

        [Fact]
        public void KeyPressBlocksPrintableNonDigits()
        {
            TextBox box = Inner(new TextBoxEditor());
            foreach (char key in new[] { 'a', '5', '\b' })
            {
                KeyPressEventArgs args = new KeyPressEventArgs(key);
                Raise(box, "OnKeyPress", args);
                // Only the letter is blocked; the digit and the backspace pass through.
                Assert.Equal(key == 'a', args.Handled);
            }
        }

        [Fact]
        public void InnerBoxEventsReachTheHost()
        {
            TextBoxEditor editor = new TextBoxEditor();
            TextBox box = Inner(editor);
            string seen = "";
            editor.TextChanged += delegate(object sender, EventArgs e)
            {
                Assert.Same(editor, sender);
                seen += "T";
            };
            editor.KeyDown += delegate { seen += "D"; };
            editor.KeyPress += delegate { seen += "P"; };
            editor.MouseDoubleClick += delegate { seen += "M"; };
            box.Text = "5";
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.D1));
            Raise(box, "OnKeyPress", new KeyPressEventArgs('1'));
            Raise(box, "OnMouseDoubleClick",
                new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            // The Text assignment fires TextChanged first, then key down, key press and double
            // click follow once each.
            Assert.Equal("TDPM", seen);
        }

        [Fact]
        public void CtrlTabSwitchesWhetherTabRegroups()
        {
            TextBoxEditor editor = new TextBoxEditor();
            TextBox box = Inner(editor);
            // The first Ctrl+Tab turns Tab regrouping off, so the text stays "12345", and the
            // second turns it back on.
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Tab));
            box.Text = "12345";
            Tab(editor);
            Assert.Equal("12345", box.Text);
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Tab));
            box.Text = "12345";
            Tab(editor);
            Assert.Equal("12.345", box.Text);
        }
    }
}
