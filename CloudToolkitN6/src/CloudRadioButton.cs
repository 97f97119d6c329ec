namespace CloudToolkitN6
{
    /// <summary>
    /// The Cloud Toolkit's RadioButton, created by Cloudifier; it is the WinForms RadioButton as it is.
    /// </summary>
    public class CloudRadioButton : System.Windows.Forms.RadioButton
    {
    }
}
