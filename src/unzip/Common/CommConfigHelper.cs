/*
 * Keeps the app's persisted settings in one static LocalSetting store and builds the rating-prompt
 * and file-association-prompt checks on top of it. Writers put values into localSettings.Values
 * and mostly call Save straight after, while readers fall back to a default or default(T) when a
 * key is missing or cannot be cast. The success counters written by SetCompressResult and
 * SetUncompressResult are what IsNeedShowRate, IsNeedShowRateNew and IsNeedFileExtDlg compare
 * against thresholds held under other keys. SetCfgKeyValue only updates keys that already exist,
 * so a key must first be created, for example by AddCfgNewKey or IncrementCfgKeyValue, before
 * ResetConfig or the prompt checks can change it.
 */
using Microsoft.Win32;
using System;
using System.Runtime.CompilerServices;
using Windows.ApplicationModel;
using Windows.Storage;

namespace unzip.Common
{
    class CommConfigHelper
    {
        /// <summary>
        /// One shared store for every method in this class; all reads and writes go through its
        /// Values map.
        /// </summary>
        private static LocalSetting localSettings { get; set; } = new LocalSetting();
        /// <summary>
        /// Guards only GetGuid, so two concurrent callers cannot each create a different GUID; the
        /// other methods take no lock.
        /// </summary>
        private static readonly object guidLock = new object();

        public static string ApplicationVersion
        {
            get
            {
                // 当前应用程序的版本号
                var version = ThisPackage.Instance.Version;
                return string.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
            }
        }

        /// <summary>
        /// 保存多个需要持久化的key
        /// </summary>
        public static void Save()
        {
            // Lets a caller persist values stored without their own Save, such as the GUID written
            // by GetGuid.
            localSettings.Save();
        }

        /// <summary>
        /// 添加一个新的key到全局量中
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cfgKey">key值</param>
        /// <param name="cfgValue">value值</param>
        public static void AddCfgNewKey<T>(string cfgKey, T cfgValue)
        {
            // An empty key or a null value is ignored silently, and nothing is saved.
            if (string.IsNullOrEmpty(cfgKey) || cfgValue == null)
            {
                return;
            }

            // 没有这个key值，则写入。
            if (localSettings.Values.ContainsKey(cfgKey) == false)
            {
                // Writes only when the key is absent, so an existing value, even one of another
                // type, is kept; SetCfgKeyValue_Force is the variant that overwrites.
                localSettings.Values[cfgKey] = cfgValue;
                localSettings.Save();
            }
        }

        /// <summary>
        /// 强制写入key，可以实现替换已有key值的功能
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cfgKey">key值</param>
        /// <param name="cfgValue">value值</param>
        public static void SetCfgKeyValue_Force<T>(string cfgKey, T cfgValue)
        {
            if (string.IsNullOrEmpty(cfgKey) || cfgValue == null)
            {
                return;
            }

            // Creates or overwrites the key whatever it held before, unlike SetCfgKeyValue, which
            // skips missing keys.
            localSettings.Values[cfgKey] = cfgValue;
            localSettings.Save();
        }

