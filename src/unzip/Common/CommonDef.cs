/*
 * Gathers shared constants: temp directory names for preview and extraction, a preview size cap,
 * window and panel size limits, and string keys for counters, rating prompts, ads and
 * file-extension dialog state.
 */
using Microsoft.UI.Xaml;
using Microsoft.Windows.ApplicationModel.Resources;

namespace unzip.Common
{
    public static class CommonDef
    {
        public const string PreviewTempDir = "PreviewTmp";
        public const string ExtractTempDir = "ExtractTmp";
        /// <summary>
        /// 10 * 1024 * 1024 gives 10,485,760 bytes (10 MiB), typed ulong.
        /// </summary>
        public const ulong MaxPreviewFileSize = 10 * 1024 * 1024;

        /// <summary>
        /// At 850 this sits between MinWidth (744) and MinWidthPanelVisual (1000).
        /// </summary>
        public const double MinWidthPanelCollapse = 850;
        public const double MinWidth = 744;
        public const double MinHeight = 548;

        public const double MinWidthPanelVisual = 1000;

        /// <summary>
        /// Holds the same values as MinWidth and MinHeight.
        /// </summary>
        public const double PreferminWidth = 744;

        public const double PreferminHeight = 548;

        /// <summary>
        /// Counter key names for compress and extract successes and failures, kept as constants so
        /// every reader and writer uses one spelling.
        /// </summary>
        public const string CompressSuccKey = "compressSuccessCount";
        public const string UnCompressSuccKey = "unCompressSuccessCount";
        public const string CompressFailedKey = "compressFailedCount";
        public const string UnCompressFailedKey = "unCompressFailedCount";
        public const string RemindLaterKey = "ReminderLater";
        public const string LastversionKey = "LastAppVersion";

        public const string ToolBoxFirstTime = "ToolBoxFirstTime";

        public const string TimesOfUserCurVer = "TimesOfUserCurVer";
        public const string IsRateEnable = "IsRateEnable";
        public const string RateAction = "RateAction";
        public const string LastShowRateDialog = "LastShowRateDialog";

        public const string IsNeedShowAds = "IsNeedShowAds";
        /// <summary>
        /// A Store product page link, using the ms-windows-store scheme with a product id and
        /// campaign id.
        /// </summary>
        public const string AdsCampaignLink = "ms-windows-store://pdp/?productid=9EXAMPLE0001&cid=promote_example_app";

        public const string IsNeedShowSecureAds = "IsNeedShowSecureAds";

        public const string compressRejectPrefix = "RejectUnarchiver";

        /// <summary>
        /// Node names for the rating prompt's time, date and version thresholds.
        /// </summary>
        public const string rateTimeThresholdNode = "RateTimeThreshold";

        public const string rateDateThresholdNode = "RateDateThreshold";

        public const string rateMinVersionNode = "RateMinVersion";

        public const string rateMaxVersionNode = "RateMaxVersion";

        public const string TiUuid = "TiUuid";

        /// <summary>
        /// Key names for the file-extension dialog's display counts, thresholds and last-shown
        /// time.
        /// </summary>
        public const string FileExtDlgDisplayTimes = "FileExtDlgDisplayTimes";

        public const string FileExtDlgMaxDisplayTimes = "FileExtDlgMaxDisplayTimes";

        public const string OpSuccKeyForFileExt = "OpSuccKeyForFileExt";

        public const string FileExtTimesThreshold = "FileExtTimesThreshold";

        public const string FileExtDateThreshold = "FileExtDateThreshold";

        public const string LastShowFileExtWindow = "LastShowFileExtWindow";
    }
}
