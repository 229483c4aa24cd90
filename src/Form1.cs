namespace kiss
{
    /// <summary>
    /// The program's main window, which WinMain runs.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        public Form1()
        {
        }
    }
}
