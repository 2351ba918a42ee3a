/*
 * Checks that FormPassWord gives DialogResult.OK only for an exact, case-sensitive match of the
 * text passed to its constructor. The text box and OK button are private fields, so the test
 * reaches them through reflection.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Zeal.Tests
{
    public class FormPassWordTests
    {
        // Types the text into the shown dialog and clicks OK, as the user would.
        private static DialogResult Enter(string typed)
        {
            using (FormPassWord form = new FormPassWord("given text"))
            {
                // The form is shown first because PerformClick does nothing on a button that
                // cannot be selected.
                form.Show();
                Control(form, "textBoxPassWord").Text = typed;
                ((Button)Control(form, "buttonOK")).PerformClick();
                // The result is read before the using block disposes the form.
                return form.DialogResult;
            }
        }

        private static Control Control(Form form, string name)
        {
            // If a field is renamed, GetField returns null and GetValue throws
            // NullReferenceException.
            return (Control)typeof(FormPassWord).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void OnlyTheGivenTextGivesOk()
        {
            Assert.Equal(DialogResult.OK, Enter("given text"));
            // One character short and a case change must both be refused.
            Assert.NotEqual(DialogResult.OK, Enter("given tex"));
            Assert.NotEqual(DialogResult.OK, Enter("Given text"));
        }
    }
}
