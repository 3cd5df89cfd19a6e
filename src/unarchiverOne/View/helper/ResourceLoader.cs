/*
 * Holds string keys grouped by screen. The ResourceLoader constructor creates one object for each
 * of four groups. Each group exposes public string fields whose values are dotted identifiers
 * under the unzip.View.helper prefix, not display text. A caller creates a loader, picks a group
 * field and reads the key it needs. The classes hold no logic, so every value stays as initialized
 * unless someone assigns a field.
 */
namespace unarchiverOne.View.helper
{
    /// <summary>
    /// The name matches the Windows resource API's ResourceLoader type, so a file that imports both
    /// namespaces must qualify one of them.
    /// </summary>
    class ResourceLoader
    {
        /// <summary>
        /// The four group fields are public and not readonly, so any holder can swap a whole group.
        /// After construction none is null until something reassigns it.
        /// </summary>
        public GDPRResource gdprDialog;
        public SettingResource settingDialog;
        public UncompressResource uncompressDialog;
        public CompressResource compressDialog;
        /// <summary>
        /// Each loader builds its own four group objects, so two loaders never share a group
        /// instance, though the key strings inside are identical literals.
        /// </summary>
        public ResourceLoader()
        {
            // Creation order does not matter here: the group constructors only run field
            // initializers and never refer to each other.
            gdprDialog = new GDPRResource();
            settingDialog = new SettingResource();
            uncompressDialog = new UncompressResource();
            compressDialog = new CompressResource();
        }
    }

    /// <summary>
    /// Field names here are only the last key segment, and each value is
    /// unzip.View.helper.GDPRDialog. plus that name, so Title becomes
    /// unzip.View.helper.GDPRDialog.Title.
    /// </summary>
    class GDPRResource
    {
        public string Title = "unzip.View.helper.GDPRDialog.Title";
        public string Content = "unzip.View.helper.GDPRDialog.Content";
        /// <summary>
        /// Description1 and Description2 are separate keys, so changing one leaves the other
        /// unaffected.
        /// </summary>
        public string Description1 = "unzip.View.helper.GDPRDialog.Description1";
        public string Description2 = "unzip.View.helper.GDPRDialog.Description2";
        /// <summary>
        /// Image holds a key string like the other fields, not an image path or ms-appx URI; the
        /// GDPR image URIs are in ResourceConstant.
        /// </summary>
        public string Image = "unzip.View.helper.GDPRDialog.Image";
        public string PrimaryButtonText = "unzip.View.helper.GDPRDialog.PrimaryButtonText";
        public string SecondaryButtonText = "unzip.View.helper.GDPRDialog.SecondaryButtonText";
        public string CloseButtonText = "unzip.View.helper.GDPRDialog.CloseButtonText";
        public string LicenseTitle = "unzip.View.helper.GDPRDialog.LicenseTitle";
        public string AgreementSuccess = "unzip.View.helper.GDPRDialog.AgreementSuccess";
    }

