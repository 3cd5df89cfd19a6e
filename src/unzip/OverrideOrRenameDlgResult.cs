namespace unzip
{
    /// <summary>
    /// What to do when an extracted item already exists, and whether that holds for the rest.
    /// </summary>
    public class OverrideOrRenameDlgResult
    {
        public UserAction action;
        public bool isApplyToAll;
    }
}
