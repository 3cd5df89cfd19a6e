/*
 * Exposes one bindable string. The setter passes SetProperty the literal "ToolBoxIconUri", so
 * renaming the property means changing that string too.
 */
using unzip.Common;

namespace unarchiverOne.ViewModel
{
    public class MainWindowViewModel : BindableBase
    {
        private string _ToolBoxIconUri;
        public string ToolBoxIconUri
        {
            get => _ToolBoxIconUri;
            set => SetProperty(ref _ToolBoxIconUri, value, "ToolBoxIconUri");
        }
    }
}
