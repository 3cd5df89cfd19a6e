/*
 * Static bridge between background archive work and the WinUI interface. Worker code reports
 * progress through the Notify methods, which queue updates onto CurDispatcherQueue and feed the
 * single shared ProgressInfoViewModel that the progress dialogs bind to. NotifyProgressbar picks a
 * secure, single or multi progress dialog from SecureFlag and the number of progress entries, and
 * remembers it in curContentDialog so later calls can reuse or hide it. Most other async methods
 * show a dialog through ShowAsyncQueue and return the user's answer once it closes, while the
 * picker methods bind system pickers to a window handle. CurDispatcherQueue must be set before any
 * queued update runs, and fileExistState and SecureFlag are process-wide state shared by every
 * caller.
 */
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using System.IO;
using Windows.Storage;
using Windows.Storage.AccessCache;
using Windows.Storage.Pickers;
using WinRT;
using Windows.ApplicationModel.DataTransfer;
using System.Threading.Tasks;
using Windows.System;
using unzip.View;
using log4net.Appender;
using unzip.Intermediate;
using unzip.ViewModel;
using log4net;
using System;
using Microsoft.UI.Dispatching;
using DispatcherQueue = Microsoft.UI.Dispatching.DispatcherQueue;
using DispatcherQueuePriority = Microsoft.UI.Dispatching.DispatcherQueuePriority;
using System.Text.RegularExpressions;
using Microsoft.Windows.ApplicationModel.Resources;
using System.Runtime.InteropServices;
using Microsoft.UI.Text;
using System.Collections.Generic;
using System.Linq;
using System.IO.Enumeration;
using System.Collections.ObjectModel;
using System.Windows;

