namespace CloudToolkitN6
{
    /// <summary>
    /// The Cloud Toolkit's TextBox, created by Cloudifier; it is the WinForms TextBox as it is.
    /// </summary>
    public class CloudTextBox : System.Windows.Forms.TextBox
    {
    }
}
