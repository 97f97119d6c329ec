namespace CloudToolkitN6
{
    /// <summary>
    /// Forms designer support for CloudTrackBar; nothing calls it at run time.
    /// </summary>
    internal class TrackBarDesigner : System.Windows.Forms.Design.ControlDesigner
    {
    }
}