    /// <summary>
    /// The class is named SettingResource, but its keys use the segment SettingsDialog, with an s.
    /// New entries should follow the key segment, not the class name.
    /// </summary>
    class SettingResource
    {
        /// <summary>
        /// As in GDPRResource, each field name is the final segment after
        /// unzip.View.helper.SettingsDialog., so Title maps to
        /// unzip.View.helper.SettingsDialog.Title.
        /// </summary>
        public string Title = "unzip.View.helper.SettingsDialog.Title";
        public string CloseButtonText = "unzip.View.helper.SettingsDialog.CloseButtonText";
        /// <summary>
        /// Field names are copied into the keys unchanged, abbreviations included;
        /// SetDefaultAppBtnText ends its key with exactly that text.
        /// </summary>
        public string DefaultAppText = "unzip.View.helper.SettingsDialog.DefaultAppText";
        public string SetDefaultAppBtnText = "unzip.View.helper.SettingsDialog.SetDefaultAppBtnText";
        public string AssociationSettingsBtnText = "unzip.View.helper.SettingsDialog.AssociationSettingsBtnText";
        public string LaunchAppAtSystemStartupText = "unzip.View.helper.SettingsDialog.LaunchAppAtSystemStartupText";
        public string ShowSystemNotificationText = "unzip.View.helper.SettingsDialog.ShowSystemNotificationText";
        public string SystemNotificationSettingsText = "unzip.View.helper.SettingsDialog.SystemNotificationSettingsText";
        public string EnableRightMenuText = "unzip.View.helper.SettingsDialog.EnableRightMenuText";
        public string RightMenuSettingsBtnText = "unzip.View.helper.SettingsDialog.RightMenuSettingsBtnText";
        public string HideTrashcanRecommendedText = "unzip.View.helper.SettingsDialog.HideTrashcanRecommendedText";
        public string ShowRightMenuEntryWinText = "unzip.View.helper.SettingsDialog.ShowRightMenuEntryWinText";
        public string RightMenuEntryWinBtnText = "unzip.View.helper.SettingsDialog.RightMenuEntryWinBtnText";
        public string AutoDeleteAfterUncompressFinishText = "unzip.View.helper.SettingsDialog.AutoDeleteAfterUncompressFinishText";
        /// <summary>
        /// The AutoDeleteNoticeDialog keys nest under SettingsDialog in the key path, so this
        /// notice's title and Yes/No labels share this group's prefix instead of having their own.
        /// </summary>
        public string AutoDeleteNoticeDialogTitle = "unzip.View.helper.SettingsDialog.AutoDeleteNoticeDialogTitle";
        public string AutoDeleteNoticeDialogYesBtnText = "unzip.View.helper.SettingsDialog.AutoDeleteNoticeDialogYesBtnText";
        public string AutoDeleteNoticeDialogNoBtnText = "unzip.View.helper.SettingsDialog.AutoDeleteNoticeDialogNoBtnText";
        /// <summary>
        /// To add a setting, add a field here whose key has the same
        /// unzip.View.helper.SettingsDialog.Name form.
        /// </summary>
        public string UseRecommendedWebsitesText = "unzip.View.helper.SettingsDialog.UseRecommendedWebsitesText";
        public string RecommendedWebsitesBtnText = "unzip.View.helper.SettingsDialog.RecommendedWebsitesBtnText";
    }

    /// <summary>
    /// Despite the class name, this group mixes six key prefixes: UncomperssMenu,
    /// AskForPasswordDialog, OneButtonDialog, WinNotification, CompressMenu and
    /// DeleteConfirmDialog. Field names drop that prefix and turn the remaining dots into
    /// underscores, so ToolbarLabel_Open maps to
    /// unzip.View.helper.UncomperssMenu.ToolbarLabel.Open.
    /// </summary>
    class UncompressResource
    {
        /// <summary>
        /// Keep the UncomperssMenu segment exactly as written when adding keys here, so new keys
        /// share the prefix of the existing ones.
        /// </summary>
        public string ToolbarLabel_Open = "unzip.View.helper.UncomperssMenu.ToolbarLabel.Open";
        public string ToolbarLabel_UncompressTo = "unzip.View.helper.UncomperssMenu.ToolbarLabel.UncompressTo";
        public string ToolbarLabel_SelectAll = "unzip.View.helper.UncomperssMenu.ToolbarLabel.SelectAll";
        public string ToolbarLabel_Find = "unzip.View.helper.UncomperssMenu.ToolbarLabel.Find";
        public string ToolbarLabel_Sort = "unzip.View.helper.UncomperssMenu.ToolbarLabel.Sort";
        public string ToolbarLabel_View = "unzip.View.helper.UncomperssMenu.ToolbarLabel.View";

        /// <summary>
        /// MenuFlyoutItem_* repeats the six ToolbarLabel_* actions in the same order under its own
        /// segment. Each set has distinct keys, even where the text may match.
        /// </summary>
        public string MenuFlyoutItem_Open = "unzip.View.helper.UncomperssMenu.MenuFlyoutItem.Open";
        public string MenuFlyoutItem_UncompressTo = "unzip.View.helper.UncomperssMenu.MenuFlyoutItem.UncompressTo";
        public string MenuFlyoutItem_SelectAll = "unzip.View.helper.UncomperssMenu.MenuFlyoutItem.SelectAll";
        public string MenuFlyoutItem_Find = "unzip.View.helper.UncomperssMenu.MenuFlyoutItem.Find";
        public string MenuFlyoutItem_Sort = "unzip.View.helper.UncomperssMenu.MenuFlyoutItem.Sort";
        public string MenuFlyoutItem_View = "unzip.View.helper.UncomperssMenu.MenuFlyoutItem.View";

