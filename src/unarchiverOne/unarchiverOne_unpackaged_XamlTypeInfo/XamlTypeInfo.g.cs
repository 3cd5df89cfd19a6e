#pragma warning disable 108 // Suppress "'object.Equals(object, object)' hides inherited member."
#pragma warning disable 114 // Suppress "'GeneratedClass.Equals(object)' hides inherited member ... Use the new keyword if hiding was intended."

using ABI.CompressOneComponent;
using ABI.UpgradeOneComponent;
using ABI.UtilControlsComponent;
using ABI.UWPControlComponent;
using ABI.unzip.Component.Dialog;
using ABI.unzip.Component.Window;
using System;
using System.CodeDom.Compiler;
using unarchiverOne.Component;
using unarchiverOne.Component.Control;
using unarchiverOne.Component.Converter;
using unarchiverOne.PoupupPages.SettingsPopUpPage;
using unarchiverOne.Views;
using unarchiverOne.Views.About;
using unarchiverOne.Views.ExtractPage;
using unarchiverOne.Views.GdprPage;
using unarchiverOne.Views.ToolboxPage;
using unzip;
using unzip.Component.ExplorerTree;
using unzip.Component.ExplorerTree.Tree;
using unzip.LanguageResources;


namespace unarchiverOne.unarchiverOne_unpackaged_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {

        private global::Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType         xamlType = null;
            var typeName = _typeNameTable[typeIndex];
            var userType = _typeTable[typeIndex];

            switch(typeIndex)
            {

                case 0: // XamlControlsResources
                    var type_0_XamlControlsResources = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                    type_0_XamlControlsResources.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_0_XamlControlsResources);
                    type_0_XamlControlsResources.DictionaryAdd = new global::Microsoft.UI.Xaml.Markup.AddToDictionary(MapAdd_0_XamlControlsResources);
                    type_0_XamlControlsResources.AddMemberName("UseCompactResources");
                    xamlType = type_0_XamlControlsResources;
                    break;