        /// <summary>
        /// 获取指定key的value值，如果没有指定key的值，则返回指定的默认值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cfgKey">key值</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns>指定key的value值，如果没有指定key的值，则返回指定的默认值</returns>
        public static T GetCfgKeyValue<T>(string cfgKey, T defaultValue)
        {
            if (string.IsNullOrEmpty(cfgKey))
            {
                return defaultValue;
            }

            try
            {
                if (localSettings.Values.ContainsKey(cfgKey))
                {
                    // A direct cast, not a conversion: a stored int read as long throws
                    // InvalidCastException, which the catch below turns into defaultValue.
                    return (T)localSettings.Values[cfgKey];
                }

                return defaultValue;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 获取指定key的value值，如果没有指定的key值，则返回空
        /// <T>返回类型</T>
        /// <param name="key">key值</param>
        /// <returns>指定key的value值，如果没有指定key的值，则返回null</returns>
        public static T GetCfgKeyValueWithoutDefault<T>(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return default(T);
            }

            if (localSettings.Values.ContainsKey(key))
            {
                try
                {
                    // Unlike GetCfgKeyValue, this converts through Convert.ChangeType, so a stored
                    // int 5 read as string gives "5" and a stored "5" read as int gives 5; a value
                    // that cannot convert gives default(T), which is null for string and 0 for
                    // int.
                    return (T)Convert.ChangeType(localSettings.Values[key], typeof(T));
                }
                catch (Exception)
                {
                    return default(T);
                }
            }

            return default(T);
        }

        /// <summary>
        /// 重置评级、反馈提示弹框中的相关key值
        /// </summary>
        public static void ResetConfig()
        {
            // Each SetCfgKeyValue call here changes only keys that already exist, so a key never
            // created elsewhere stays absent after the reset.
            SetCfgKeyValue("LastAppVersion", ApplicationVersion);
            SetCfgKeyValue("compressSuccessCount", 0);
            SetCfgKeyValue("unCompressSuccessCount", 0);
            SetCfgKeyValue("ReminderLater", false);

            // 版本已经变化，用户使用次数清零
            SetCfgKeyValue("TimesOfUserCurVer", 0);

            // Any stored choice other than Rate, Feedback included, is set back to 0 so the prompt
            // can appear again for the new version.
            if (GetCfgKeyValue("RateAction", RateAction.None) != RateAction.Rate)
            {
                // 如果不是用户不是点击了评论的操作，重置评级弹框的状态信息
                SetCfgKeyValue("RateAction", 0);
            }
        }

        /// <summary>
        /// 修改全局量中指定key的value值
        /// </summary>
        /// <param name="cfgKey">key值</param>
        /// <param name="cfgValue">需要更改的value值</param>
        public static void SetCfgKeyValue(string cfgKey, object cfgValue)
        {
            if (string.IsNullOrEmpty(cfgKey) || cfgValue == null)
            {
                return;
            }

            // Missing keys are not created: with a new key this call does nothing and saves
            // nothing.
            if (localSettings.Values.ContainsKey(cfgKey))
            {
                localSettings.Values[cfgKey] = cfgValue;
                localSettings.Save();
            }
            
        }

        /// <summary>
        /// 修改全局量中指定key的value值，对整型参数做+1操作
        /// </summary>
        /// <param name="cfgKey">key值</param>
        public static void IncrementCfgKeyValue(string cfgKey)
        {
            if (string.IsNullOrEmpty(cfgKey))
            {
                return;
            }

            if (localSettings.Values.ContainsKey(cfgKey))
            {
                // Parses the stored value through ToString, so a stored "4" or a stored int 4 both
                // become 5; a non-numeric value throws FormatException to the caller, as there is
                // no catch here.
                var cfgValue = Convert.ToInt32(localSettings.Values[cfgKey].ToString());
                localSettings.Values[cfgKey] = ++cfgValue;
            }
            else
            {
                // A missing key starts at 1, counting this call as the first.
                localSettings.Values[cfgKey] = 1;
            }

            localSettings.Save();
        }

        /// <summary>
        /// 获取本地GUID值
        /// </summary>
        /// <returns></returns>
        public static string GetGuid()
        {
            // Unlike the other writers, this does not call Save after storing a new GUID.
            lock (guidLock)
            {
                String strGuId = null;

                if (localSettings.Values.ContainsKey("GUID"))
                {
                    strGuId = localSettings.Values["GUID"].ToString();

                    // An empty stored GUID counts as missing and is replaced by a new one below.
                    if (!string.IsNullOrEmpty(strGuId))
                    {
                        return strGuId;
                    }
                }

                // Guid.ToString gives the 36-character hyphenated form.
                strGuId = Guid.NewGuid().ToString();
                localSettings.Values["GUID"] = strGuId;

                return strGuId;
            }
        }
        //需求：TiID&UUID
        //读取TiID，并记录在本地的LocalSetting中
        public static void ReadTiUuid()
        {
            const string path = @"SOFTWARE\CoreSecurity\TiRetail";
            const string valueName = "TMTIID";

            try
            {
                // OpenSubKey with only a path opens HKEY_LOCAL_MACHINE read-only; a missing key
                // returns null and is skipped, and any access error is swallowed by the empty
                // catch below.
                using (RegistryKey localKey = Registry.LocalMachine.OpenSubKey(path))
                {
                    if (localKey != null)
                    {
                        string value = localKey.GetValue(valueName) as string;
                        if (!string.IsNullOrEmpty(value))
                        {
                            // Goes through SetCfgKeyValue, so the value is stored only if TiUuid
                            // already exists in the settings.
                            SetCfgKeyValue("TiUuid", value);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 记录加压是否成功
        /// </summary>
        /// <param name="isSucc">加压是否成功</param>
        public static void SetCompressResult(bool isSucc)
        {
            // A success bumps both its own counter and OpSuccKeyForFileExt, which IsNeedFileExtDlg
            // compares with FileExtTimesThreshold; a failure bumps only compressFailedCount.
            if (isSucc)
            {
                if (localSettings.Values.ContainsKey("compressSuccessCount"))
                {
                    var cfgValue = Convert.ToInt32(localSettings.Values["compressSuccessCount"].ToString());
                    localSettings.Values["compressSuccessCount"] = ++cfgValue;
                }
                else
                {
                    localSettings.Values["compressSuccessCount"] = 1;
                }

                if (localSettings.Values.ContainsKey("OpSuccKeyForFileExt"))
                {
                    var cfgValue = Convert.ToInt32(localSettings.Values["OpSuccKeyForFileExt"].ToString());
                    localSettings.Values["OpSuccKeyForFileExt"] = ++cfgValue;
                }
                else
                {
                    localSettings.Values["OpSuccKeyForFileExt"] = 1;
                }
            }
            else
            {
                if (localSettings.Values.ContainsKey("compressFailedCount"))
                {
                    var cfgValue = Convert.ToInt32(localSettings.Values["compressFailedCount"].ToString());
                    localSettings.Values["compressFailedCount"] = ++cfgValue;
                }
                else
                {
                    localSettings.Values["compressFailedCount"] = 1;
                }
            }

            // One Save covers every counter changed above.
            localSettings.Save();
        }

        /// <summary>
        /// 记录解压是否成功
        /// </summary>
        /// <param name="isSucc">解压是否成功</param>
        public static void SetUncompressResult(bool isSucc)
        {
            // Same counting as SetCompressResult with the unCompress keys; OpSuccKeyForFileExt is
            // shared, so compressions and extractions add to one total.
            if (isSucc)
            {
                if (localSettings.Values.ContainsKey("unCompressSuccessCount"))
                {
                    var cfgValue = Convert.ToInt32(localSettings.Values["unCompressSuccessCount"].ToString());
                    localSettings.Values["unCompressSuccessCount"] = ++cfgValue;
                }
                else
                {
                    localSettings.Values["unCompressSuccessCount"] = 1;
                }

                if (localSettings.Values.ContainsKey("OpSuccKeyForFileExt"))
                {
                    var cfgValue = Convert.ToInt32(localSettings.Values["OpSuccKeyForFileExt"].ToString());
                    localSettings.Values["OpSuccKeyForFileExt"] = ++cfgValue;
                }
                else
                {
                    localSettings.Values["OpSuccKeyForFileExt"] = 1;
                }
            }
            else
            {
                if (localSettings.Values.ContainsKey("unCompressFailedCount"))
                {
                    var cfgValue = Convert.ToInt32(localSettings.Values["unCompressFailedCount"].ToString());
                    localSettings.Values["unCompressFailedCount"] = ++cfgValue;
                }
                else
                {
                    localSettings.Values["unCompressFailedCount"] = 1;
                }
            }
            localSettings.Save();
        }

        /// <summary>
        /// 用户每个版本以后的第二、五、八、十一中操作之一进行后，触发评级提示弹框。
        /// </summary>
        /// <returns>True-表示需要蹦评级提示对话框，否则不蹦</returns>
        public static bool IsNeedShowRate()
        {
            try
            {
                // The prompt is off unless IsRateEnable is true and the stored RateAction is
                // neither Rate nor Feedback.
                bool isRateEnable = GetCfgKeyValue("IsRateEnable", false);

                RateAction ratingAction = GetCfgKeyValue("RateAction", RateAction.None);
                bool rated = (ratingAction == RateAction.Rate);
                bool commented = (ratingAction == RateAction.Feedback);

                if (isRateEnable && !rated && !commented) 
                {
                    string currentVer = GetCfgKeyValueWithoutDefault<string>("LastAppVersion");
                    int nUnpackCount = GetCfgKeyValue("unCompressSuccessCount", 0);
                    int nPackCount = GetCfgKeyValue("compressSuccessCount", 0);
                    int nTimesThreshold = GetCfgKeyValue(currentVer, -1);

                    // case1：首次启动
                    // 假设，用户启动后，立即触发加压缩，这里会显示两次对话框
                    if ((nUnpackCount + nPackCount) == 1)
                    {
                        return true;
                    }

                    // case2：当前版本首次解压缩、加压缩成功后，并且不是第一次启动。
                    // 由于第一次启动时，用户可能会触发加压缩，nTimesThreshold = -1的情况，这里做特殊处理
                    if ((nUnpackCount + nPackCount) % nTimesThreshold == 1)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception)
            {
                // Any exception, including a threshold of 0 in the modulus, ends in false rather
                // than a prompt.
                return false;
            }
        }

        /// <summary>
        /// 评级提示对话框的启动条件新旧版本区分。
        /// </summary>
        /// <returns>True-表示需要蹦评级提示对话框，否则不蹦</returns>
        public static bool IsNeedShowRateNew()
        {
            try
            {
                bool isRateEnable = GetCfgKeyValue("IsRateEnable", false);

                RateAction ratingAction = GetCfgKeyValue("RateAction", RateAction.None);
                bool rated = (ratingAction == RateAction.Rate);
                bool commented = (ratingAction == RateAction.Feedback);
                
                if (isRateEnable && !rated && !commented)
                {
                    string beginRateVersion = GetCfgKeyValueWithoutDefault<string>("RateMinVersion");
                    string endRateVersion = GetCfgKeyValueWithoutDefault<string>("RateMaxVersion");
                    string currentVersion = GetCfgKeyValueWithoutDefault<string>("LastAppVersion");
                    // All three version strings must be present; Version's constructor needs at
                    // least major.minor, and a malformed string throws and lands in the catch as
                    // false.
                    if (string.IsNullOrEmpty(beginRateVersion) || string.IsNullOrEmpty(endRateVersion) || string.IsNullOrEmpty(currentVersion))
                    {
                        return false;
                    }

                    Version begin = new Version(beginRateVersion);
                    Version end = new Version(endRateVersion);
                    Version current = new Version(currentVersion);
                    if (current < begin || current > end)
                    {
                        return false;
                    }

                    int nTimeThreshold = GetCfgKeyValue("RateTimeThreshold", -1);
                    int nUnPackCount = GetCfgKeyValue("unCompressSuccessCount", 0);
                    int nPackCount = GetCfgKeyValue("compressSuccessCount", 0);
                    int nDateThreshold = GetCfgKeyValue("RateDateThreshold", -1);

                    // No LastShowRateDialog means the prompt was never shown: then two or more
                    // successful operations in total are enough, with no date or count threshold.
                    string lastShowDate = GetCfgKeyValueWithoutDefault<string>("LastShowRateDialog");

                    // 从未蹦对话框，发现已经连续加压缩2次
                    if (lastShowDate == null && ratingAction == RateAction.None && (nUnPackCount + nPackCount) > 1)
                    {
                        return true;
                    }

                    if (lastShowDate == null)
                    {
                        return false;
                    }

                    // Convert.ToDateTime parses with the current culture; a string it cannot read
                    // throws and the method returns false.
                    DateTime lastShowDateTime = Convert.ToDateTime(lastShowDate);
                    double dDay = (DateTime.Now - lastShowDateTime).TotalDays;
                    // dDay is fractional: with RateDateThreshold 7, 6.5 days since the last prompt
                    // still blocks it, while the default -1 never blocks.
                    if (dDay < nDateThreshold)
                    {
                        return false;
                    }

                    // Strictly greater: with RateTimeThreshold 5 the sixth success triggers. The
                    // counters go back to 0 through SetCfgKeyValue, so only keys that already
                    // exist are reset; this method does not record LastShowRateDialog or
                    // RateAction.
                    if ((nUnPackCount + nPackCount) > nTimeThreshold)
                    {
                        // 弹框出来后，需要重置 CompressSuccessCount、UnCompressSuccessCount 的大小为0
                        SetCfgKeyValue("compressSuccessCount", 0);
                        SetCfgKeyValue("unCompressSuccessCount", 0);
                        return true;
                    }
                }
                
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 判断是否需要弹出文件关联提示框。
        /// </summary>
        /// <returns>True-表示需要弹出文件关联提示框，否则不弹</returns>
        public static bool IsNeedFileExtDlg()
        {
            try
            {
                // Missing or unconvertible keys read as 0 here, so a missing
                // FileExtDlgDisplayTimes counts as never shown and the method returns true
                // straight away.
                int nDisplayTimes = GetCfgKeyValueWithoutDefault<int>("FileExtDlgDisplayTimes");
                int nMaxDisplayTimes = GetCfgKeyValueWithoutDefault<int>("FileExtDlgMaxDisplayTimes");
                int nOpTimes = GetCfgKeyValueWithoutDefault<int>("OpSuccKeyForFileExt");
                int nTimesThreshold = GetCfgKeyValueWithoutDefault<int>("FileExtTimesThreshold");
                int nDateThreshold = GetCfgKeyValueWithoutDefault<int>("FileExtDateThreshold");

                string lastShowDate = GetCfgKeyValueWithoutDefault<string>("LastShowFileExtWindow");

                // 弹框并没有被触发
                if (nDisplayTimes == 0)
                {
                    return true;
                }

                // Convert.ToDateTime(null) gives DateTime.MinValue rather than throwing, so a
                // missing date reaches the IsNullOrEmpty check and returns false.
                DateTime lastDateTime = Convert.ToDateTime(lastShowDate);
                if (string.IsNullOrEmpty(lastShowDate) || (DateTime.Now - lastDateTime).TotalDays < nDateThreshold)
                {
                    return false;
                }

                // Example: shown 2 times of a maximum 3, with 10 operations against a threshold of
                // 10, passes and sets OpSuccKeyForFileExt back to 0 so the count starts over;
                // FileExtDlgDisplayTimes is not raised here.
                if (nDisplayTimes > 0 && nDisplayTimes < nMaxDisplayTimes && nOpTimes >= nTimesThreshold)
                {
                    SetCfgKeyValue("OpSuccKeyForFileExt", 0);
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Whether a file extracted on its own is opened afterwards; false until SettingsDialog sets it.
        /// </summary>
        public static bool IsOpenFileAfterExtract() => GetCfgKeyValue("IsOpenFileAfterExtract", false);
    }
}
