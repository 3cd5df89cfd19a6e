namespace unzip.userControl
{
    /// <summary>
    /// The icon a progress control shows beside its title; each value names an image under
    /// Assets/img/dialog/.
    /// </summary>
    public enum DlgImage
    {
        Extracting,
        Compressing
    }
}