        /// <summary>
        /// ContextMenuFlyoutItem_* is the third parallel set; adding an action to one set does not
        /// add it to the other two.
        /// </summary>
        public string ContextMenuFlyoutItem_Open = "unzip.View.helper.UncomperssMenu.ContextMenuFlyoutItem.Open";
        public string ContextMenuFlyoutItem_UncompressTo = "unzip.View.helper.UncomperssMenu.ContextMenuFlyoutItem.UncompressTo";
        public string ContextMenuFlyoutItem_SelectAll = "unzip.View.helper.UncomperssMenu.ContextMenuFlyoutItem.SelectAll";
        public string ContextMenuFlyoutItem_Find = "unzip.View.helper.UncomperssMenu.ContextMenuFlyoutItem.Find";
        public string ContextMenuFlyoutItem_Sort = "unzip.View.helper.UncomperssMenu.ContextMenuFlyoutItem.Sort";
        public string ContextMenuFlyoutItem_View = "unzip.View.helper.UncomperssMenu.ContextMenuFlyoutItem.View";

        /// <summary>
        /// DragArea_Hint stands alone under UncomperssMenu, with no sibling keys in its DragArea
        /// segment.
        /// </summary>
        public string DragArea_Hint = "unzip.View.helper.UncomperssMenu.DragArea.Hint";

        /// <summary>
        /// The Confirm_* keys sit under AskForPasswordDialog.Confirm, not under a dialog of their
        /// own, so the confirm message and its Yes/No buttons share the password dialog's prefix.
        /// </summary>
        public string Confirm_Message = "unzip.View.helper.AskForPasswordDialog.Confirm.Message";
        public string Confirm_YesButton = "unzip.View.helper.AskForPasswordDialog.Confirm.YesButton";
        public string Confirm_NoButton = "unzip.View.helper.AskForPasswordDialog.Confirm.NoButton";

        /// <summary>
        /// Content comes before Title here, unlike the other groups; the order has no effect,
        /// because each field is read by name.
        /// </summary>
        public string AskForPassword_Content = "unzip.View.helper.AskForPasswordDialog.Content";
        public string AskForPassword_Title = "unzip.View.helper.AskForPasswordDialog.Title";

        /// <summary>
        /// BadPasswordDialog_* opens the OneButtonDialog keys, which mostly come in Title and
        /// Content pairs.
        /// </summary>
        public string BadPasswordDialog_Title = "unzip.View.helper.OneButtonDialog.BadPasswordDialog.Title";
        public string BadPasswordDialog_Content = "unzip.View.helper.OneButtonDialog.BadPasswordDialog.Content";
        /// <summary>
        /// CloseButtonText is a single key at the OneButtonDialog level, not one per dialog, so
        /// every one-button dialog in this group that uses it gets the same key.
        /// </summary>
        public string CloseButtonText = "unzip.View.helper.OneButtonDialog.CloseButtonText";

        public string UnsupportedFormatDialog_Title = "unzip.View.helper.OneButtonDialog.UnsupportedFormatDialog.Title";
        public string UnsupportedFormatDialog_Content = "unzip.View.helper.OneButtonDialog.UnsupportedFormatDialog.Content";

        /// <summary>
        /// UncompressErrorDialog has only a Title key; this class has no Content key for it.
        /// </summary>
        public string UncompressErrorDialog_Title = "unzip.View.helper.OneButtonDialog.UncompressErrorDialog.Title";

        public string NoFileSelectedDialog_Title = "unzip.View.helper.OneButtonDialog.NoFileSelectedDialog.Title";
        public string NoFileSelectedDialog_Content = "unzip.View.helper.OneButtonDialog.NoFileSelectedDialog.Content";

        /// <summary>
        /// FinalDialog pairs its Title with LabelText instead of Content, so its key ends in
        /// FinalDialog.LabelText.
        /// </summary>
        public string FinalDialog_Title = "unzip.View.helper.OneButtonDialog.FinalDialog.Title";
        public string FinalDialog_LabelText = "unzip.View.helper.OneButtonDialog.FinalDialog.LabelText";

