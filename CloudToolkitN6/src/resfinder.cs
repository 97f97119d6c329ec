namespace CloudToolkitN6
{
    /// <summary>
    /// The type every ToolboxBitmap attribute names; the forms designer finds the toolbox images
    /// in this type's assembly.
    /// </summary>
    internal class resfinder
    {
    }
}