namespace unzip.Utility
{
    /// <summary>
    /// Holds only static members, so all state below is shared by every caller in the process.
    /// </summary>
    class UIUtility
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(UIUtility));

        /// <summary>
        /// The one view model instance that every Notify method updates and that each progress
        /// dialog built in NotifyProgressbar is bound to, so replacing it would disconnect open
        /// dialogs from later updates.
        /// </summary>
        public static ProgressInfoViewModel progressInfoViewModel = new ProgressInfoViewModel();
        /// <summary>
        /// UI-thread queue that the marshalling Notify methods post onto; it must be assigned
        /// before the first such call, or the queued lambda throws a NullReferenceException on its
        /// worker thread.
        /// </summary>
        public static DispatcherQueue CurDispatcherQueue;

        /// <summary>
        /// The progress dialog currently shown, if any; NotifyProgressbar reuses or replaces it and
        /// NotifyHideProgressbar hides it and resets it to null.
        /// </summary>
        private static ContentDialog curContentDialog = null;

        /// <summary>
        /// Shared answer to the file-already-exists question, starting as rename and not applied to
        /// all; GetFileExistState and SetFileExistState read and replace this one instance.
        /// </summary>
        private static OverrideOrRenameDlgResult fileExistState = new OverrideOrRenameDlgResult()
        {
            action = UserAction.RENAME,
            isApplyToAll = false
        };

        /// <summary>
        /// Returned by GetCancelState.
        /// </summary>
        private static bool cancelAll = false;

        /// <summary>
        /// When true, NotifyProgressbar uses the secure progress dialog whatever the number of
        /// progress entries; changed only through SetSecureFlag.
        /// </summary>
        private static bool SecureFlag = false;

        /// <summary>
        /// Win32 call that returns the active window attached to the calling thread's message
        /// queue, or zero when there is none; the pickers use it as their owner window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Hops to a thread-pool thread and from there posts to the UI queue, so the caller never
        /// blocks and the view model is only touched on the UI thread; TryEnqueue's false result is
        /// ignored, so an update is silently dropped if the queue refuses it.
        /// </summary>
        public static void NotifyUpdateProgressbarProgress(Archive archive, int progress)
        {
            Task.Run(() =>
            {
                CurDispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
                {
                    progressInfoViewModel.UpdateProgress(archive, progress);
                });
            });
        }

        /// <summary>
        /// Same marshalling as the progress update: the file name reaches the view model later, on
        /// the UI thread, in the order the queue runs the posted callbacks.
        /// </summary>
        public static void NotifyUpdateProgressbarFileName(Archive archive, string fileName)
        {
            Task.Run(() =>
            {
                CurDispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
                {
                    progressInfoViewModel.UpdateFileName(archive, fileName);
                });
            });

        }

        /// <summary>
        /// Unlike the marshalling methods above, this updates the view model directly on the
        /// calling thread, so it has to be called from the UI thread.
        /// </summary>
        public static void NotifyUpdateProgressbarErrorState(Archive archive, bool showErrorIcon)
        {
            progressInfoViewModel.UpdateErrorState(
                    archive,
                    showErrorIcon);
        }


        /// <summary>
        /// Asks the view model to refresh its list of progress bars, posted to the UI queue like
        /// the other marshalled updates.
        /// </summary>
        public static void NotifyUpdateProgressBarList()
        {
            Task.Run(() =>
            {
                CurDispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
                {
                    progressInfoViewModel.UpdateProgressBarList();
                });
            });
        }



        /// <summary>
        /// Adds directly on the calling thread; NotifyProgressbar later reads ProgressInfos.Count
        /// to pick which dialog to show, so entries should be added before it is called.
        /// </summary>
        public static void NotifyAddProgressbarInfo(ArchiveProgressInfo progressInfo)
        {
            progressInfoViewModel.AddProgressInfo(progressInfo);
        }

        /// <summary>
        /// Removes the entry for this archive directly on the calling thread.
        /// </summary>
        public static void NotifyDeleteProgressbarInfo(Archive archive)
        {
            progressInfoViewModel.DeleteProgressInfoByArchive(archive);
        }

        /// <summary>
        /// Empties the shared list directly on the calling thread; afterwards NotifyProgressbar
        /// returns without showing anything.
        /// </summary>
        public static void NotifyClearProgressbarInfo()
        {
            progressInfoViewModel.ClearProgressInfo();
        }

        /// <summary>
        /// Chooses the dialog from the entry count read now, but builds or updates it later in a
        /// posted callback. For example, with SecureFlag false, one entry opens a single-archive
        /// dialog and three entries open, or refresh, the multi-archive dialog.
        /// </summary>
        public static void NotifyProgressbar()
        {
            try
            {
                // With no progress entries there is nothing to show, and the later
                // ProgressInfos[0] reads would fail.
                if (progressInfoViewModel.ProgressInfos.Count <= 0)
                {
                    return;
                }
                
                // The secure branch is checked first, so it wins even when several archives are in
                // progress.
                if (SecureFlag == true)
                {

                    Task.Run(() =>
                    {
                        CurDispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
                        {
                            // An open secure dialog is reused by pointing it at the shared view
                            // model instead of opening a second one.
                            if (curContentDialog is not null && curContentDialog is SecureExtractProgressBar)
                            {
                                (curContentDialog as SecureExtractProgressBar).progressBarVM = progressInfoViewModel;
                                log.Debug("SecureExtractProgressBar UpdateProgressbarVM.........");
                            }
                            else
                            {
                                // A new secure dialog shows the first progress entry, read when
                                // the callback runs rather than when NotifyProgressbar was called.
                                SecureExtractProgressBar secureExtractProgressBar = new SecureExtractProgressBar
                                {
                                    progressBarVM = progressInfoViewModel,
                                    progressInfo = progressInfoViewModel.ProgressInfos[0]
                                };
                                // Wires the dialog's button to the view model's cancel handler, so
                                // cancelling goes through the shared view model.
                                secureExtractProgressBar.OnSigleExtractPbClick += progressInfoViewModel.BtnCancel_Click;
                                curContentDialog = secureExtractProgressBar;
                                // Not awaited: the callback returns at once and the dialog stays
                                // open until hidden, with curContentDialog tracking it.
                                curContentDialog.ShowAsyncQueue();
                                log.Debug("NotifySecureExtractProgressBar.........");

                            }
                        });
                    });
                }
                else if (progressInfoViewModel.ProgressInfos.Count == 1)
                {
                    Task.Run(() =>
                    {
                        CurDispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
                        {
                            // The single-archive branch always hides whatever dialog is current
                            // and builds a fresh one, rather than reusing it.
                            if (curContentDialog is not null)
                            {
                                curContentDialog.Hide();
                            }
                            // Binds the dialog to the single progress entry itself, not to the
                            // whole view model.
                            SigleExtractProgressBar sigleExtractProgressBar = new SigleExtractProgressBar
                            {
                                progressBarVM = progressInfoViewModel.ProgressInfos[0]
                            };
                            sigleExtractProgressBar.OnSigleExtractPbClick += progressInfoViewModel.BtnCancel_Click;

                            curContentDialog = sigleExtractProgressBar;
                            curContentDialog.ShowAsyncQueue();
                            log.Debug("NotifySingleProgressbar.........");
                        });
                    });

                }
                else
                {
                    Task.Run(() => {
                        CurDispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
                        {
                            // With more than one archive, an already open multi dialog is reused
                            // and given the shared view model again instead of opening another.
                            if ( curContentDialog is not null && curContentDialog is MultiExtractProgressBar)
                            {
                                (curContentDialog as MultiExtractProgressBar).progressBarVM = progressInfoViewModel;
                                log.Debug("UpdateProgressbarVM.........");
                            }
                            else
                            {
                                // A new multi dialog binds to the whole view model so it can list
                                // every archive in progress.
                                MultiExtractProgressBar multiExtractProgressBar = new MultiExtractProgressBar
                                {
                                    progressBarVM = progressInfoViewModel
                                };
                                multiExtractProgressBar.OnMultiExtractPbClick += progressInfoViewModel.BtnCancel_Click;
                                // A second handler lets an individual entry be cancelled from its
                                // own icon, besides the dialog-wide cancel button.
                                multiExtractProgressBar.OnPbCancelIconClick += progressInfoViewModel.cancelIcon_Click;

                                curContentDialog = multiExtractProgressBar;
                                curContentDialog.ShowAsyncQueue();
                                log.Debug("NotifyProgressbar.........");
                            }                           
                        });
                    });
                }
            }
            catch (Exception)
            {
                // The catch covers only the count check and the scheduling; exceptions thrown
                // later inside the posted callbacks surface on the UI thread, not here.
                log.Debug("NotifyProgressbar failed");
            }
        }

        public static void NotifyHideProgressbar() 
        {
            // Acts only while the app's main window is a MainWindow and a progress dialog is
            // tracked; otherwise the call does nothing.
            if ((Application.Current as App).mainwindow is MainWindow && curContentDialog is not null)
            {
                log.Debug("curContentDialog is:" + curContentDialog.ToString());
                curContentDialog.Hide();
                // Clearing the field makes the next NotifyProgressbar build a new dialog instead
                // of reusing the hidden one.
                curContentDialog = null;
                log.Debug("NotifyHideProgressbar.........");
            }

        }

        /// <summary>
        /// Affects only later NotifyProgressbar calls; a dialog already open is not switched.
        /// </summary>
        public static void SetSecureFlag(bool flag)
        {
            SecureFlag = flag;
        }

        public static OverrideOrRenameDlgResult GetFileExistState()
        {
            return fileExistState;
        }

        public static void SetFileExistState(OverrideOrRenameDlgResult state)
        {
            fileExistState = state;
        }

        public static bool GetCancelState() 
        {
            return cancelAll;
        }

        /// <summary>
        /// Shows the single failure dialog only when exactly one archive is in progress and exactly
        /// one failure is reported; any other combination, such as one archive with two failures,
        /// shows the list dialog with every entry of infos.
        /// </summary>
        public static async Task NotifyExtractFail(List<string> infos)
        {
            if (progressInfoViewModel.ProgressInfos.Count == 1 && infos.Count == 1)
            {
                await new UnCompressPageFail().ShowAsyncQueue();
            }
            else
            {
                await new UnCompressPageMultiFail(infos).ShowAsyncQueue();
            }
        }

        /// <summary>
        /// Waits for the dialog to close, then returns the answer the dialog recorded in Response.
        /// </summary>
        public static async Task<bool> NotifyCommFail(string key)
        {
            var curDialog = new PreviewFailedDialog(key);
            await curDialog.ShowAsyncQueue();
            return curDialog.Response;
        }

        /// <summary>
        /// Always shows the single failure dialog, whatever the progress state.
        /// </summary>
        public static async Task NotifyExtractFail()
        {
                await new UnCompressPageFail().ShowAsyncQueue();
        }
        public static async Task NotifyMultiExtractFail(List<string> infos)
        {
            await new UnCompressPageMultiFail(infos).ShowAsyncQueue();
        }

        /// <summary>
        /// The boolean is the dialog's Response, read only after ShowAsyncQueue completes.
        /// </summary>
        public static async Task<bool> NotifySuccess()
        {
            var curDialog = new UnCompressComplete();
            await curDialog.ShowAsyncQueue();
            return curDialog.Response;
        }

        public static async Task<bool> NotifyNoVirus()
        {
            var curDialog = new UnCompressPageNoVirus();
            await curDialog.ShowAsyncQueue();
            return curDialog.Response;
        }

        /// <summary>
        /// Only the dialog's Response decides the result; the dangerous file name is not passed to
        /// the dialog.
        /// </summary>
        public static async Task<bool> NotifyDangerousFile(string dangerousFileName)
        {
            var curDialog = new UnCompressPageDangerousFile();
            await curDialog.ShowAsyncQueue();
            return curDialog.Response;
        }

        public static async Task NotifyAboutDialog()
        {
            await new AboutDialog().ShowAsyncQueue();
        }

        public static async Task NotifyFeedbackDialog()
        {
            await new FeedbackDialog().ShowAsyncQueue();
        }

        public static async Task NotifySettingsDialog()
        {
            await new SettingsDialog().ShowAsyncQueue();
        }

        /// <summary>
        /// Opens the store review page only when the rate dialog reports Rate; any exception from
        /// the dialog or the launch is swallowed, so the caller is never told of a failure.
        /// </summary>
        public static async Task Rate() 
        {
            try
            {
                RateDialogResult result = await NotifyRateDialog();
                if (result != RateDialogResult.Rate)
                {
                    return;
                }
                await Launcher.LaunchUriAsync(new Uri("ms-windows-store://review/?ProductId=YOUR_PRODUCT_ID"));
            }
            catch
            {

            }
        }

        /// <summary>
        /// The result returned is the dialog's CompressOptionDialogResult read after ShowAsyncQueue
        /// completes, so it holds whatever the dialog set before closing.
        /// </summary>
        public static async Task<CompressOptionDialogResult> NotifyCompressOptionDialog(string defaultName, List<string> list)
        {
            var taskCompletionSource = new TaskCompletionSource<CompressOptionDialogResult>();
            var curDialog = new CompressOptionDialog(defaultName,list);
            curDialog.OnCompressOptionDlgClick += (object sender, RoutedEventArgs args) =>
            {
                try 
                {
                    taskCompletionSource.SetResult(curDialog.CompressOptionDialogResult);
                } 
                catch (Exception e)
                {
                    taskCompletionSource.SetException(e);
                };
            };
            await curDialog.ShowAsyncQueue();

            return curDialog.CompressOptionDialogResult;
        }

        /// <summary>
        /// Returns the user's choice about the existing file or folder, read from the dialog once
        /// it has closed.
        /// </summary>
        public static async Task<UserChoice> NotifyAddFileOverride(bool isFile, string fileName)
        {
            var curDialog = new CompressAddFileReplace(isFile, fileName);
            await curDialog.ShowAsyncQueue();
            return curDialog.Response;
        }


        /// <summary>
        /// Sets the app window topmost and then clears it before the dialog opens, both with a zero
        /// handle argument.
        /// </summary>
        public static async Task<PasswordDialogResult> NotifyPassword(string key)
        {
            (Application.Current as App).SetWindowTop(new IntPtr(0));
            (Application.Current as App).SetWindowNoTopmost(new IntPtr(0));
            var taskCompletionSource = new TaskCompletionSource<PasswordDialogResult>();
            var dialog = new PasswordDialog(key,false);
            // The click handler hides the dialog, which ends the awaited ShowAsyncQueue so the
            // result below can be read.
            dialog.OnPasswordDlgClick += (object sender, RoutedEventArgs args) =>
            {
                try
                {
                    taskCompletionSource.SetResult(dialog.PasswordDialogResult);
                    dialog.Hide();
                }
                catch (Exception e)
                {
                    taskCompletionSource.SetException(e);
                };
            };
            await dialog.ShowAsyncQueue();
       
            // Returns the dialog's own result property rather than the completion source's task,
            // so it reflects the dialog's state at closing.
            return dialog.PasswordDialogResult;
        }

        public static async Task<PasswordDialogResult> NotifyPassword(string key, bool showErrorTip)
        {
            (Application.Current as App).SetWindowTop(new IntPtr(0));
            (Application.Current as App).SetWindowNoTopmost(new IntPtr(0));
            TaskCompletionSource<PasswordDialogResult> taskCompletionSource = new TaskCompletionSource<PasswordDialogResult>();
            // The dialog is told whether several archives are in progress, taken from the shared
            // progress entry count at the moment of the call.
            bool isMulti = progressInfoViewModel.ProgressInfos.Count > 1;
            var dialog = new PasswordDialog(key, isMulti);
            dialog.OnPasswordDlgClick += (object sender, RoutedEventArgs args) =>
            {
                try
                {
                    // A second click would call SetResult on an already completed source and
                    // throw; the empty catch below discards that exception so the handler still
                    // returns.
                    taskCompletionSource.SetResult(dialog.PasswordDialogResult);
                    dialog.Hide();
                }
                catch (Exception)
                { };
            };
            // Must run before the dialog is shown so the wrong-password tip is in its initial
            // state.
            dialog.ShowWrongPasswordTip(showErrorTip);
            await dialog.ShowAsyncQueue();
            return dialog.PasswordDialogResult;
        }

        /// <summary>
        /// Returns the dialog's Result once it closes; Rate uses it to decide whether to open the
        /// store page.
        /// </summary>
        public static async Task<RateDialogResult> NotifyRateDialog()
        {
            var curDialog = new RateDialog();
            await curDialog.ShowAsyncQueue();
            return curDialog.Result;
        }

        /// <summary>
        /// Posts the window setup to the settings window's own queue and returns true at once,
        /// without waiting for the posted work or for the user.
        /// </summary>
        public static bool NotifySetDefault()
        {
            var settingWindow = new FileExtsSettingsWindow();
            TaskCompletionSource<bool> taskCompletionSource = new TaskCompletionSource<bool>();
            try
            {
                settingWindow.DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
                {
                    var setHwnd = WinRT.Interop.WindowNative.GetWindowHandle(settingWindow);
                    // Sizes the window to 450 by 240 through its native handle, which is only
                    // available once the window object exists.
                    unarchiverOne.Utility.WindowUtility.SetWindowSize(setHwnd, settingWindow, 450, 240);
                    unarchiverOne.Utility.WindowUtility.SetAppIcon(setHwnd);
                    // The window is made topmost, activated, and then taken out of topmost, in
                    // that order.
                    unarchiverOne.Utility.WindowUtility.SetWindowTop(setHwnd);
                    settingWindow.Activate();
                    unarchiverOne.Utility.WindowUtility.SetWindowNoTopmost(setHwnd);
                });
            }
            catch (Exception)
            { };

            return true;
        }

        /// <summary>
        /// Returns the picked archive, or null when the user closes the picker without choosing a
        /// file, which PickSingleFileAsync does on cancel.
        /// </summary>
        public static async Task<StorageFile> ShowOpenArchiveDialogAsync()
        {
            var picker = new FileOpenPicker();
            picker.ViewMode = PickerViewMode.Thumbnail;
            picker.SuggestedStartLocation = PickerLocationId.Desktop;

            // Each extension added here is offered in the picker filter; files of any other type
            // are hidden.
            picker.FileTypeFilter.Add(".rar");
            picker.FileTypeFilter.Add(".zip");
            picker.FileTypeFilter.Add(".7z");
            picker.FileTypeFilter.Add(".tar");
            picker.FileTypeFilter.Add(".cab");
            picker.FileTypeFilter.Add(".bz2");
            picker.FileTypeFilter.Add(".bzip");
            picker.FileTypeFilter.Add(".gzip");
            picker.FileTypeFilter.Add(".gz");
            picker.FileTypeFilter.Add(".xz");

            picker.FileTypeFilter.Add(".chm");
            picker.FileTypeFilter.Add(".iso");
            picker.FileTypeFilter.Add(".arj");
            picker.FileTypeFilter.Add(".z");
            picker.FileTypeFilter.Add(".lzh");
            picker.FileTypeFilter.Add(".nsis");
            picker.FileTypeFilter.Add(".lzma");
            picker.FileTypeFilter.Add(".lzma86");
            picker.FileTypeFilter.Add(".scap");
            picker.FileTypeFilter.Add(".uefif");
            picker.FileTypeFilter.Add(".squashfs");
            picker.FileTypeFilter.Add(".cramfs");
            picker.FileTypeFilter.Add(".ntfs");
            picker.FileTypeFilter.Add(".fat");
            picker.FileTypeFilter.Add(".mbr");
            picker.FileTypeFilter.Add(".vhd");
            picker.FileTypeFilter.Add(".udf");
            picker.FileTypeFilter.Add(".xar");
            picker.FileTypeFilter.Add(".hfs");
            picker.FileTypeFilter.Add(".dmg");
            picker.FileTypeFilter.Add(".wim");
            picker.FileTypeFilter.Add(".rpm");
            picker.FileTypeFilter.Add(".cpio");
            picker.FileTypeFilter.Add(".chi");
            picker.FileTypeFilter.Add(".chq");
            picker.FileTypeFilter.Add(".chw");
            picker.FileTypeFilter.Add(".hxi");
            picker.FileTypeFilter.Add(".hxr");
            picker.FileTypeFilter.Add(".hxq");
            picker.FileTypeFilter.Add(".hxw");
            picker.FileTypeFilter.Add(".lit");


            // Further extensions accepted by the picker, added to the same filter after the main
            // archive list.
            string[] OtherFileTypes =
            {
                ".bz", ".0", ".AweZip", ".Universal" ,".Desktop" ,".exe" , ".comServer" ,".3mf",".a",".accdt",".ace",".air",".apk",".apm",".ar",".avery",
                ".bakdb",".bar",".bcd",".bk",".cbr",".cbz",".chkn",".concepts",".dbk",".deb",".dec",".diagcab",".dl",".edoc",".enc",".esd",".ext",".ext2",
                ".ext3",".ext4",".gfy2",".gpt",".hfsx",".hxs",".idanmu",".ihex",".img",".ipa",".ipsw",".jar",".kra",".lha",".lib",".lz",".mcworld",
                ".mdb",".memo",".meta",".mslz",".msu",".mub",".obb",".ova",".oxps",".pak",".part1",".pkg",".pmd",".ppkg",".ppmd",".qcow",".qcow2",
                ".qcow2c",".sav",".save",".scap",".spv",".stp",".swm",".tax2017",".tax2018",".taz",".tbz",".tbz2",".tdl",".tgz",".tpz",".ts4script",
                ".ttmp2",".txz",".uefif",".vdi",".vpk",".vsdx",".war",".wfp",".xapk",".xip",".xltd",".xpi",".z2f",".zipx",".protocol",".App",
                ".dll", ".lzip" , ".lzop" , ".lz4"
            };
            foreach (string type in OtherFileTypes)
            {
                picker.FileTypeFilter.Add(type);
            }

            // Only needed for non-UWP
            if (Microsoft.UI.Xaml.Window.Current == null)
            {
                // Desktop apps must hand the picker an owner window through this COM interface
                // before showing it, or the picker cannot be shown.
                var initializeWithWindowWrapper = picker.As<IInitializeWithWindow>();
                var hwnd = GetActiveWindow();
                initializeWithWindowWrapper.Initialize(hwnd);
            }


            return await picker.PickSingleFileAsync();
        }

        /// <summary>
        /// Returns the chosen folder, or null when the user cancels; a null dispatcherQueue throws
        /// before any picker is created.
        /// </summary>
        public static async Task<StorageFolder> ShowSaveDialogAsync(DispatcherQueue dispatcherQueue)
        {
            if (dispatcherQueue == null)
            {
                throw new NullReferenceException();
            }

            var picker = new FolderPicker();
            // The wildcard filter lets the folder picker show all files while browsing.
            picker.FileTypeFilter.Add("*");

            // Only needed for non-UWP
            if (Microsoft.UI.Xaml.Window.Current == null)
            {
                log.Debug("ShowSaveDialogAsync.IInitializeWithWindow");
                var initializeWithWindowWrapper = picker.As<IInitializeWithWindow>();
                (Application.Current as App).mainwindow.Activate();
                var hwnd = GetActiveWindow();
                // A zero handle would leave the picker with no owner, so the method throws rather
                // than showing it.
                if(hwnd == IntPtr.Zero)
                {
                    log.Debug("ShowSaveDialogAsync.IInitializeWithWindow.hwnd.Zero");
                    throw new Exception("GetActiveWindow() result is null");
                }
                initializeWithWindowWrapper.Initialize(hwnd);
            }

            return await picker.PickSingleFolderAsync();
        }

        /// <summary>
        /// Shortens a path to its first nMaxLenPre and last nMaxLenPost characters joined by "...".
        /// For example, a 30-character path with 5 and 10 is over the 18-character threshold, so it
        /// becomes 5 + 3 + 10 = 18 characters; a path of 18 or fewer is returned unchanged.
        /// </summary>
        public static string FormatProgressBarFileInfo(string strFilePath, int nMaxLenPre, int nMaxLenPost)
        {
            string strResult;
            int nMaxLenThreshold = 0;
            int lenPre = nMaxLenPre;
            int lenPost = nMaxLenPost;

            // The 3 is the length of the "..." joint, so a path at the threshold gains nothing by
            // shortening and is kept whole.
            nMaxLenThreshold = lenPre + lenPost + 3;
            int nLenFullInfo = strFilePath.Length;

            if (nLenFullInfo <= nMaxLenThreshold)
            {
                strResult = strFilePath;
            }
            else
            {
                string strInfo1 = strFilePath.Substring(0, lenPre);
                string strInfo2 = "...";
                int idx = nLenFullInfo - lenPost;
                string strInfo3 = strFilePath.Substring(idx);

                strResult = strInfo1 + strInfo2 + strInfo3;
            }

            return strResult;
        }

        /// <summary>
        /// Reads the first six hex digits as red, green and blue with full opacity; for example
        /// "#1A2B3C" gives alpha 255, red 26, green 43, blue 60. Characters past six are ignored,
        /// fewer than six throw from Substring, and non-hex digits throw a FormatException.
        /// </summary>
        public static SolidColorBrush ConvertColorFromHexString(string colorStr)
        {
            // Every "#" is removed, not just a leading one, before the digits are split into
            // pairs.
            colorStr = colorStr.Replace("#", string.Empty);
            byte alpha = 255;
            byte red = (byte)(Convert.ToUInt32(colorStr.Substring(0, 2), 16));
            byte green = (byte)(Convert.ToUInt32(colorStr.Substring(2, 2), 16));
            byte blue = (byte)(Convert.ToUInt32(colorStr.Substring(4, 2), 16));
            return new SolidColorBrush(Windows.UI.Color.FromArgb(alpha, red, green, blue));
        }

        /// <summary>
        /// Shows the download-complete dialog only when asked; otherwise returns true without
        /// showing anything, and the same pattern holds for the two methods below.
        /// </summary>
        public static async Task<bool> NotifyExtractSuccess(bool DownloadDialog)
        {
            if (DownloadDialog)
            {
                var CompleteDialog = new UnCompressPageCompleteDownload();
                await CompleteDialog.ShowAsyncQueue();
                return CompleteDialog.Response;
            }
            else
            {
                return true;
            }
        }

        public static async Task<bool> NotifyExtractNoVirus(bool DownloadDialog)
        {
            if (DownloadDialog)
            {
                var CompleteDialog = new UnCompressPageNoVirusDownload();
                await CompleteDialog.ShowAsyncQueue();
                return CompleteDialog.Response;
            }
            else
            {
                return true;
            }
        }

        public static async Task<bool> NotifyExtractDangerousFile(bool DownloadDialog)
        {
            if (DownloadDialog)
            {
                var CompleteDialog = new UnCompressPageDangerousFileDownload();
                await CompleteDialog.ShowAsyncQueue();
                return CompleteDialog.Response;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Keeps a most-recent-first list of output folders. For example, ["A","B","C"] with "D"
        /// drops C and gives ["D","A","B"], while with "B" it removes B and gives ["B","A","C"]. It
        /// has no await, so it completes synchronously.
        /// </summary>
        public static async Task<ObservableCollection<string>> UpdateRecentUsedFolderInfos(ObservableCollection<string> RecentUsedFolderInfos, StorageFolder outputFolder)
        {
            try
            {
                foreach (var x in RecentUsedFolderInfos)
                {
                    if (x == outputFolder.Path)
                    {
                        // Breaking right after the removal is required, because continuing to
                        // enumerate a modified collection throws an InvalidOperationException.
                        RecentUsedFolderInfos.Remove(x);
                        break;
                    }
                }
                // Dropping the last entry when there are three, before inserting, keeps the list
                // at three entries as long as it started with no more than three.
                if (RecentUsedFolderInfos.Count == 3)
                {
                    RecentUsedFolderInfos.RemoveAt(2);
                }
            }
            catch (Exception e)
            {
                log.Debug("error:StorageApplicationPermissions.MostRecentlyUsedList error! Message is:" + e?.ToString());
                // On failure both the system most-recently-used list and the collection are
                // emptied, so the new folder becomes the only entry.
                StorageApplicationPermissions.MostRecentlyUsedList.Clear();
                RecentUsedFolderInfos.Clear();
            }
            // Inserts at the front in every path, including after the catch has cleared the list.
            RecentUsedFolderInfos.Insert(0, outputFolder.Path);

            return RecentUsedFolderInfos;
        }

        /// <summary>
        /// Suggests an archive name. A single file "report.pdf" gives "report"; a single folder
        /// uses its name without the last dot part; several items sharing parent D:\Work give
        /// "Work"; otherwise "New Archive". With both lists empty it indexes folders[0] and throws.
        /// </summary>
        public static async Task<string> SmartNameAsync(List<StorageFile> files, List<StorageFolder> folders)
        {
            var result = "New Archive";
            if (files.Count == 1 && folders.Count == 0)
            {
                var filename = files[0].Name;
                result = Path.GetFileNameWithoutExtension(filename);
            }
            else if (files.Count == 0 && folders.Count == 1)
            {
                var foldername = folders[0].Name;
                result = Path.GetFileNameWithoutExtension(foldername);
            }
            else
            {
                StorageFolder parent;
                if (files.Count > 0)
                {
                    // The first item's parent is the reference that every other item's parent path
                    // is compared with below.
                    parent = await files[0].GetParentAsync();
                }
                else
                {
                    parent = await folders[0].GetParentAsync();
                }
                // A parent that cannot be resolved, for example for an item at the root of a
                // drive, leaves the default name.
                if (parent is null)
                {
                    log.Debug("getParentFolder in SmartName() error:parent is null.");
                    return result;
                }
                foreach (var item in files)
                {
                    var p = await item.GetParentAsync();
                    // An item whose parent does not resolve keeps the default name.
                    if (p?.Path != parent.Path)
                    {
                        return result;
                    }
                }
                // Folders are held to the same rule as files: any different parent returns the
                // default name.
                foreach (var item in folders)
                {
                    var p = await item.GetParentAsync();
                    if (p?.Path != parent.Path)
                    {
                        return result;
                    }
                }

                //can't smart name when drive root path.(meaningless)
                string regex = @"^[a-zA-Z](:\\)?$";
                // Matches a single drive letter, optionally followed by ":\", such as "C" or
                // "C:\", so drive roots are never used as the name.
                if (Regex.IsMatch(parent.Name, regex))
                {
                    return result;
                }
                result = parent.Name;
            }

            return result;
        }

        public static async Task<List<string>> GetOutputPathList(List<StorageFile> files, List<StorageFolder> folders)
        {
            // Each parent path is listed once, in the order it is first seen, with files checked
            // before folders; an item whose parent cannot be resolved adds none.
            List<string> pathList = new List<string>();
            foreach (var item in files)
            {
                StorageFolder tmpFolder = await item.GetParentAsync();
                if (tmpFolder != null && !pathList.Contains(tmpFolder.Path))
                {
                    pathList.Add(tmpFolder.Path);
                }
            }
            foreach (var item in folders)
            {
                StorageFolder tmpFolder = await item.GetParentAsync();
                if (tmpFolder != null && !pathList.Contains(tmpFolder.Path))
                {
                    pathList.Add(tmpFolder.Path);
                }
            }
            // For example, files in C:\A and C:\B plus a folder inside C:\A give ["C:\A", "C:\B"].
            return pathList;
        }

        /// <summary>
        /// COM interface with this fixed IID, derived from IUnknown; the pickers are cast to it
        /// through As so an owner window handle can be attached before they are shown.
        /// </summary>
        [ComImport, Guid("3E68D4BD-7135-4D10-8018-9FB6D9F33FA1"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IInitializeWithWindow
        {
            /// <summary>
            /// Takes the owner window handle; it must be called before the picker's pick method is
            /// awaited.
            /// </summary>
            void Initialize([In] IntPtr hwnd);
        }
    }
}