                case 1:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 2:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 3:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 4:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 5: // CompressPageListViewTemplateSelector
                    var type_5_CompressPageListViewTemplateSelector = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
                    type_5_CompressPageListViewTemplateSelector.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_5_CompressPageListViewTemplateSelector);
                    type_5_CompressPageListViewTemplateSelector.AddMemberName("FileInfoTemplate");
                    type_5_CompressPageListViewTemplateSelector.AddMemberName("FolderInfoTemplate");
                    type_5_CompressPageListViewTemplateSelector.SetIsLocalType();
                    xamlType = type_5_CompressPageListViewTemplateSelector;
                    break;

                case 6:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 7:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 8: // Int2StringConverter
                    var type_8_Int2StringConverter = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_8_Int2StringConverter.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_8_Int2StringConverter);
                    type_8_Int2StringConverter.SetIsLocalType();
                    xamlType = type_8_Int2StringConverter;
                    break;

                case 9: // StringEmpty2BoolConverter
                    var type_9_StringEmpty2BoolConverter = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_9_StringEmpty2BoolConverter.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_9_StringEmpty2BoolConverter);
                    type_9_StringEmpty2BoolConverter.SetIsLocalType();
                    xamlType = type_9_StringEmpty2BoolConverter;
                    break;

                case 10: // BooleanToStyleConverter
                    var type_10_BooleanToStyleConverter = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_10_BooleanToStyleConverter.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_10_BooleanToStyleConverter);
                    type_10_BooleanToStyleConverter.AddMemberName("TrueStyle");
                    type_10_BooleanToStyleConverter.AddMemberName("FalseStyle");
                    type_10_BooleanToStyleConverter.SetIsLocalType();
                    xamlType = type_10_BooleanToStyleConverter;
                    break;

                case 11:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 12:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 13: // ProgressBarControl
                    var type_13_ProgressBarControl = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    type_13_ProgressBarControl.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_13_ProgressBarControl);
                    type_13_ProgressBarControl.AddMemberName("IsLoading");
                    type_13_ProgressBarControl.SetIsLocalType();
                    xamlType = type_13_ProgressBarControl;
                    break;

                case 14:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 15: // ProgressBar
                    var type_15_ProgressBar = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.RangeBase"));
                    type_15_ProgressBar.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_15_ProgressBar);
                    type_15_ProgressBar.AddMemberName("IsIndeterminate");
                    type_15_ProgressBar.AddMemberName("ShowError");
                    type_15_ProgressBar.AddMemberName("ShowPaused");
                    type_15_ProgressBar.AddMemberName("TemplateSettings");
                    xamlType = type_15_ProgressBar;
                    break;

                case 16:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 17: // DependencyObject
                    var type_17_DependencyObject = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type_17_DependencyObject.SetIsReturnTypeStub();
                    xamlType = type_17_DependencyObject;
                    break;

                case 18:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 19: // UserControlImage
                    var type_19_UserControlImage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_19_UserControlImage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_19_UserControlImage);
                    type_19_UserControlImage.AddMemberName("Source");
                    type_19_UserControlImage.SetIsLocalType();
                    xamlType = type_19_UserControlImage;
                    break;

                case 20:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 21:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 22: // CommAlternatingRowListView
                    var type_22_CommAlternatingRowListView = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListView"));
                    type_22_CommAlternatingRowListView.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_22_CommAlternatingRowListView);
                    type_22_CommAlternatingRowListView.AddMemberName("OddRowBackground");
                    type_22_CommAlternatingRowListView.AddMemberName("EvenRowBackground");
                    type_22_CommAlternatingRowListView.SetIsLocalType();
                    xamlType = type_22_CommAlternatingRowListView;
                    break;

                case 23:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 24:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 25:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 26:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 27: // CompressPage
                    var type_27_CompressPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_27_CompressPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_27_CompressPage);
                    type_27_CompressPage.AddMemberName("MainWindow");
                    type_27_CompressPage.AddMemberName("ViewModel");
                    type_27_CompressPage.SetIsLocalType();
                    xamlType = type_27_CompressPage;
                    break;

                case 28:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 29: // MainWindow
                    var type_29_MainWindow = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    type_29_MainWindow.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_29_MainWindow);
                    type_29_MainWindow.AddMemberName("IsUpgradeReminder");
                    type_29_MainWindow.AddMemberName("IsUpgradeNormal");
                    type_29_MainWindow.AddMemberName("mainframe");
                    type_29_MainWindow.AddMemberName("gdprframe");
                    type_29_MainWindow.AddMemberName("IsShowGdpr");
                    type_29_MainWindow.AddMemberName("ExtractIconUri");
                    type_29_MainWindow.AddMemberName("CompressIconUri");
                    type_29_MainWindow.AddMemberName("FeedbackIconUri");
                    type_29_MainWindow.AddMemberName("SettingsIconUri");
                    type_29_MainWindow.AddMemberName("AboutIconUri");
                    type_29_MainWindow.AddMemberName("UpdateIconUri");
                    type_29_MainWindow.AddMemberName("ToolBoxIconUri");
                    type_29_MainWindow.SetIsLocalType();
                    xamlType = type_29_MainWindow;
                    break;

                case 30:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 31: // Object
                    var type_31_Object = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_31_Object.SetIsReturnTypeStub();
                    type_31_Object.SetIsLocalType();
                    xamlType = type_31_Object;
                    break;

                case 32: // GDPRPage
                    var type_32_GDPRPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_32_GDPRPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_32_GDPRPage);
                    type_32_GDPRPage.SetIsLocalType();
                    xamlType = type_32_GDPRPage;
                    break;

                case 33: // UserControlTitleBar
                    var type_33_UserControlTitleBar = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_33_UserControlTitleBar.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_33_UserControlTitleBar);
                    type_33_UserControlTitleBar.AddMemberName("IsGdpr");
                    type_33_UserControlTitleBar.AddMemberName("IsShowWhiteIcon");
                    type_33_UserControlTitleBar.AddMemberName("IconVisibility");
                    type_33_UserControlTitleBar.AddMemberName("UCAppTitleBarBackground");
                    type_33_UserControlTitleBar.SetIsLocalType();
                    xamlType = type_33_UserControlTitleBar;
                    break;

                case 34:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 35:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 36: // NavigationView
                    var type_36_NavigationView = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    type_36_NavigationView.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_36_NavigationView);
                    type_36_NavigationView.AddMemberName("IsBackButtonVisible");
                    type_36_NavigationView.AddMemberName("IsSettingsVisible");
                    type_36_NavigationView.AddMemberName("PaneDisplayMode");
                    type_36_NavigationView.AddMemberName("OpenPaneLength");
                    type_36_NavigationView.AddMemberName("MenuItems");
                    type_36_NavigationView.AddMemberName("FooterMenuItems");
                    type_36_NavigationView.AddMemberName("AlwaysShowHeader");
                    type_36_NavigationView.AddMemberName("AutoSuggestBox");
                    type_36_NavigationView.AddMemberName("CompactModeThresholdWidth");
                    type_36_NavigationView.AddMemberName("CompactPaneLength");
                    type_36_NavigationView.AddMemberName("ContentOverlay");
                    type_36_NavigationView.AddMemberName("DisplayMode");
                    type_36_NavigationView.AddMemberName("ExpandedModeThresholdWidth");
                    type_36_NavigationView.AddMemberName("FooterMenuItemsSource");
                    type_36_NavigationView.AddMemberName("Header");
                    type_36_NavigationView.AddMemberName("HeaderTemplate");
                    type_36_NavigationView.AddMemberName("IsBackEnabled");
                    type_36_NavigationView.AddMemberName("IsPaneOpen");
                    type_36_NavigationView.AddMemberName("IsPaneToggleButtonVisible");
                    type_36_NavigationView.AddMemberName("IsPaneVisible");
                    type_36_NavigationView.AddMemberName("IsTitleBarAutoPaddingEnabled");
                    type_36_NavigationView.AddMemberName("MenuItemContainerStyle");
                    type_36_NavigationView.AddMemberName("MenuItemContainerStyleSelector");
                    type_36_NavigationView.AddMemberName("MenuItemTemplate");
                    type_36_NavigationView.AddMemberName("MenuItemTemplateSelector");
                    type_36_NavigationView.AddMemberName("MenuItemsSource");
                    type_36_NavigationView.AddMemberName("OverflowLabelMode");
                    type_36_NavigationView.AddMemberName("PaneCustomContent");
                    type_36_NavigationView.AddMemberName("PaneFooter");
                    type_36_NavigationView.AddMemberName("PaneHeader");
                    type_36_NavigationView.AddMemberName("PaneTitle");
                    type_36_NavigationView.AddMemberName("PaneToggleButtonStyle");
                    type_36_NavigationView.AddMemberName("SelectedItem");
                    type_36_NavigationView.AddMemberName("SelectionFollowsFocus");
                    type_36_NavigationView.AddMemberName("SettingsItem");
                    type_36_NavigationView.AddMemberName("ShoulderNavigationEnabled");
                    type_36_NavigationView.AddMemberName("TemplateSettings");
                    xamlType = type_36_NavigationView;
                    break;

                case 37: // NavigationViewBackButtonVisible
                    var type_37_NavigationViewBackButtonVisible = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type_37_NavigationViewBackButtonVisible.AddEnumValue("Collapsed", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Collapsed);
                    type_37_NavigationViewBackButtonVisible.AddEnumValue("Visible", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Visible);
                    type_37_NavigationViewBackButtonVisible.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Auto);
                    xamlType = type_37_NavigationViewBackButtonVisible;
                    break;

                case 38:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    break;

                case 39:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    break;

                case 40: // NavigationViewPaneDisplayMode
                    var type_40_NavigationViewPaneDisplayMode = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type_40_NavigationViewPaneDisplayMode.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Auto);
                    type_40_NavigationViewPaneDisplayMode.AddEnumValue("Left", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Left);
                    type_40_NavigationViewPaneDisplayMode.AddEnumValue("Top", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Top);
                    type_40_NavigationViewPaneDisplayMode.AddEnumValue("LeftCompact", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftCompact);
                    type_40_NavigationViewPaneDisplayMode.AddEnumValue("LeftMinimal", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftMinimal);
                    xamlType = type_40_NavigationViewPaneDisplayMode;
                    break;

                case 41:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 42: // IList_137
                    var type_42_IList_137 = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, null);
                    type_42_IList_137.CollectionAdd = new global::Microsoft.UI.Xaml.Markup.AddToCollection(VectorAdd_42_IList);
                    type_42_IList_137.SetIsReturnTypeStub();
                    xamlType = type_42_IList_137;
                    break;

                case 43:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 44:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 45: // NavigationViewDisplayMode
                    var type_45_NavigationViewDisplayMode = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type_45_NavigationViewDisplayMode.AddEnumValue("Minimal", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Minimal);
                    type_45_NavigationViewDisplayMode.AddEnumValue("Compact", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Compact);
                    type_45_NavigationViewDisplayMode.AddEnumValue("Expanded", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Expanded);
                    xamlType = type_45_NavigationViewDisplayMode;
                    break;

                case 46:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 47: // NavigationViewOverflowLabelMode
                    var type_47_NavigationViewOverflowLabelMode = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type_47_NavigationViewOverflowLabelMode.AddEnumValue("MoreLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.MoreLabel);
                    type_47_NavigationViewOverflowLabelMode.AddEnumValue("NoLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.NoLabel);
                    xamlType = type_47_NavigationViewOverflowLabelMode;
                    break;

                case 48: // NavigationViewSelectionFollowsFocus
                    var type_48_NavigationViewSelectionFollowsFocus = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type_48_NavigationViewSelectionFollowsFocus.AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Disabled);
                    type_48_NavigationViewSelectionFollowsFocus.AddEnumValue("Enabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Enabled);
                    xamlType = type_48_NavigationViewSelectionFollowsFocus;
                    break;

                case 49: // NavigationViewShoulderNavigationEnabled
                    var type_49_NavigationViewShoulderNavigationEnabled = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type_49_NavigationViewShoulderNavigationEnabled.AddEnumValue("WhenSelectionFollowsFocus", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.WhenSelectionFollowsFocus);
                    type_49_NavigationViewShoulderNavigationEnabled.AddEnumValue("Always", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Always);
                    type_49_NavigationViewShoulderNavigationEnabled.AddEnumValue("Never", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Never);
                    xamlType = type_49_NavigationViewShoulderNavigationEnabled;
                    break;

                case 50: // DependencyObject
                    var type_50_DependencyObject = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type_50_DependencyObject.SetIsReturnTypeStub();
                    xamlType = type_50_DependencyObject;
                    break;

                case 51: // TabView
                    var type_51_TabView = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    type_51_TabView.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_51_TabView);
                    type_51_TabView.SetContentPropertyName("Microsoft.UI.Xaml.Controls.TabView.TabItems");
                    type_51_TabView.AddMemberName("TabItems");
                    type_51_TabView.AddMemberName("IsAddTabButtonVisible");
                    type_51_TabView.AddMemberName("TabWidthMode");
                    type_51_TabView.AddMemberName("CanDragTabs");
                    type_51_TabView.AddMemberName("TabStripFooter");
                    type_51_TabView.AddMemberName("AddTabButtonCommand");
                    type_51_TabView.AddMemberName("AddTabButtonCommandParameter");
                    type_51_TabView.AddMemberName("AllowDropTabs");
                    type_51_TabView.AddMemberName("CanReorderTabs");
                    type_51_TabView.AddMemberName("CloseButtonOverlayMode");
                    type_51_TabView.AddMemberName("SelectedIndex");
                    type_51_TabView.AddMemberName("SelectedItem");
                    type_51_TabView.AddMemberName("TabItemTemplate");
                    type_51_TabView.AddMemberName("TabItemTemplateSelector");
                    type_51_TabView.AddMemberName("TabItemsSource");
                    type_51_TabView.AddMemberName("TabStripFooterTemplate");
                    type_51_TabView.AddMemberName("TabStripHeader");
                    type_51_TabView.AddMemberName("TabStripHeaderTemplate");
                    xamlType = type_51_TabView;
                    break;

                case 52:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 53: // TabViewWidthMode
                    var type_53_TabViewWidthMode = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type_53_TabViewWidthMode.AddEnumValue("Equal", global::Microsoft.UI.Xaml.Controls.TabViewWidthMode.Equal);
                    type_53_TabViewWidthMode.AddEnumValue("SizeToContent", global::Microsoft.UI.Xaml.Controls.TabViewWidthMode.SizeToContent);
                    type_53_TabViewWidthMode.AddEnumValue("Compact", global::Microsoft.UI.Xaml.Controls.TabViewWidthMode.Compact);
                    xamlType = type_53_TabViewWidthMode;
                    break;

                case 54: // Object
                    var type_54_Object = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, null);
                    type_54_Object.SetIsReturnTypeStub();
                    xamlType = type_54_Object;
                    break;

                case 55: // TabViewCloseButtonOverlayMode
                    var type_55_TabViewCloseButtonOverlayMode = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type_55_TabViewCloseButtonOverlayMode.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode.Auto);
                    type_55_TabViewCloseButtonOverlayMode.AddEnumValue("OnPointerOver", global::Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode.OnPointerOver);
                    type_55_TabViewCloseButtonOverlayMode.AddEnumValue("Always", global::Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode.Always);
                    xamlType = type_55_TabViewCloseButtonOverlayMode;
                    break;

                case 56:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 57: // TabViewItem
                    var type_57_TabViewItem = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListViewItem"));
                    type_57_TabViewItem.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_57_TabViewItem);
                    type_57_TabViewItem.AddMemberName("IsClosable");
                    type_57_TabViewItem.AddMemberName("Header");
                    type_57_TabViewItem.AddMemberName("HeaderTemplate");
                    type_57_TabViewItem.AddMemberName("IconSource");
                    type_57_TabViewItem.AddMemberName("TabViewTemplateSettings");
                    xamlType = type_57_TabViewItem;
                    break;

                case 58:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 59: // DependencyObject
                    var type_59_DependencyObject = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type_59_DependencyObject.SetIsReturnTypeStub();
                    xamlType = type_59_DependencyObject;
                    break;

                case 60: // ToolBoxPage
                    var type_60_ToolBoxPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_60_ToolBoxPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_60_ToolBoxPage);
                    type_60_ToolBoxPage.SetIsLocalType();
                    xamlType = type_60_ToolBoxPage;
                    break;

                case 61: // UnCompressPage
                    var type_61_UnCompressPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_61_UnCompressPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_61_UnCompressPage);
                    type_61_UnCompressPage.AddMemberName("IsUpgradeReminderVisible");
                    type_61_UnCompressPage.SetIsLocalType();
                    xamlType = type_61_UnCompressPage;
                    break;

                case 62: // NavigationViewItem
                    var type_62_NavigationViewItem = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItemBase"));
                    type_62_NavigationViewItem.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_62_NavigationViewItem);
                    type_62_NavigationViewItem.AddMemberName("CompactPaneLength");
                    type_62_NavigationViewItem.AddMemberName("HasUnrealizedChildren");
                    type_62_NavigationViewItem.AddMemberName("Icon");
                    type_62_NavigationViewItem.AddMemberName("IsChildSelected");
                    type_62_NavigationViewItem.AddMemberName("IsExpanded");
                    type_62_NavigationViewItem.AddMemberName("MenuItems");
                    type_62_NavigationViewItem.AddMemberName("MenuItemsSource");
                    type_62_NavigationViewItem.AddMemberName("SelectsOnInvoked");
                    xamlType = type_62_NavigationViewItem;
                    break;

                case 63:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    var type_63_NavigationViewItemHeader = (global::Microsoft.UI.Xaml.Markup.XamlUserType)xamlType;
                    type_63_NavigationViewItemHeader.AddMemberName("IsSelected");
                    xamlType = type_63_NavigationViewItemHeader;
                    break;

                case 64:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 65:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 66: // ProgressRing
                    var type_66_ProgressRing = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    type_66_ProgressRing.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_66_ProgressRing);
                    type_66_ProgressRing.AddMemberName("IsActive");
                    type_66_ProgressRing.AddMemberName("IsIndeterminate");
                    type_66_ProgressRing.AddMemberName("Maximum");
                    type_66_ProgressRing.AddMemberName("Minimum");
                    type_66_ProgressRing.AddMemberName("TemplateSettings");
                    type_66_ProgressRing.AddMemberName("Value");
                    xamlType = type_66_ProgressRing;
                    break;

                case 67: // DependencyObject
                    var type_67_DependencyObject = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type_67_DependencyObject.SetIsReturnTypeStub();
                    xamlType = type_67_DependencyObject;
                    break;

                case 68:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 69: // Bool2DoubleConverter
                    var type_69_Bool2DoubleConverter = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_69_Bool2DoubleConverter.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_69_Bool2DoubleConverter);
                    type_69_Bool2DoubleConverter.SetIsLocalType();
                    xamlType = type_69_Bool2DoubleConverter;
                    break;

                case 70: // IsPackagedConverter
                    var type_70_IsPackagedConverter = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_70_IsPackagedConverter.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_70_IsPackagedConverter);
                    type_70_IsPackagedConverter.SetIsLocalType();
                    xamlType = type_70_IsPackagedConverter;
                    break;

                case 71: // IsUnPackagedConverter
                    var type_71_IsUnPackagedConverter = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_71_IsUnPackagedConverter.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_71_IsUnPackagedConverter);
                    type_71_IsUnPackagedConverter.SetIsLocalType();
                    xamlType = type_71_IsUnPackagedConverter;
                    break;

                case 72: // TreeViewItem
                    var type_72_TreeViewItem = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListViewItem"));
                    type_72_TreeViewItem.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_72_TreeViewItem);
                    type_72_TreeViewItem.AddMemberName("CollapsedGlyph");
                    type_72_TreeViewItem.AddMemberName("ExpandedGlyph");
                    type_72_TreeViewItem.AddMemberName("GlyphBrush");
                    type_72_TreeViewItem.AddMemberName("GlyphOpacity");
                    type_72_TreeViewItem.AddMemberName("GlyphSize");
                    type_72_TreeViewItem.AddMemberName("HasUnrealizedChildren");
                    type_72_TreeViewItem.AddMemberName("IsExpanded");
                    type_72_TreeViewItem.AddMemberName("ItemsSource");
                    type_72_TreeViewItem.AddMemberName("TreeViewItemTemplateSettings");
                    xamlType = type_72_TreeViewItem;
                    break;

                case 73: // DependencyObject
                    var type_73_DependencyObject = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type_73_DependencyObject.SetIsReturnTypeStub();
                    xamlType = type_73_DependencyObject;
                    break;

                case 74: // Bool2VisibilityConverter
                    var type_74_Bool2VisibilityConverter = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_74_Bool2VisibilityConverter.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_74_Bool2VisibilityConverter);
                    type_74_Bool2VisibilityConverter.SetIsLocalType();
                    xamlType = type_74_Bool2VisibilityConverter;
                    break;

                case 75:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 76:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 77: // UserControlPrimaryButton
                    var type_77_UserControlPrimaryButton = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_77_UserControlPrimaryButton.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_77_UserControlPrimaryButton);
                    type_77_UserControlPrimaryButton.SetContentPropertyName("unzip.userControl.UserControlPrimaryButton.Content");
                    type_77_UserControlPrimaryButton.AddMemberName("Content");
                    type_77_UserControlPrimaryButton.SetIsLocalType();
                    xamlType = type_77_UserControlPrimaryButton;
                    break;

                case 78: // CompressOptionPage
                    var type_78_CompressOptionPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_78_CompressOptionPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_78_CompressOptionPage);
                    type_78_CompressOptionPage.SetIsLocalType();
                    xamlType = type_78_CompressOptionPage;
                    break;

                case 79: // SigleExtractProgressBarControl
                    var type_79_SigleExtractProgressBarControl = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_79_SigleExtractProgressBarControl.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_79_SigleExtractProgressBarControl);
                    type_79_SigleExtractProgressBarControl.SetIsLocalType();
                    xamlType = type_79_SigleExtractProgressBarControl;
                    break;

                case 80: // CompressProgressBarPage
                    var type_80_CompressProgressBarPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_80_CompressProgressBarPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_80_CompressProgressBarPage);
                    type_80_CompressProgressBarPage.SetIsLocalType();
                    xamlType = type_80_CompressProgressBarPage;
                    break;

                case 81: // ExtractOptionPage
                    var type_81_ExtractOptionPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_81_ExtractOptionPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_81_ExtractOptionPage);
                    type_81_ExtractOptionPage.SetIsLocalType();
                    xamlType = type_81_ExtractOptionPage;
                    break;

                case 82: // MultiExtractProgressControl
                    var type_82_MultiExtractProgressControl = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_82_MultiExtractProgressControl.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_82_MultiExtractProgressControl);
                    type_82_MultiExtractProgressControl.SetIsLocalType();
                    xamlType = type_82_MultiExtractProgressControl;
                    break;

                case 83: // MultiExtractProgressPage
                    var type_83_MultiExtractProgressPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_83_MultiExtractProgressPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_83_MultiExtractProgressPage);
                    type_83_MultiExtractProgressPage.SetIsLocalType();
                    xamlType = type_83_MultiExtractProgressPage;
                    break;

                case 84: // PasswordControl
                    var type_84_PasswordControl = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_84_PasswordControl.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_84_PasswordControl);
                    type_84_PasswordControl.SetIsLocalType();
                    xamlType = type_84_PasswordControl;
                    break;

                case 85: // PasswordPage
                    var type_85_PasswordPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_85_PasswordPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_85_PasswordPage);
                    type_85_PasswordPage.SetIsLocalType();
                    xamlType = type_85_PasswordPage;
                    break;

                case 86: // SingleExtractProgressBarPage
                    var type_86_SingleExtractProgressBarPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_86_SingleExtractProgressBarPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_86_SingleExtractProgressBarPage);
                    type_86_SingleExtractProgressBarPage.SetIsLocalType();
                    xamlType = type_86_SingleExtractProgressBarPage;
                    break;

                case 87: // UnCompressCompleteControl
                    var type_87_UnCompressCompleteControl = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_87_UnCompressCompleteControl.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_87_UnCompressCompleteControl);
                    type_87_UnCompressCompleteControl.SetIsLocalType();
                    xamlType = type_87_UnCompressCompleteControl;
                    break;

                case 88: // UnCompressCompletePage
                    var type_88_UnCompressCompletePage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_88_UnCompressCompletePage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_88_UnCompressCompletePage);
                    type_88_UnCompressCompletePage.SetIsLocalType();
                    xamlType = type_88_UnCompressCompletePage;
                    break;

                case 89: // UnCompressPageFailControl
                    var type_89_UnCompressPageFailControl = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_89_UnCompressPageFailControl.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_89_UnCompressPageFailControl);
                    type_89_UnCompressPageFailControl.SetIsLocalType();
                    xamlType = type_89_UnCompressPageFailControl;
                    break;

                case 90: // UnCompressFailPage
                    var type_90_UnCompressFailPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_90_UnCompressFailPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_90_UnCompressFailPage);
                    type_90_UnCompressFailPage.SetIsLocalType();
                    xamlType = type_90_UnCompressFailPage;
                    break;

                case 91: // UnCompressMultiFailControl
                    var type_91_UnCompressMultiFailControl = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_91_UnCompressMultiFailControl.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_91_UnCompressMultiFailControl);
                    type_91_UnCompressMultiFailControl.SetIsLocalType();
                    xamlType = type_91_UnCompressMultiFailControl;
                    break;

                case 92: // UnCompressMultiFailPage
                    var type_92_UnCompressMultiFailPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_92_UnCompressMultiFailPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_92_UnCompressMultiFailPage);
                    type_92_UnCompressMultiFailPage.SetIsLocalType();
                    xamlType = type_92_UnCompressMultiFailPage;
                    break;

                case 93: // UnCompressPageCompleteDownloadControl
                    var type_93_UnCompressPageCompleteDownloadControl = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_93_UnCompressPageCompleteDownloadControl.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_93_UnCompressPageCompleteDownloadControl);
                    type_93_UnCompressPageCompleteDownloadControl.SetIsLocalType();
                    xamlType = type_93_UnCompressPageCompleteDownloadControl;
                    break;

                case 94: // UnCompressPageCompleteDownloadPage
                    var type_94_UnCompressPageCompleteDownloadPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_94_UnCompressPageCompleteDownloadPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_94_UnCompressPageCompleteDownloadPage);
                    type_94_UnCompressPageCompleteDownloadPage.SetIsLocalType();
                    xamlType = type_94_UnCompressPageCompleteDownloadPage;
                    break;

                case 95: // MainWindow
                    var type_95_MainWindow = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    type_95_MainWindow.AddMemberName("mainframe");
                    type_95_MainWindow.SetIsLocalType();
                    xamlType = type_95_MainWindow;
                    break;

                case 96: // TestAcrylicWindow
                    var type_96_TestAcrylicWindow = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    type_96_TestAcrylicWindow.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_96_TestAcrylicWindow);
                    type_96_TestAcrylicWindow.SetIsLocalType();
                    xamlType = type_96_TestAcrylicWindow;
                    break;

                case 97: // ExplorerItemTemplateSelector
                    var type_97_ExplorerItemTemplateSelector = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
                    type_97_ExplorerItemTemplateSelector.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_97_ExplorerItemTemplateSelector);
                    type_97_ExplorerItemTemplateSelector.AddMemberName("FolderTemplate");
                    type_97_ExplorerItemTemplateSelector.AddMemberName("FileTemplate");
                    type_97_ExplorerItemTemplateSelector.SetIsLocalType();
                    xamlType = type_97_ExplorerItemTemplateSelector;
                    break;

                case 98: // uoneTreeviewItem
                    var type_98_uoneTreeviewItem = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewItem"));
                    type_98_uoneTreeviewItem.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_98_uoneTreeviewItem);
                    type_98_uoneTreeviewItem.AddMemberName("HasChildren");
                    type_98_uoneTreeviewItem.SetIsLocalType();
                    xamlType = type_98_uoneTreeviewItem;
                    break;

                case 99: // UpgradeInfoBar
                    var type_99_UpgradeInfoBar = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_99_UpgradeInfoBar.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_99_UpgradeInfoBar);
                    type_99_UpgradeInfoBar.SetIsLocalType();
                    xamlType = type_99_UpgradeInfoBar;
                    break;

                case 100: // TreeView
                    var type_100_TreeView = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    type_100_TreeView.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_100_TreeView);
                    type_100_TreeView.AddMemberName("ItemsSource");
                    type_100_TreeView.AddMemberName("CanDragItems");
                    type_100_TreeView.AddMemberName("SelectionMode");
                    type_100_TreeView.AddMemberName("ItemTemplateSelector");
                    type_100_TreeView.AddMemberName("CanReorderItems");
                    type_100_TreeView.AddMemberName("ItemContainerStyle");
                    type_100_TreeView.AddMemberName("ItemContainerStyleSelector");
                    type_100_TreeView.AddMemberName("ItemContainerTransitions");
                    type_100_TreeView.AddMemberName("ItemTemplate");
                    type_100_TreeView.AddMemberName("RootNodes");
                    type_100_TreeView.AddMemberName("SelectedItem");
                    type_100_TreeView.AddMemberName("SelectedItems");
                    type_100_TreeView.AddMemberName("SelectedNode");
                    type_100_TreeView.AddMemberName("SelectedNodes");
                    xamlType = type_100_TreeView;
                    break;

                case 101: // TreeViewSelectionMode
                    var type_101_TreeViewSelectionMode = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type_101_TreeViewSelectionMode.AddEnumValue("None", global::Microsoft.UI.Xaml.Controls.TreeViewSelectionMode.None);
                    type_101_TreeViewSelectionMode.AddEnumValue("Single", global::Microsoft.UI.Xaml.Controls.TreeViewSelectionMode.Single);
                    type_101_TreeViewSelectionMode.AddEnumValue("Multiple", global::Microsoft.UI.Xaml.Controls.TreeViewSelectionMode.Multiple);
                    xamlType = type_101_TreeViewSelectionMode;
                    break;

                case 102:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 103: // IList_231
                    var type_103_IList_231 = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, null);
                    type_103_IList_231.CollectionAdd = new global::Microsoft.UI.Xaml.Markup.AddToCollection(VectorAdd_103_IList);
                    type_103_IList_231.SetIsReturnTypeStub();
                    xamlType = type_103_IList_231;
                    break;

                case 104: // TreeViewNode
                    var type_104_TreeViewNode = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    type_104_TreeViewNode.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_104_TreeViewNode);
                    type_104_TreeViewNode.AddMemberName("Children");
                    type_104_TreeViewNode.AddMemberName("Content");
                    type_104_TreeViewNode.AddMemberName("Depth");
                    type_104_TreeViewNode.AddMemberName("HasChildren");
                    type_104_TreeViewNode.AddMemberName("HasUnrealizedChildren");
                    type_104_TreeViewNode.AddMemberName("IsExpanded");
                    type_104_TreeViewNode.AddMemberName("Parent");
                    xamlType = type_104_TreeViewNode;
                    break;

                case 105:
                    var type_105_Thickness = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    type_105_Thickness.AddMemberName("Left");
                    type_105_Thickness.AddMemberName("Top");
                    type_105_Thickness.AddMemberName("Right");
                    type_105_Thickness.AddMemberName("Bottom");
                    xamlType = type_105_Thickness;
                    break;

                case 106: // SettingsApplyDefaultControl
                    var type_106_SettingsApplyDefaultControl = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_106_SettingsApplyDefaultControl.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_106_SettingsApplyDefaultControl);
                    type_106_SettingsApplyDefaultControl.SetIsLocalType();
                    xamlType = type_106_SettingsApplyDefaultControl;
                    break;

                case 107: // ToolBoxItem
                    var type_107_ToolBoxItem = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_107_ToolBoxItem.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_107_ToolBoxItem);
                    type_107_ToolBoxItem.AddMemberName("AppName");
                    type_107_ToolBoxItem.AddMemberName("AppDesc");
                    type_107_ToolBoxItem.AddMemberName("AppLinkText");
                    type_107_ToolBoxItem.AddMemberName("AppIcon");
                    type_107_ToolBoxItem.SetIsLocalType();
                    xamlType = type_107_ToolBoxItem;
                    break;

                case 108: // ToolBoxItem_Unpackaged
                    var type_108_ToolBoxItem_Unpackaged = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_108_ToolBoxItem_Unpackaged.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_108_ToolBoxItem_Unpackaged);
                    type_108_ToolBoxItem_Unpackaged.AddMemberName("AppName");
                    type_108_ToolBoxItem_Unpackaged.AddMemberName("AppDesc");
                    type_108_ToolBoxItem_Unpackaged.AddMemberName("AppLinkText");
                    type_108_ToolBoxItem_Unpackaged.AddMemberName("AppIcon");
                    type_108_ToolBoxItem_Unpackaged.SetIsLocalType();
                    xamlType = type_108_ToolBoxItem_Unpackaged;
                    break;

                case 109: // UserControlFileExtsSettings
                    var type_109_UserControlFileExtsSettings = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    type_109_UserControlFileExtsSettings.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_109_UserControlFileExtsSettings);
                    type_109_UserControlFileExtsSettings.AddMemberName("containerWindow");
                    type_109_UserControlFileExtsSettings.SetIsLocalType();
                    xamlType = type_109_UserControlFileExtsSettings;
                    break;

                case 110: // AboutDialog
                    var type_110_AboutDialog = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_110_AboutDialog.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_110_AboutDialog);
                    type_110_AboutDialog.SetIsLocalType();
                    xamlType = type_110_AboutDialog;
                    break;

                case 111:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 112: // AboutPage
                    var type_112_AboutPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_112_AboutPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_112_AboutPage);
                    type_112_AboutPage.SetIsLocalType();
                    xamlType = type_112_AboutPage;
                    break;

                case 113: // CompressAddFileReplace
                    var type_113_CompressAddFileReplace = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_113_CompressAddFileReplace.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_113_CompressAddFileReplace);
                    type_113_CompressAddFileReplace.AddMemberName("Response");
                    type_113_CompressAddFileReplace.SetIsLocalType();
                    xamlType = type_113_CompressAddFileReplace;
                    break;

                case 114: // UserChoice
                    var type_114_UserChoice = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type_114_UserChoice.AddEnumValue("OK", global::unzip.UserChoice.OK);
                    type_114_UserChoice.AddEnumValue("CANCEL", global::unzip.UserChoice.CANCEL);
                    type_114_UserChoice.SetIsLocalType();
                    xamlType = type_114_UserChoice;
                    break;

                case 115: // CompressOptionDialog
                    var type_115_CompressOptionDialog = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_115_CompressOptionDialog.AddMemberName("CompressOptionDialogResult");
                    type_115_CompressOptionDialog.SetIsLocalType();
                    xamlType = type_115_CompressOptionDialog;
                    break;

                case 116: // Object
                    var type_116_Object = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_116_Object.SetIsReturnTypeStub();
                    type_116_Object.SetIsLocalType();
                    xamlType = type_116_Object;
                    break;

                case 117: // FeedbackAddressDialog
                    var type_117_FeedbackAddressDialog = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_117_FeedbackAddressDialog.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_117_FeedbackAddressDialog);
                    type_117_FeedbackAddressDialog.AddMemberName("Response");
                    type_117_FeedbackAddressDialog.SetIsLocalType();
                    xamlType = type_117_FeedbackAddressDialog;
                    break;

                case 118: // FeedbackDialog
                    var type_118_FeedbackDialog = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_118_FeedbackDialog.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_118_FeedbackDialog);
                    type_118_FeedbackDialog.AddMemberName("Result");
                    type_118_FeedbackDialog.SetIsLocalType();
                    xamlType = type_118_FeedbackDialog;
                    break;

                case 119: // Object
                    var type_119_Object = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_119_Object.SetIsReturnTypeStub();
                    type_119_Object.SetIsLocalType();
                    xamlType = type_119_Object;
                    break;

                case 120: // FeedbackPage
                    var type_120_FeedbackPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_120_FeedbackPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_120_FeedbackPage);
                    type_120_FeedbackPage.AddMemberName("Result");
                    type_120_FeedbackPage.SetIsLocalType();
                    xamlType = type_120_FeedbackPage;
                    break;

                case 121: // FeedbackThanks
                    var type_121_FeedbackThanks = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_121_FeedbackThanks.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_121_FeedbackThanks);
                    type_121_FeedbackThanks.SetIsLocalType();
                    xamlType = type_121_FeedbackThanks;
                    break;

                case 122: // FeedbackThanksForUnpackaged
                    var type_122_FeedbackThanksForUnpackaged = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_122_FeedbackThanksForUnpackaged.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_122_FeedbackThanksForUnpackaged);
                    type_122_FeedbackThanksForUnpackaged.SetIsLocalType();
                    xamlType = type_122_FeedbackThanksForUnpackaged;
                    break;

                case 123: // FileExtsSettingsWindow
                    var type_123_FileExtsSettingsWindow = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    type_123_FileExtsSettingsWindow.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_123_FileExtsSettingsWindow);
                    type_123_FileExtsSettingsWindow.AddMemberName("Window");
                    type_123_FileExtsSettingsWindow.SetIsLocalType();
                    xamlType = type_123_FileExtsSettingsWindow;
                    break;

                case 124: // ModifyPasswordDialog
                    var type_124_ModifyPasswordDialog = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_124_ModifyPasswordDialog.AddMemberName("Result");
                    type_124_ModifyPasswordDialog.SetIsLocalType();
                    xamlType = type_124_ModifyPasswordDialog;
                    break;

                case 125: // Object
                    var type_125_Object = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_125_Object.SetIsReturnTypeStub();
                    type_125_Object.SetIsLocalType();
                    xamlType = type_125_Object;
                    break;

                case 126: // PasswordDialog
                    var type_126_PasswordDialog = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_126_PasswordDialog.AddMemberName("PasswordDialogResult");
                    type_126_PasswordDialog.AddMemberName("BgWidth");
                    type_126_PasswordDialog.AddMemberName("BgHeight");
                    type_126_PasswordDialog.SetIsLocalType();
                    xamlType = type_126_PasswordDialog;
                    break;

                case 127: // Object
                    var type_127_Object = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    type_127_Object.SetIsReturnTypeStub();
                    type_127_Object.SetIsLocalType();
                    xamlType = type_127_Object;
                    break;

                case 128: // PreviewFailedDialog
                    var type_128_PreviewFailedDialog = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_128_PreviewFailedDialog.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_128_PreviewFailedDialog);
                    type_128_PreviewFailedDialog.SetIsLocalType();
                    xamlType = type_128_PreviewFailedDialog;
                    break;

                case 129: // CancelProgressBar
                    var type_129_CancelProgressBar = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_129_CancelProgressBar.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_129_CancelProgressBar);
                    type_129_CancelProgressBar.SetIsLocalType();
                    xamlType = type_129_CancelProgressBar;
                    break;

                case 130: // MultiExtractProgressBar
                    var type_130_MultiExtractProgressBar = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_130_MultiExtractProgressBar.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_130_MultiExtractProgressBar);
                    type_130_MultiExtractProgressBar.SetIsLocalType();
                    xamlType = type_130_MultiExtractProgressBar;
                    break;

                case 131: // SecureExtractProgressBar
                    var type_131_SecureExtractProgressBar = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_131_SecureExtractProgressBar.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_131_SecureExtractProgressBar);
                    type_131_SecureExtractProgressBar.SetIsLocalType();
                    xamlType = type_131_SecureExtractProgressBar;
                    break;

                case 132: // SigleExtractProgressBar
                    var type_132_SigleExtractProgressBar = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_132_SigleExtractProgressBar.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_132_SigleExtractProgressBar);
                    type_132_SigleExtractProgressBar.SetIsLocalType();
                    xamlType = type_132_SigleExtractProgressBar;
                    break;

                case 133: // RateDialog
                    var type_133_RateDialog = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_133_RateDialog.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_133_RateDialog);
                    type_133_RateDialog.AddMemberName("Result");
                    type_133_RateDialog.SetIsLocalType();
                    xamlType = type_133_RateDialog;
                    break;

                case 134: // RateDialogResult
                    var type_134_RateDialogResult = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    type_134_RateDialogResult.AddEnumValue("NoThanks", global::unzip.RateDialogResult.NoThanks);
                    type_134_RateDialogResult.AddEnumValue("Rate", global::unzip.RateDialogResult.Rate);
                    type_134_RateDialogResult.AddEnumValue("Close", global::unzip.RateDialogResult.Close);
                    type_134_RateDialogResult.SetIsLocalType();
                    xamlType = type_134_RateDialogResult;
                    break;

                case 135:
                    xamlType = new global::Microsoft.UI.Xaml.Markup.XamlSystemBaseType(typeName, userType);
                    break;

                case 136: // SettingsDialog
                    var type_136_SettingsDialog = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_136_SettingsDialog.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_136_SettingsDialog);
                    type_136_SettingsDialog.SetIsLocalType();
                    xamlType = type_136_SettingsDialog;
                    break;

                case 137: // SettingsPage
                    var type_137_SettingsPage = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_137_SettingsPage.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_137_SettingsPage);
                    type_137_SettingsPage.SetIsLocalType();
                    xamlType = type_137_SettingsPage;
                    break;

                case 138: // TestDialog
                    var type_138_TestDialog = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    type_138_TestDialog.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_138_TestDialog);
                    type_138_TestDialog.SetIsLocalType();
                    xamlType = type_138_TestDialog;
                    break;

                case 139: // UnCompressComplete
                    var type_139_UnCompressComplete = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_139_UnCompressComplete.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_139_UnCompressComplete);
                    type_139_UnCompressComplete.AddMemberName("Response");
                    type_139_UnCompressComplete.SetIsLocalType();
                    xamlType = type_139_UnCompressComplete;
                    break;

                case 140: // UnCompressPageCompleteDownload
                    var type_140_UnCompressPageCompleteDownload = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_140_UnCompressPageCompleteDownload.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_140_UnCompressPageCompleteDownload);
                    type_140_UnCompressPageCompleteDownload.AddMemberName("Response");
                    type_140_UnCompressPageCompleteDownload.SetIsLocalType();
                    xamlType = type_140_UnCompressPageCompleteDownload;
                    break;

                case 141: // UnCompressPageDangerousFile
                    var type_141_UnCompressPageDangerousFile = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_141_UnCompressPageDangerousFile.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_141_UnCompressPageDangerousFile);
                    type_141_UnCompressPageDangerousFile.AddMemberName("Response");
                    type_141_UnCompressPageDangerousFile.SetIsLocalType();
                    xamlType = type_141_UnCompressPageDangerousFile;
                    break;

                case 142: // UnCompressPageDangerousFileDownload
                    var type_142_UnCompressPageDangerousFileDownload = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_142_UnCompressPageDangerousFileDownload.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_142_UnCompressPageDangerousFileDownload);
                    type_142_UnCompressPageDangerousFileDownload.AddMemberName("Response");
                    type_142_UnCompressPageDangerousFileDownload.SetIsLocalType();
                    xamlType = type_142_UnCompressPageDangerousFileDownload;
                    break;

                case 143: // UnCompressPageFail
                    var type_143_UnCompressPageFail = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_143_UnCompressPageFail.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_143_UnCompressPageFail);
                    type_143_UnCompressPageFail.SetIsLocalType();
                    xamlType = type_143_UnCompressPageFail;
                    break;

                case 144: // UnCompressPageInputPassword
                    var type_144_UnCompressPageInputPassword = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_144_UnCompressPageInputPassword.SetIsLocalType();
                    xamlType = type_144_UnCompressPageInputPassword;
                    break;

                case 145: // UnCompressPageNoVirus
                    var type_145_UnCompressPageNoVirus = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_145_UnCompressPageNoVirus.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_145_UnCompressPageNoVirus);
                    type_145_UnCompressPageNoVirus.AddMemberName("Response");
                    type_145_UnCompressPageNoVirus.SetIsLocalType();
                    xamlType = type_145_UnCompressPageNoVirus;
                    break;

                case 146: // UnCompressPageNoVirusDownload
                    var type_146_UnCompressPageNoVirusDownload = new global::Microsoft.UI.Xaml.Markup.XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    type_146_UnCompressPageNoVirusDownload.Activator = new global::Microsoft.UI.Xaml.Markup.Activator(Activate_146_UnCompressPageNoVirusDownload);
                    type_146_UnCompressPageNoVirusDownload.AddMemberName("Response");
                    type_146_UnCompressPageNoVirusDownload.SetIsLocalType();
                    xamlType = type_146_UnCompressPageNoVirusDownload;
                    break;
            }
            return xamlType;
        }
    }
}

#pragma warning restore 108
#pragma warning restore 114
