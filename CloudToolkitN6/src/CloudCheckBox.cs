namespace CloudToolkitN6
{
    /// <summary>
    /// The Cloud Toolkit's CheckBox, created by Cloudifier; it is the WinForms CheckBox as it is.
    /// </summary>
    public class CloudCheckBox : System.Windows.Forms.CheckBox
    {
    }
}