        /// <summary>
        /// Toast keys switch to the WinNotification segment. Each toast kind (Uncompressing,
        /// Finish, Error and Cancel) has Title and Message keys, and only UncompressingToast adds
        /// DetailMessage and a cancel button key.
        /// </summary>
        public string UncompressingToast_Title = "unzip.View.helper.WinNotification.UncompressingToast.Title";
        public string UncompressingToast_Message = "unzip.View.helper.WinNotification.UncompressingToast.Message";
        public string UncompressingToast_DetailMessage = "unzip.View.helper.WinNotification.UncompressingToast.DetailMessage";
        /// <summary>
        /// Button_Cancel maps to two key segments, UncompressingToast.Button.Cancel;
        /// CompressResource names its matching field CancelButtonText.
        /// </summary>
        public string UncompressingToast_Button_Cancel = "unzip.View.helper.WinNotification.UncompressingToast.Button.Cancel";

        public string FinishToast_Title = "unzip.View.helper.WinNotification.FinishToast.Title";
        public string FinishToast_Message = "unzip.View.helper.WinNotification.FinishToast.Message";

        public string ErrorToast_Title = "unzip.View.helper.WinNotification.ErrorToast.Title";
        public string ErrorToast_Message = "unzip.View.helper.WinNotification.ErrorToast.Message";

        public string CancelToast_Title = "unzip.View.helper.WinNotification.CancelToast.Title";
        public string CancelToast_Message = "unzip.View.helper.WinNotification.CancelToast.Message";

        /// <summary>
        /// The CompressMenu_* keys sit in this group but use their own CompressMenu segment.
        /// CompressResource has a separate parallel set under CompressFlyout.
        /// </summary>
        public string CompressMenu_Title = "unzip.View.helper.CompressMenu.Title";
        public string CompressMenu_File = "unzip.View.helper.CompressMenu.File";
        public string CompressMenu_Folder = "unzip.View.helper.CompressMenu.Folder";
        public string CompressMenu_FileHint = "unzip.View.helper.CompressMenu.FileHint";
        public string CompressMenu_FolderHint = "unzip.View.helper.CompressMenu.FolderHint";
        public string CompressMenu_Description = "unzip.View.helper.CompressMenu.Description";
        /// <summary>
        /// CompressMenu_Button is the only button key under the CompressMenu segment.
        /// </summary>
        public string CompressMenu_Button = "unzip.View.helper.CompressMenu.Button";

        /// <summary>
        /// DeleteConfirmDialog_* mirrors the Confirm_* keys, with Content in place of Message and
        /// an added Title.
        /// </summary>
        public string DeleteConfirmDialog_Title = "unzip.View.helper.DeleteConfirmDialog.Title";
        public string DeleteConfirmDialog_Content = "unzip.View.helper.DeleteConfirmDialog.Content";
        public string DeleteConfirmDialog_YesButton = "unzip.View.helper.DeleteConfirmDialog.YesButton";
        public string DeleteConfirmDialog_NoButton = "unzip.View.helper.DeleteConfirmDialog.NoButton";

        /// <summary>
        /// The UncompressButton_* keys return to the UncomperssMenu segment, with one key each for
        /// Retry, Download and UnifileInstall.
        /// </summary>
        public string UncompressButton_Retry = "unzip.View.helper.UncomperssMenu.UncompressButton.Retry";
        public string UncompressButton_Download = "unzip.View.helper.UncomperssMenu.UncompressButton.Download";
        public string UncompressButton_UnifileInstall = "unzip.View.helper.UncomperssMenu.UncompressButton.UnifileInstall";

        /// <summary>
        /// TabTitle_* ends the group with two more UncomperssMenu keys that follow the same
        /// field-to-key mapping.
        /// </summary>
        public string TabTitle_Relative = "unzip.View.helper.UncomperssMenu.TabTitle.Relative";
        public string TabTitle_Bit = "unzip.View.helper.UncomperssMenu.TabTitle.Bit";
    }

