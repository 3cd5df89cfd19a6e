/*
 * Shared UI values as mutable public statics: relative image paths that ImgUri turns into ms-appx
 * URIs, full ms-appx URIs, fixed title bar and window sizes, margins, visibility values and one
 * brush.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using unzip.Utility;

namespace unarchiverOne.View.helper
{
    static class ResourceConstant
    {
        // Uri
        static public string ImgUri(string path)
        {
            return string.Format("ms-appx:///Assets/img/{0}", path);
        }

        // Application name
        static public string AppDisplayName = "Unzip One";

        // Resource path
        // toolbox
        static public string ImgToolBoxRed = "toolbox/toolbox_red.svg";
        /// <summary>
        /// The Img* paths are relative and go through ImgUri, unlike the full URIs in the App
        /// section below.
        /// </summary>
        static public string ImgToolBoxNormal = "toolbox/toolbox_normal.svg";
        static public string ImgToolBoxSel = "toolbox/toolbox_sel.svg";

        // Icon
        static public string ImgExtractHover = "win11_icon/unpackaged/icon_Extract_hover.svg";
        static public string ImgExtractNormal = "win11_icon/unpackaged/icon_Extract_hover.svg";
        static public string ImgCompressHover = "win11_icon/svg/icon_Compress_hover.svg";
        static public string ImgCompressNormal = "win11_icon/svg/icon_Compress.svg";
        static public string ImgSettingsHover = "win11_icon/svg/icon_setting_hover.svg";
        static public string ImgSettingsNormal = "win11_icon/svg/icon_setting.svg";
        static public string ImgFeedbackHover = "win11_icon/svg/ico_feedback_hover.svg";
        static public string ImgFeedbackNormal = "win11_icon/svg/icon_feedback.svg";
        static public string ImgAboutHover = "win11_icon/svg/icon_about_hover.svg";
        static public string ImgAboutNormal = "win11_icon/svg/icon_about.svg";
        static public string ImgUpgradeNormal = "win11_icon/svg/upgrade_icon.svg";
        static public string ImgUpgradeReminder = "win11_icon/svg/upgrade_reminder_icon.svg";

        // Window
        static public bool IsAppPackaged = false;
        static public void SetPackagedState()
        {
            IsAppPackaged = false;
        }
        /// <summary>
        /// GridLength(38.0) is a fixed pixel height, not Auto or star; RightmenuTitleBarHeight is 4
        /// pixels taller.
        /// </summary>
        static public GridLength TitleBarHeight = new GridLength(38.0);
        static public GridLength RightmenuTitleBarHeight = new GridLength(42.0);
        static public GridLength OperateMenuHeight = new GridLength(103.0);
        /// <summary>
        /// The window is 1000 wide by 622 high; these are plain doubles, and the code that applies
        /// them decides scaling.
        /// </summary>
        static public double WindowHeight = 622;
        static public double WindowWidth = 1000;

        // Title
        static public double TitleBarLogoHeight = 24;
        static public double UncompressTitleBarFontSize = 15;
        static public double UncompressTitleOpacity = 1;
        /// <summary>
        /// A double, not a GridLength like the other title bar heights; its value 42 equals
        /// RightmenuTitleBarHeight.
        /// </summary>
        static public double CompressTitleBarHeight = 42.0;

        // MainMenuPage
        static public GridLength UncompressTitleMarginLeft = new GridLength(32.0);
        /// <summary>
        /// Thickness order is left, top, right, bottom, so this gives 19 on the right and the title
        /// margin below gives 12 on the left.
        /// </summary>
        static public Thickness CompressTrashIconMargin = new Thickness(0.0, 0.0, 19.0, 0.0);
        static public Thickness CompressTitleMargin = new Thickness(12.0, 0.0, 0.0, 0.0);

        // App
        static public string AppTitleBarLogo = "ms-appx:///Assets/img/win11_icon/unpackaged/logo.svg";
        static public string RightMenuTitleBarLogo = "ms-appx:///Assets/img/win11_icon/unpackaged/logo_rightmenu.svg";
        static public string GDPRBackground = "ms-appx:///Assets/img/win11_icon/unpackaged/welcome_bg@2x.png";
        static public string ImgGDPRBackground = "ms-appx:///Assets/img/win11_icon/unpackaged/GDPR_Img.svg";
        static public string ImgDragEnter = "ms-appx:///Assets/img/win11_icon/unpackaged/DragEnter_Image.png";
        static public Visibility PackagedVisibility = Visibility.Collapsed;
        static public Visibility UnpackagedVisibility = Visibility.Visible;
        /// <summary>
        /// Built once during type initialization by UIUtility.ConvertColorFromHexString; if that
        /// call throws, the whole class fails to initialize.
        /// </summary>
        static public SolidColorBrush OperateMenuBrush = UIUtility.ConvertColorFromHexString("#F5F8FF");
        /// <summary>
        /// Full ms-appx URIs, like the logos above; use them directly, because passing them to
        /// ImgUri would double the prefix.
        /// </summary>
        static public string closeBtnImg = "ms-appx:///Assets/img/win11_icon/unpackaged/btn_close_white.svg";
        static public string minimizeBtnImg = "ms-appx:///Assets/img/win11_icon/unpackaged/btn_minimize_white.svg";

        // ContentDialog
        static public double dialogTitleIconSize = 48;
    }
}
