namespace unarchiverOne.unarchiverOne_unpackaged_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private string[] _typeNameTable = null;
        private global::System.Type[] _typeTable = null;
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders = new global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>();
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType = new global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlMember> _xamlMembers = new global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlMember>();
        
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType;
            lock (_xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
                {
                    return xamlType;
                }
                int typeIndex = LookupTypeIndexByType(type);
                if(typeIndex != -1)
                {
                    xamlType = CreateXamlType(typeIndex);
                }
			    XamlUserType xamlUserType = xamlType as XamlUserType;
                if(xamlType == null || xamlUserType != null && xamlUserType.IsReturnTypeStub && !xamlUserType.IsLocalType)
                {
                    global::Microsoft.UI.Xaml.Markup.IXamlType metadataProviderType = CheckOtherMetadataProvidersForType(type);
                    if(metadataProviderType != null && (metadataProviderType.IsConstructible || xamlType == null))
                    {
				        xamlType = metadataProviderType;
                    }
                }
                if(xamlType != null)
                {
                    _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                    _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                }
            }
            return xamlType;
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType;
            lock (this._xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
                {
                    return xamlType;
                }
                int typeIndex = LookupTypeIndexByName(typeName);
                if(typeIndex != -1)
                {
                    xamlType = CreateXamlType(typeIndex);
                }
			    XamlUserType xamlUserType = xamlType as XamlUserType;
                if(xamlType == null || xamlUserType != null && xamlUserType.IsReturnTypeStub && !xamlUserType.IsLocalType)
                {
                    global::Microsoft.UI.Xaml.Markup.IXamlType metadataProviderType = CheckOtherMetadataProvidersForName(typeName);
                    if(metadataProviderType != null && (metadataProviderType.IsConstructible || xamlType == null))
                    {
				        xamlType = metadataProviderType;
                    }
                }
                if(xamlType != null)
                {
                    _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                    _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                }
            }
            return xamlType;
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlMember xamlMember;
            lock(_xamlMembers)
            {
                if(_xamlMembers.TryGetValue(longMemberName, out xamlMember))
                {
                    return xamlMember;
                }
                xamlMember = CreateXamlMember(longMemberName);
                if (xamlMember != null) 
                {
                    _xamlMembers.Add(longMemberName, xamlMember);
                }
            }
            return xamlMember;
        }

        private void InitTypeTables()
        {
            _typeNameTable = new string[147];
            _typeNameTable[0] = "Microsoft.UI.Xaml.Controls.XamlControlsResources"; 
            _typeNameTable[1] = "Microsoft.UI.Xaml.ResourceDictionary"; 
            _typeNameTable[2] = "Object"; 
            _typeNameTable[3] = "Boolean"; 
            _typeNameTable[4] = "Microsoft.UI.Xaml.Controls.CheckBox"; 
            _typeNameTable[5] = "unzip.View.CompressPageListViewTemplateSelector"; 
            _typeNameTable[6] = "Microsoft.UI.Xaml.Controls.DataTemplateSelector"; 
            _typeNameTable[7] = "Microsoft.UI.Xaml.DataTemplate"; 
            _typeNameTable[8] = "unzip.Utility.Int2StringConverter"; 
            _typeNameTable[9] = "unzip.Utility.StringEmpty2BoolConverter"; 
            _typeNameTable[10] = "unzip.Utility.BooleanToStyleConverter"; 
            _typeNameTable[11] = "Microsoft.UI.Xaml.Style"; 
            _typeNameTable[12] = "Microsoft.UI.Xaml.Controls.Button"; 
            _typeNameTable[13] = "unzip.View.ProgressBarControl"; 
            _typeNameTable[14] = "Microsoft.UI.Xaml.Controls.ContentControl"; 
            _typeNameTable[15] = "Microsoft.UI.Xaml.Controls.ProgressBar"; 
            _typeNameTable[16] = "Microsoft.UI.Xaml.Controls.Primitives.RangeBase"; 
            _typeNameTable[17] = "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings"; 
            _typeNameTable[18] = "Microsoft.UI.Xaml.DependencyObject"; 
            _typeNameTable[19] = "unzip.userControl.UserControlImage"; 
            _typeNameTable[20] = "Microsoft.UI.Xaml.Controls.UserControl"; 
            _typeNameTable[21] = "String"; 
            _typeNameTable[22] = "unzip.View.CommAlternatingRowListView"; 
            _typeNameTable[23] = "Microsoft.UI.Xaml.Controls.ListView"; 
            _typeNameTable[24] = "Microsoft.UI.Xaml.Controls.ItemsControl"; 
            _typeNameTable[25] = "Microsoft.UI.Xaml.Media.Brush"; 
            _typeNameTable[26] = "Microsoft.UI.Xaml.Controls.ListViewItem"; 
            _typeNameTable[27] = "unzip.CompressPage"; 
            _typeNameTable[28] = "Microsoft.UI.Xaml.Controls.Page"; 
            _typeNameTable[29] = "unzip.MainWindow"; 
            _typeNameTable[30] = "Microsoft.UI.Xaml.Window"; 
            _typeNameTable[31] = "unzip.ViewModel.CompressViewModel"; 
            _typeNameTable[32] = "unzip.GDPRPage"; 
            _typeNameTable[33] = "unzip.userControl.UserControlTitleBar"; 
            _typeNameTable[34] = "Microsoft.UI.Xaml.Visibility"; 
            _typeNameTable[35] = "Microsoft.UI.Xaml.Media.SolidColorBrush"; 
            _typeNameTable[36] = "Microsoft.UI.Xaml.Controls.NavigationView"; 
            _typeNameTable[37] = "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible"; 
            _typeNameTable[38] = "System.Enum"; 
            _typeNameTable[39] = "System.ValueType"; 
            _typeNameTable[40] = "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode"; 
            _typeNameTable[41] = "Double"; 
            _typeNameTable[42] = "System.Collections.Generic.IList`1<Object>"; 
            _typeNameTable[43] = "Microsoft.UI.Xaml.Controls.AutoSuggestBox"; 
            _typeNameTable[44] = "Microsoft.UI.Xaml.UIElement"; 
            _typeNameTable[45] = "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode"; 
            _typeNameTable[46] = "Microsoft.UI.Xaml.Controls.StyleSelector"; 
            _typeNameTable[47] = "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode"; 
            _typeNameTable[48] = "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus"; 
            _typeNameTable[49] = "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled"; 
            _typeNameTable[50] = "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings"; 
            _typeNameTable[51] = "Microsoft.UI.Xaml.Controls.TabView"; 
            _typeNameTable[52] = "Microsoft.UI.Xaml.Controls.Control"; 
            _typeNameTable[53] = "Microsoft.UI.Xaml.Controls.TabViewWidthMode"; 
            _typeNameTable[54] = "System.Windows.Input.ICommand"; 
            _typeNameTable[55] = "Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode"; 
            _typeNameTable[56] = "Int32"; 
            _typeNameTable[57] = "Microsoft.UI.Xaml.Controls.TabViewItem"; 
            _typeNameTable[58] = "Microsoft.UI.Xaml.Controls.IconSource"; 
            _typeNameTable[59] = "Microsoft.UI.Xaml.Controls.TabViewItemTemplateSettings"; 
            _typeNameTable[60] = "unzip.ToolBoxPage"; 
            _typeNameTable[61] = "unzip.UnCompressPage"; 
            _typeNameTable[62] = "Microsoft.UI.Xaml.Controls.NavigationViewItem"; 
            _typeNameTable[63] = "Microsoft.UI.Xaml.Controls.NavigationViewItemBase"; 
            _typeNameTable[64] = "Microsoft.UI.Xaml.Controls.IconElement"; 
            _typeNameTable[65] = "Microsoft.UI.Xaml.Controls.Frame"; 
            _typeNameTable[66] = "Microsoft.UI.Xaml.Controls.ProgressRing"; 
            _typeNameTable[67] = "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings"; 
            _typeNameTable[68] = "Microsoft.UI.Xaml.Controls.AppBarButton"; 
            _typeNameTable[69] = "unzip.Utility.Bool2DoubleConverter"; 
            _typeNameTable[70] = "unzip.Utility.IsPackagedConverter"; 
            _typeNameTable[71] = "unzip.Utility.IsUnPackagedConverter"; 
            _typeNameTable[72] = "Microsoft.UI.Xaml.Controls.TreeViewItem"; 
            _typeNameTable[73] = "Microsoft.UI.Xaml.Controls.TreeViewItemTemplateSettings"; 
            _typeNameTable[74] = "unzip.Utility.Bool2VisibilityConverter"; 
            _typeNameTable[75] = "Microsoft.UI.Xaml.Controls.PasswordBox"; 
            _typeNameTable[76] = "Microsoft.UI.Xaml.Controls.TextBox"; 
            _typeNameTable[77] = "unzip.userControl.UserControlPrimaryButton"; 
            _typeNameTable[78] = "unzip.CompressOptionPage"; 
            _typeNameTable[79] = "unzip.userControl.SigleExtractProgressBarControl"; 
            _typeNameTable[80] = "unzip.RightMenuView.CompressProgressBarPage"; 
            _typeNameTable[81] = "unzip.ExtractOptionPage"; 
            _typeNameTable[82] = "unzip.userControl.MultiExtractProgressControl"; 
            _typeNameTable[83] = "unzip.RightMenuView.MultiExtractProgressPage"; 
            _typeNameTable[84] = "unzip.userControl.PasswordControl"; 
            _typeNameTable[85] = "unzip.RightMenuView.PasswordPage"; 
            _typeNameTable[86] = "unzip.RightMenuView.SingleExtractProgressBarPage"; 
            _typeNameTable[87] = "unzip.userControl.UnCompressCompleteControl"; 
            _typeNameTable[88] = "unzip.RightMenuView.UnCompressCompletePage"; 
            _typeNameTable[89] = "unzip.userControl.UnCompressPageFailControl"; 
            _typeNameTable[90] = "unzip.RightMenuView.UnCompressFailPage"; 
            _typeNameTable[91] = "unzip.userControl.UnCompressMultiFailControl"; 
            _typeNameTable[92] = "unzip.RightMenuView.UnCompressMultiFailPage"; 
            _typeNameTable[93] = "unzip.userControl.UnCompressPageCompleteDownloadControl"; 
            _typeNameTable[94] = "unzip.RightMenuView.UnCompressPageCompleteDownloadPage"; 
            _typeNameTable[95] = "unzip.SimpleWindow"; 
            _typeNameTable[96] = "unzip.TestAcrylicWindow"; 
            _typeNameTable[97] = "unzip.Model.ExplorerItemTemplateSelector"; 
            _typeNameTable[98] = "unzip.View.uoneTreeviewItem"; 
            _typeNameTable[99] = "unzip.userControl.UpgradeInfoBar"; 
            _typeNameTable[100] = "Microsoft.UI.Xaml.Controls.TreeView"; 
            _typeNameTable[101] = "Microsoft.UI.Xaml.Controls.TreeViewSelectionMode"; 
            _typeNameTable[102] = "Microsoft.UI.Xaml.Media.Animation.TransitionCollection"; 
            _typeNameTable[103] = "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>"; 
            _typeNameTable[104] = "Microsoft.UI.Xaml.Controls.TreeViewNode"; 
            _typeNameTable[105] = "Microsoft.UI.Xaml.Thickness"; 
            _typeNameTable[106] = "unzip.userControl.SettingsApplyDefaultControl"; 
            _typeNameTable[107] = "unzip.userControl.ToolBoxItem"; 
            _typeNameTable[108] = "unzip.userControl.ToolBoxItem_Unpackaged"; 
            _typeNameTable[109] = "unzip.userControl.UserControlFileExtsSettings"; 
            _typeNameTable[110] = "unzip.AboutDialog"; 
            _typeNameTable[111] = "Microsoft.UI.Xaml.Controls.ContentDialog"; 
            _typeNameTable[112] = "unzip.AboutPage"; 
            _typeNameTable[113] = "unzip.CompressAddFileReplace"; 
            _typeNameTable[114] = "unzip.UserChoice"; 
            _typeNameTable[115] = "unzip.CompressOptionDialog"; 
            _typeNameTable[116] = "unzip.CompressOptionDialogResult"; 
            _typeNameTable[117] = "unzip.View.FeedbackAddressDialog"; 
            _typeNameTable[118] = "unzip.FeedbackDialog"; 
            _typeNameTable[119] = "unzip.FeedbackDialogResult"; 
            _typeNameTable[120] = "unzip.FeedbackPage"; 
            _typeNameTable[121] = "unzip.View.FeedbackThanks"; 
            _typeNameTable[122] = "unzip.View.FeedbackThanksForUnpackaged"; 
            _typeNameTable[123] = "unzip.View.FileExtsSettingsWindow"; 
            _typeNameTable[124] = "unzip.OverrideOrRenameDialog"; 
            _typeNameTable[125] = "unzip.OverrideOrRenameDlgResult"; 
            _typeNameTable[126] = "unzip.PasswordDialog"; 
            _typeNameTable[127] = "unzip.PasswordDialogResult"; 
            _typeNameTable[128] = "unzip.PreviewFailedDialog"; 
            _typeNameTable[129] = "unzip.CancelProgressBar"; 
            _typeNameTable[130] = "unzip.MultiExtractProgressBar"; 
            _typeNameTable[131] = "unzip.SecureExtractProgressBar"; 
            _typeNameTable[132] = "unzip.SigleExtractProgressBar"; 
            _typeNameTable[133] = "unzip.RateDialog"; 
            _typeNameTable[134] = "unzip.RateDialogResult"; 
            _typeNameTable[135] = "Microsoft.UI.Xaml.Controls.GridViewItem"; 
            _typeNameTable[136] = "unzip.SettingsDialog"; 
            _typeNameTable[137] = "unzip.SettingsPage"; 
            _typeNameTable[138] = "unzip.TestDialog"; 
            _typeNameTable[139] = "unzip.UnCompressComplete"; 
            _typeNameTable[140] = "unzip.UnCompressPageCompleteDownload"; 
            _typeNameTable[141] = "unzip.UnCompressPageDangerousFile"; 
            _typeNameTable[142] = "unzip.UnCompressPageDangerousFileDownload"; 
            _typeNameTable[143] = "unzip.View.UnCompressPageFail"; 
            _typeNameTable[144] = "unzip.View.UnCompressPageMultiFail"; 
            _typeNameTable[145] = "unzip.UnCompressPageNoVirus"; 
            _typeNameTable[146] = "unzip.UnCompressPageNoVirusDownload"; 
            _typeTable = new global::System.Type[147];
            _typeTable[0] = typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources); 
            _typeTable[1] = typeof(global::Microsoft.UI.Xaml.ResourceDictionary); 
            _typeTable[2] = typeof(object); 
            _typeTable[3] = typeof(bool); 
            _typeTable[4] = typeof(global::Microsoft.UI.Xaml.Controls.CheckBox); 
            _typeTable[5] = typeof(global::unzip.View.CompressPageListViewTemplateSelector); 
            _typeTable[6] = typeof(global::Microsoft.UI.Xaml.Controls.DataTemplateSelector); 
            _typeTable[7] = typeof(global::Microsoft.UI.Xaml.DataTemplate); 
            _typeTable[8] = typeof(global::unzip.Utility.Int2StringConverter); 
            _typeTable[9] = typeof(global::unzip.Utility.StringEmpty2BoolConverter); 
            _typeTable[10] = typeof(global::unzip.Utility.BooleanToStyleConverter); 
            _typeTable[11] = typeof(global::Microsoft.UI.Xaml.Style); 
            _typeTable[12] = typeof(global::Microsoft.UI.Xaml.Controls.Button); 
            _typeTable[13] = typeof(global::unzip.View.ProgressBarControl); 
            _typeTable[14] = typeof(global::Microsoft.UI.Xaml.Controls.ContentControl); 
            _typeTable[15] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar); 
            _typeTable[16] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase); 
            _typeTable[17] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings); 
            _typeTable[18] = typeof(global::Microsoft.UI.Xaml.DependencyObject); 
            _typeTable[19] = typeof(global::unzip.userControl.UserControlImage); 
            _typeTable[20] = typeof(global::Microsoft.UI.Xaml.Controls.UserControl); 
            _typeTable[21] = typeof(string); 
            _typeTable[22] = typeof(global::unzip.View.CommAlternatingRowListView); 
            _typeTable[23] = typeof(global::Microsoft.UI.Xaml.Controls.ListView); 
            _typeTable[24] = typeof(global::Microsoft.UI.Xaml.Controls.ItemsControl); 
            _typeTable[25] = typeof(global::Microsoft.UI.Xaml.Media.Brush); 
            _typeTable[26] = typeof(global::Microsoft.UI.Xaml.Controls.ListViewItem); 
            _typeTable[27] = typeof(global::unzip.CompressPage); 
            _typeTable[28] = typeof(global::Microsoft.UI.Xaml.Controls.Page); 
            _typeTable[29] = typeof(global::unzip.MainWindow); 
            _typeTable[30] = typeof(global::Microsoft.UI.Xaml.Window); 
            _typeTable[31] = typeof(global::unzip.ViewModel.CompressViewModel); 
            _typeTable[32] = typeof(global::unzip.GDPRPage); 
            _typeTable[33] = typeof(global::unzip.userControl.UserControlTitleBar); 
            _typeTable[34] = typeof(global::Microsoft.UI.Xaml.Visibility); 
            _typeTable[35] = typeof(global::Microsoft.UI.Xaml.Media.SolidColorBrush); 
            _typeTable[36] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationView); 
            _typeTable[37] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible); 
            _typeTable[38] = typeof(global::System.Enum); 
            _typeTable[39] = typeof(global::System.ValueType); 
            _typeTable[40] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode); 
            _typeTable[41] = typeof(double); 
            _typeTable[42] = typeof(global::System.Collections.Generic.IList<object>); 
            _typeTable[43] = typeof(global::Microsoft.UI.Xaml.Controls.AutoSuggestBox); 
            _typeTable[44] = typeof(global::Microsoft.UI.Xaml.UIElement); 
            _typeTable[45] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode); 
            _typeTable[46] = typeof(global::Microsoft.UI.Xaml.Controls.StyleSelector); 
            _typeTable[47] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode); 
            _typeTable[48] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus); 
            _typeTable[49] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled); 
            _typeTable[50] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings); 
            _typeTable[51] = typeof(global::Microsoft.UI.Xaml.Controls.TabView); 
            _typeTable[52] = typeof(global::Microsoft.UI.Xaml.Controls.Control); 
            _typeTable[53] = typeof(global::Microsoft.UI.Xaml.Controls.TabViewWidthMode); 
            _typeTable[54] = typeof(global::System.Windows.Input.ICommand); 
            _typeTable[55] = typeof(global::Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode); 
            _typeTable[56] = typeof(int); 
            _typeTable[57] = typeof(global::Microsoft.UI.Xaml.Controls.TabViewItem); 
            _typeTable[58] = typeof(global::Microsoft.UI.Xaml.Controls.IconSource); 
            _typeTable[59] = typeof(global::Microsoft.UI.Xaml.Controls.TabViewItemTemplateSettings); 
            _typeTable[60] = typeof(global::unzip.ToolBoxPage); 
            _typeTable[61] = typeof(global::unzip.UnCompressPage); 
            _typeTable[62] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItem); 
            _typeTable[63] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase); 
            _typeTable[64] = typeof(global::Microsoft.UI.Xaml.Controls.IconElement); 
            _typeTable[65] = typeof(global::Microsoft.UI.Xaml.Controls.Frame); 
            _typeTable[66] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing); 
            _typeTable[67] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings); 
            _typeTable[68] = typeof(global::Microsoft.UI.Xaml.Controls.AppBarButton); 
            _typeTable[69] = typeof(global::unzip.Utility.Bool2DoubleConverter); 
            _typeTable[70] = typeof(global::unzip.Utility.IsPackagedConverter); 
            _typeTable[71] = typeof(global::unzip.Utility.IsUnPackagedConverter); 
            _typeTable[72] = typeof(global::Microsoft.UI.Xaml.Controls.TreeViewItem); 
            _typeTable[73] = typeof(global::Microsoft.UI.Xaml.Controls.TreeViewItemTemplateSettings); 
            _typeTable[74] = typeof(global::unzip.Utility.Bool2VisibilityConverter); 
            _typeTable[75] = typeof(global::Microsoft.UI.Xaml.Controls.PasswordBox); 
            _typeTable[76] = typeof(global::Microsoft.UI.Xaml.Controls.TextBox); 
            _typeTable[77] = typeof(global::unzip.userControl.UserControlPrimaryButton); 
            _typeTable[78] = typeof(global::unzip.CompressOptionPage); 
            _typeTable[79] = typeof(global::unzip.userControl.SigleExtractProgressBarControl); 
            _typeTable[80] = typeof(global::unzip.RightMenuView.CompressProgressBarPage); 
            _typeTable[81] = typeof(global::unzip.ExtractOptionPage); 
            _typeTable[82] = typeof(global::unzip.userControl.MultiExtractProgressControl); 
            _typeTable[83] = typeof(global::unzip.RightMenuView.MultiExtractProgressPage); 
            _typeTable[84] = typeof(global::unzip.userControl.PasswordControl); 
            _typeTable[85] = typeof(global::unzip.RightMenuView.PasswordPage); 
            _typeTable[86] = typeof(global::unzip.RightMenuView.SingleExtractProgressBarPage); 
            _typeTable[87] = typeof(global::unzip.userControl.UnCompressCompleteControl); 
            _typeTable[88] = typeof(global::unzip.RightMenuView.UnCompressCompletePage); 
            _typeTable[89] = typeof(global::unzip.userControl.UnCompressPageFailControl); 
            _typeTable[90] = typeof(global::unzip.RightMenuView.UnCompressFailPage); 
            _typeTable[91] = typeof(global::unzip.userControl.UnCompressMultiFailControl); 
            _typeTable[92] = typeof(global::unzip.RightMenuView.UnCompressMultiFailPage); 
            _typeTable[93] = typeof(global::unzip.userControl.UnCompressPageCompleteDownloadControl); 
            _typeTable[94] = typeof(global::unzip.RightMenuView.UnCompressPageCompleteDownloadPage); 
            _typeTable[95] = typeof(global::unzip.SimpleWindow); 
            _typeTable[96] = typeof(global::unzip.TestAcrylicWindow); 
            _typeTable[97] = typeof(global::unzip.Model.ExplorerItemTemplateSelector); 
            _typeTable[98] = typeof(global::unzip.View.uoneTreeviewItem); 
            _typeTable[99] = typeof(global::unzip.userControl.UpgradeInfoBar); 
            _typeTable[100] = typeof(global::Microsoft.UI.Xaml.Controls.TreeView); 
            _typeTable[101] = typeof(global::Microsoft.UI.Xaml.Controls.TreeViewSelectionMode); 
            _typeTable[102] = typeof(global::Microsoft.UI.Xaml.Media.Animation.TransitionCollection); 
            _typeTable[103] = typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>); 
            _typeTable[104] = typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode); 
            _typeTable[105] = typeof(global::Microsoft.UI.Xaml.Thickness); 
            _typeTable[106] = typeof(global::unzip.userControl.SettingsApplyDefaultControl); 
            _typeTable[107] = typeof(global::unzip.userControl.ToolBoxItem); 
            _typeTable[108] = typeof(global::unzip.userControl.ToolBoxItem_Unpackaged); 
            _typeTable[109] = typeof(global::unzip.userControl.UserControlFileExtsSettings); 
            _typeTable[110] = typeof(global::unzip.AboutDialog); 
            _typeTable[111] = typeof(global::Microsoft.UI.Xaml.Controls.ContentDialog); 
            _typeTable[112] = typeof(global::unzip.AboutPage); 
            _typeTable[113] = typeof(global::unzip.CompressAddFileReplace); 
            _typeTable[114] = typeof(global::unzip.UserChoice); 
            _typeTable[115] = typeof(global::unzip.CompressOptionDialog); 
            _typeTable[116] = typeof(global::unzip.CompressOptionDialogResult); 
            _typeTable[117] = typeof(global::unzip.View.FeedbackAddressDialog); 
            _typeTable[118] = typeof(global::unzip.FeedbackDialog); 
            _typeTable[119] = typeof(global::unzip.FeedbackDialogResult); 
            _typeTable[120] = typeof(global::unzip.FeedbackPage); 
            _typeTable[121] = typeof(global::unzip.View.FeedbackThanks); 
            _typeTable[122] = typeof(global::unzip.View.FeedbackThanksForUnpackaged); 
            _typeTable[123] = typeof(global::unzip.View.FileExtsSettingsWindow); 
            _typeTable[124] = typeof(global::unzip.OverrideOrRenameDialog); 
            _typeTable[125] = typeof(global::unzip.OverrideOrRenameDlgResult); 
            _typeTable[126] = typeof(global::unzip.PasswordDialog); 
            _typeTable[127] = typeof(global::unzip.PasswordDialogResult); 
            _typeTable[128] = typeof(global::unzip.PreviewFailedDialog); 
            _typeTable[129] = typeof(global::unzip.CancelProgressBar); 
            _typeTable[130] = typeof(global::unzip.MultiExtractProgressBar); 
            _typeTable[131] = typeof(global::unzip.SecureExtractProgressBar); 
            _typeTable[132] = typeof(global::unzip.SigleExtractProgressBar); 
            _typeTable[133] = typeof(global::unzip.RateDialog); 
            _typeTable[134] = typeof(global::unzip.RateDialogResult); 
            _typeTable[135] = typeof(global::Microsoft.UI.Xaml.Controls.GridViewItem); 
            _typeTable[136] = typeof(global::unzip.SettingsDialog); 
            _typeTable[137] = typeof(global::unzip.SettingsPage); 
            _typeTable[138] = typeof(global::unzip.TestDialog); 
            _typeTable[139] = typeof(global::unzip.UnCompressComplete); 
            _typeTable[140] = typeof(global::unzip.UnCompressPageCompleteDownload); 
            _typeTable[141] = typeof(global::unzip.UnCompressPageDangerousFile); 
            _typeTable[142] = typeof(global::unzip.UnCompressPageDangerousFileDownload); 
            _typeTable[143] = typeof(global::unzip.View.UnCompressPageFail); 
            _typeTable[144] = typeof(global::unzip.View.UnCompressPageMultiFail); 
            _typeTable[145] = typeof(global::unzip.UnCompressPageNoVirus); 
            _typeTable[146] = typeof(global::unzip.UnCompressPageNoVirusDownload); 
        }

        private int LookupTypeIndexByName(string typeName)
        {
            if(_typeNameTable == null)
            {
                InitTypeTables();
            }
            for(int i=0; i<_typeNameTable.Length; i++)
            {
                if(string.Compare(_typeNameTable[i], typeName, global::System.StringComparison.Ordinal) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if(_typeTable == null)
            {
                InitTypeTables();
            }
            for(int i=0; i<_typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        // User type and member activators.
        private object Activate_0_XamlControlsResources() { return new global::Microsoft.UI.Xaml.Controls.XamlControlsResources(); }
        private object Activate_5_CompressPageListViewTemplateSelector() { return new global::unzip.View.CompressPageListViewTemplateSelector(); }
        private object Activate_8_Int2StringConverter() { return new global::unzip.Utility.Int2StringConverter(); }
        private object Activate_9_StringEmpty2BoolConverter() { return new global::unzip.Utility.StringEmpty2BoolConverter(); }
        private object Activate_10_BooleanToStyleConverter() { return new global::unzip.Utility.BooleanToStyleConverter(); }
        private object Activate_13_ProgressBarControl() { return new global::unzip.View.ProgressBarControl(); }
        private object Activate_15_ProgressBar() { return new global::Microsoft.UI.Xaml.Controls.ProgressBar(); }
        private object Activate_19_UserControlImage() { return new global::unzip.userControl.UserControlImage(); }
        private object Activate_22_CommAlternatingRowListView() { return new global::unzip.View.CommAlternatingRowListView(); }
        private object Activate_27_CompressPage() { return new global::unzip.CompressPage(); }
        private object Activate_29_MainWindow() { return new global::unzip.MainWindow(); }
        private object Activate_31_CompressViewModel() { return new global::unzip.ViewModel.CompressViewModel(); }
        private object Activate_32_GDPRPage() { return new global::unzip.GDPRPage(); }
        private object Activate_33_UserControlTitleBar() { return new global::unzip.userControl.UserControlTitleBar(); }
        private object Activate_36_NavigationView() { return new global::Microsoft.UI.Xaml.Controls.NavigationView(); }
        private object Activate_50_NavigationViewTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings(); }
        private object Activate_51_TabView() { return new global::Microsoft.UI.Xaml.Controls.TabView(); }
        private object Activate_57_TabViewItem() { return new global::Microsoft.UI.Xaml.Controls.TabViewItem(); }
        private object Activate_59_TabViewItemTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.TabViewItemTemplateSettings(); }
        private object Activate_60_ToolBoxPage() { return new global::unzip.ToolBoxPage(); }
        private object Activate_61_UnCompressPage() { return new global::unzip.UnCompressPage(); }
        private object Activate_62_NavigationViewItem() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewItem(); }
        private object Activate_66_ProgressRing() { return new global::Microsoft.UI.Xaml.Controls.ProgressRing(); }
        private object Activate_69_Bool2DoubleConverter() { return new global::unzip.Utility.Bool2DoubleConverter(); }
        private object Activate_70_IsPackagedConverter() { return new global::unzip.Utility.IsPackagedConverter(); }
        private object Activate_71_IsUnPackagedConverter() { return new global::unzip.Utility.IsUnPackagedConverter(); }
        private object Activate_72_TreeViewItem() { return new global::Microsoft.UI.Xaml.Controls.TreeViewItem(); }
        private object Activate_73_TreeViewItemTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.TreeViewItemTemplateSettings(); }
        private object Activate_74_Bool2VisibilityConverter() { return new global::unzip.Utility.Bool2VisibilityConverter(); }
        private object Activate_77_UserControlPrimaryButton() { return new global::unzip.userControl.UserControlPrimaryButton(); }
        private object Activate_78_CompressOptionPage() { return new global::unzip.CompressOptionPage(); }
    }
}

#pragma warning restore 1591
