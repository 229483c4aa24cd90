/*
 * Runs the program's entry point; an idle handler checks that the first open form is a visible
 * kiss.Form1, then closes it so the message loop ends and the entry point returns 0.
 */
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsForm1AndReturnsZeroWhenItCloses()
    {
        bool shown = false;
        Application.Idle += (s, e) =>
        {
            if (Application.OpenForms.Count > 0)
            {
                Form form = Application.OpenForms[0];
                shown = form is kiss.Form1 && form.Visible;
                form.Close();
            }
        };
        Assert.Equal(0U, Module._WinMainCRTStartup());
        Assert.True(shown);
    }
}
