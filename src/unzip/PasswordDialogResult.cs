namespace unzip
{
    /// <summary>
    /// The password dialog's answer: whether OK was chosen, and the password typed.
    /// </summary>
    public class PasswordDialogResult
    {
        public bool IsOK { get; set; }
        public string InputText { get; set; }

        public void Clear()
        {
            IsOK = false;
            InputText = string.Empty;
        }
    }
}
