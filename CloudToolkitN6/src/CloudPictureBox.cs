namespace CloudToolkitN6
{
    /// <summary>
    /// The Cloud Toolkit's PictureBox, created by Cloudifier; it is the WinForms PictureBox as it is.
    /// </summary>
    public class CloudPictureBox : System.Windows.Forms.PictureBox
    {
    }
}