    /// <summary>
    /// Each field name here is the key path after unzip.View.helper. with dots replaced by
    /// underscores. For example, CompressFlyout_OneButtonDialog_FileTooBigDialog_Title maps to
    /// unzip.View.helper.CompressFlyout.OneButtonDialog.FileTooBigDialog.Title. Every key here
    /// shares the CompressFlyout segment.
    /// </summary>
    class CompressResource
    {
        /// <summary>
        /// File, Folder, FileHint, FolderHint and Description match the CompressMenu_* names in
        /// UncompressResource, but they are separate keys.
        /// </summary>
        public string CompressFlyout_SelectFilesTitle = "unzip.View.helper.CompressFlyout.SelectFilesTitle";
        public string CompressFlyout_AdvancedTitle = "unzip.View.helper.CompressFlyout.AdvancedTitle";
        public string CompressFlyout_File = "unzip.View.helper.CompressFlyout.File";
        public string CompressFlyout_Folder = "unzip.View.helper.CompressFlyout.Folder";
        public string CompressFlyout_FileHint = "unzip.View.helper.CompressFlyout.FileHint";
        public string CompressFlyout_FolderHint = "unzip.View.helper.CompressFlyout.FolderHint";
        public string CompressFlyout_Description = "unzip.View.helper.CompressFlyout.Description";
        public string CompressFlyout_HeaderText = "unzip.View.helper.CompressFlyout.HeaderText";
        /// <summary>
        /// The header, add-button, compress-button and compressing-tip keys sit directly under
        /// CompressFlyout, without a further segment.
        /// </summary>
        public string CompressFlyout_AddButtonText = "unzip.View.helper.CompressFlyout.AddButtonText";
        public string CompressFlyout_CompressButtonText = "unzip.View.helper.CompressFlyout.CompressButtonText";
        public string CompressFlyout_CompressingTipText = "unzip.View.helper.CompressFlyout.CompressingTipText";
        /// <summary>
        /// AddItems, AddFiles and AddFolder nest under CompressFlyout.MenuFlyoutItem.
        /// </summary>
        public string CompressFlyout_MenuFlyoutItem_AddItems = "unzip.View.helper.CompressFlyout.MenuFlyoutItem.AddItems";
        public string CompressFlyout_MenuFlyoutItem_AddFiles = "unzip.View.helper.CompressFlyout.MenuFlyoutItem.AddFiles";
        public string CompressFlyout_MenuFlyoutItem_AddFolder = "unzip.View.helper.CompressFlyout.MenuFlyoutItem.AddFolder";
        /// <summary>
        /// The SelectFileDialog_* keys cover backup messages, exclude and hide options, password
        /// fields and titles; BackupMessage and BackupMessage2 are separate keys.
        /// </summary>
        public string CompressFlyout_SelectFileDialog_BackupMessage = "unzip.View.helper.CompressFlyout.SelectFileDialog.BackupMessage";
        public string CompressFlyout_SelectFileDialog_BackupMessage2 = "unzip.View.helper.CompressFlyout.SelectFileDialog.BackupMessage2";
        public string CompressFlyout_SelectFileDialog_ExcludeLabel = "unzip.View.helper.CompressFlyout.SelectFileDialog.ExcludeLabel";
        public string CompressFlyout_SelectFileDialog_ExcludeASpecificFolderCheckBox = "unzip.View.helper.CompressFlyout.SelectFileDialog.ExcludeASpecificFolderCheckBox";
        public string CompressFlyout_SelectFileDialog_HideFileCheckBox = "unzip.View.helper.CompressFlyout.SelectFileDialog.HideFileCheckBox";
        public string CompressFlyout_SelectFileDialog_HideFileOrFolderListView = "unzip.View.helper.CompressFlyout.SelectFileDialog.HideFileOrFolderListView";
        /// <summary>
        /// PasswordBox and ConfirmPasswordBox are two separate keys, one per password field, beside
        /// the PasswordTextBlock key.
        /// </summary>
        public string CompressFlyout_SelectFileDialog_PasswordTextBlock = "unzip.View.helper.CompressFlyout.SelectFileDialog.PasswordTextBlock";
        public string CompressFlyout_SelectFileDialog_PasswordBox = "unzip.View.helper.CompressFlyout.SelectFileDialog.PasswordBox";
        public string CompressFlyout_SelectFileDialog_ConfirmPasswordBox = "unzip.View.helper.CompressFlyout.SelectFileDialog.ConfirmPasswordBox";
        public string CompressFlyout_SelectFileDialog_SelectFileTitle = "unzip.View.helper.CompressFlyout.SelectFileDialog.SelectFileTitle";
        public string CompressFlyout_SelectFileDialog_ExcludeSelectItemTitle = "unzip.View.helper.CompressFlyout.SelectFileDialog.ExcludeSelectItemTitle";
        public string CompressFlyout_SelectFileDialog_AddButtonText = "unzip.View.helper.CompressFlyout.SelectFileDialog.AddButtonText";
        /// <summary>
        /// The OneButtonDialog keys in this group come in Title and Content pairs and share one
        /// CommonCloseButton key instead of a close key per dialog.
        /// </summary>
        public string CompressFlyout_OneButtonDialog_UnauthorizedAccessFolderDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.UnauthorizedAccessFolderDialog.Title";
        public string CompressFlyout_OneButtonDialog_UnauthorizedAccessFolderDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.UnauthorizedAccessFolderDialog.Content";
        public string CompressFlyout_OneButtonDialog_UnauthorizedAccessFileDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.UnauthorizedAccessFileDialog.Title";
        public string CompressFlyout_OneButtonDialog_UnauthorizedAccessFileDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.UnauthorizedAccessFileDialog.Content";
        public string CompressFlyout_OneButtonDialog_FileOrFolderNotExistDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.FileOrFolderNotExistDialog.Title";
        public string CompressFlyout_OneButtonDialog_FileOrFolderNotExistDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.FileOrFolderNotExistDialog.Content";
        /// <summary>
        /// CommonCloseButton is the only OneButtonDialog key without a Title and Content pair; it
        /// sits among the dialog keys, not at the end.
        /// </summary>
        public string CompressFlyout_OneButtonDialog_CommonCloseButton = "unzip.View.helper.CompressFlyout.OneButtonDialog.CommonCloseButton";
        /// <summary>
        /// ExcludeNoMatch, ExcludeLimit, HideFileLimit, PasswordLimit and FileTooBig each add one
        /// Title and Content pair.
        /// </summary>
        public string CompressFlyout_OneButtonDialog_ExcludeNoMatchDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.ExcludeNoMatchDialog.Title";
        public string CompressFlyout_OneButtonDialog_ExcludeNoMatchDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.ExcludeNoMatchDialog.Content";
        public string CompressFlyout_OneButtonDialog_ExcludeLimitDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.ExcludeLimitDialog.Title";
        public string CompressFlyout_OneButtonDialog_ExcludeLimitDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.ExcludeLimitDialog.Content";
        public string CompressFlyout_OneButtonDialog_HideFileLimitDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.HideFileLimitDialog.Title";
        public string CompressFlyout_OneButtonDialog_HideFileLimitDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.HideFileLimitDialog.Content";
        public string CompressFlyout_OneButtonDialog_PasswordLimitDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.PasswordLimitDialog.Title";
        public string CompressFlyout_OneButtonDialog_PasswordLimitDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.PasswordLimitDialog.Content";
        public string CompressFlyout_OneButtonDialog_FileTooBigDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.FileTooBigDialog.Title";
        public string CompressFlyout_OneButtonDialog_FileTooBigDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.FileTooBigDialog.Content";
        /// <summary>
        /// CanNotfound7ZDialog has the same mixed casing in the field and the key; use that exact
        /// text when referring to it.
        /// </summary>
        public string CompressFlyout_OneButtonDialog_CanNotfound7ZDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.CanNotfound7ZDialog.Title";
        public string CompressFlyout_OneButtonDialog_CanNotfound7ZDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.CanNotfound7ZDialog.Content";
        /// <summary>
        /// E301 through E306 each have a Title and Content pair. The numbers exist only in the key
        /// text, and nothing in this class maps an error code to a field.
        /// </summary>
        public string CompressFlyout_OneButtonDialog_E301FailDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.E301FailDialog.Title";
        public string CompressFlyout_OneButtonDialog_E301FailDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.E301FailDialog.Content";
        public string CompressFlyout_OneButtonDialog_E302FailDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.E302FailDialog.Title";
        public string CompressFlyout_OneButtonDialog_E302FailDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.E302FailDialog.Content";
        public string CompressFlyout_OneButtonDialog_E303FailDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.E303FailDialog.Title";
        public string CompressFlyout_OneButtonDialog_E303FailDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.E303FailDialog.Content";
        public string CompressFlyout_OneButtonDialog_E304FailDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.E304FailDialog.Title";
        public string CompressFlyout_OneButtonDialog_E304FailDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.E304FailDialog.Content";
        public string CompressFlyout_OneButtonDialog_E305FailDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.E305FailDialog.Title";
        public string CompressFlyout_OneButtonDialog_E305FailDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.E305FailDialog.Content";
        public string CompressFlyout_OneButtonDialog_E306FailDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.E306FailDialog.Title";
        public string CompressFlyout_OneButtonDialog_E306FailDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.E306FailDialog.Content";
        /// <summary>
        /// Output-fail variants exist for E302, E304 and E305, plus one pair named E303Or306. E301
        /// has no output variant.
        /// </summary>
        public string CompressFlyout_OneButtonDialog_E302OutputFailDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.E302OutputFailDialog.Title";
        public string CompressFlyout_OneButtonDialog_E302OutputFailDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.E302OutputFailDialog.Content";
        public string CompressFlyout_OneButtonDialog_E303Or306OutputFailDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.E303Or306OutputFailDialog.Title";
        public string CompressFlyout_OneButtonDialog_E303Or306OutputFailDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.E303Or306OutputFailDialog.Content";
        public string CompressFlyout_OneButtonDialog_E304OutputFailDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.E304OutputFailDialog.Title";
        public string CompressFlyout_OneButtonDialog_E304OutputFailDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.E304OutputFailDialog.Content";
        public string CompressFlyout_OneButtonDialog_E305OutputFailDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.E305OutputFailDialog.Title";
        public string CompressFlyout_OneButtonDialog_E305OutputFailDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.E305OutputFailDialog.Content";
        /// <summary>
        /// Other7zErrorDialog and UnknownErrorDialog are the last Title and Content pairs, after
        /// the numbered ones.
        /// </summary>
        public string CompressFlyout_OneButtonDialog_Other7zErrorDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.Other7zErrorDialog.Title";
        public string CompressFlyout_OneButtonDialog_Other7zErrorDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.Other7zErrorDialog.Content";
        public string CompressFlyout_OneButtonDialog_UnknownErrorDialog_Title = "unzip.View.helper.CompressFlyout.OneButtonDialog.UnknownErrorDialog.Title";
        public string CompressFlyout_OneButtonDialog_UnknownErrorDialog_Content = "unzip.View.helper.CompressFlyout.OneButtonDialog.UnknownErrorDialog.Content";
        /// <summary>
        /// CompressingToast has Title, Message, DetailMessage and CancelButtonText keys, while
        /// ErrorToast, CancelToast and FinishToast have only Title and Message.
        /// </summary>
        public string CompressFlyout_CompressingToast_Title = "unzip.View.helper.CompressFlyout.CompressingToast.Title";
        public string CompressFlyout_CompressingToast_Message = "unzip.View.helper.CompressFlyout.CompressingToast.Message";
        public string CompressFlyout_CompressingToast_DetailMessage = "unzip.View.helper.CompressFlyout.CompressingToast.DetailMessage";
        public string CompressFlyout_CompressingToast_CancelButtonText = "unzip.View.helper.CompressFlyout.CompressingToast.CancelButtonText";
        public string CompressFlyout_ErrorToast_Title = "unzip.View.helper.CompressFlyout.ErrorToast.Title";
        public string CompressFlyout_ErrorToast_Message = "unzip.View.helper.CompressFlyout.ErrorToast.Message";
        public string CompressFlyout_CancelToast_Title = "unzip.View.helper.CompressFlyout.CancelToast.Title";
        public string CompressFlyout_CancelToast_Message = "unzip.View.helper.CompressFlyout.CancelToast.Message";
        public string CompressFlyout_FinishToast_Title = "unzip.View.helper.CompressFlyout.FinishToast.Title";
        public string CompressFlyout_FinishToast_Message = "unzip.View.helper.CompressFlyout.FinishToast.Message";
        /// <summary>
        /// SaveAsDialog_Filter holds a key like every other field, not a file-type filter pattern.
        /// </summary>
        public string CompressFlyout_SaveAsDialog_Filter = "unzip.View.helper.CompressFlyout.SaveAsDialog.Filter";
        /// <summary>
        /// BillingDialog and StorageDialog have the same nine keys: Title, Message1, Message2,
        /// PriceMessage, PrimaryButtonText, NoticeMessage1, NoticeMessage2, AddtionalText and
        /// TipText.
        /// </summary>
        public string CompressFlyout_BillingDialog_Title = "unzip.View.helper.CompressFlyout.BillingDialog.Title";
        public string CompressFlyout_BillingDialog_Message1 = "unzip.View.helper.CompressFlyout.BillingDialog.Message1";
        public string CompressFlyout_BillingDialog_Message2 = "unzip.View.helper.CompressFlyout.BillingDialog.Message2";
        public string CompressFlyout_BillingDialog_PriceMessage = "unzip.View.helper.CompressFlyout.BillingDialog.PriceMessage";
        public string CompressFlyout_BillingDialog_PrimaryButtonText = "unzip.View.helper.CompressFlyout.BillingDialog.PrimaryButtonText";
        public string CompressFlyout_BillingDialog_NoticeMessage1 = "unzip.View.helper.CompressFlyout.BillingDialog.NoticeMessage1";
        public string CompressFlyout_BillingDialog_NoticeMessage2 = "unzip.View.helper.CompressFlyout.BillingDialog.NoticeMessage2";
        /// <summary>
        /// The field and the key both read AddtionalText, so match that exact text when referring
        /// to it.
        /// </summary>
        public string CompressFlyout_BillingDialog_AddtionalText = "unzip.View.helper.CompressFlyout.BillingDialog.AddtionalText";
        public string CompressFlyout_BillingDialog_TipText = "unzip.View.helper.CompressFlyout.BillingDialog.TipText";
        /// <summary>
        /// StorageDialog repeats the BillingDialog layout field for field, under its own segment.
        /// </summary>
        public string CompressFlyout_StorageDialog_Title = "unzip.View.helper.CompressFlyout.StorageDialog.Title";
        public string CompressFlyout_StorageDialog_Message1 = "unzip.View.helper.CompressFlyout.StorageDialog.Message1";
        public string CompressFlyout_StorageDialog_Message2 = "unzip.View.helper.CompressFlyout.StorageDialog.Message2";
        public string CompressFlyout_StorageDialog_PriceMessage = "unzip.View.helper.CompressFlyout.StorageDialog.PriceMessage";
        public string CompressFlyout_StorageDialog_PrimaryButtonText = "unzip.View.helper.CompressFlyout.StorageDialog.PrimaryButtonText";
        public string CompressFlyout_StorageDialog_NoticeMessage1 = "unzip.View.helper.CompressFlyout.StorageDialog.NoticeMessage1";
        public string CompressFlyout_StorageDialog_NoticeMessage2 = "unzip.View.helper.CompressFlyout.StorageDialog.NoticeMessage2";
        public string CompressFlyout_StorageDialog_AddtionalText = "unzip.View.helper.CompressFlyout.StorageDialog.AddtionalText";
        public string CompressFlyout_StorageDialog_TipText = "unzip.View.helper.CompressFlyout.StorageDialog.TipText";
        /// <summary>
        /// UpgradeDialog has only eight of those keys, with no AddtionalText entry, so code written
        /// for the nine-key shape must handle its absence.
        /// </summary>
        public string CompressFlyout_UpgradeDialog_Title = "unzip.View.helper.CompressFlyout.UpgradeDialog.Title";
        public string CompressFlyout_UpgradeDialog_Message1 = "unzip.View.helper.CompressFlyout.UpgradeDialog.Message1";
        public string CompressFlyout_UpgradeDialog_Message2 = "unzip.View.helper.CompressFlyout.UpgradeDialog.Message2";
        public string CompressFlyout_UpgradeDialog_PriceMessage = "unzip.View.helper.CompressFlyout.UpgradeDialog.PriceMessage";
        public string CompressFlyout_UpgradeDialog_PrimaryButtonText = "unzip.View.helper.CompressFlyout.UpgradeDialog.PrimaryButtonText";
        public string CompressFlyout_UpgradeDialog_NoticeMessage1 = "unzip.View.helper.CompressFlyout.UpgradeDialog.NoticeMessage1";
        public string CompressFlyout_UpgradeDialog_NoticeMessage2 = "unzip.View.helper.CompressFlyout.UpgradeDialog.NoticeMessage2";
        /// <summary>
        /// TipText ends the group; each of the three dialogs above has its own TipText key.
        /// </summary>
        public string CompressFlyout_UpgradeDialog_TipText = "unzip.View.helper.CompressFlyout.UpgradeDialog.TipText";
    }
}
