/*
 * Handles the extract-all click. It disables the page and asks for an output folder. It then
 * builds an ArchiveTask for each selected file not already tracked, drops duplicate archive paths,
 * and extracts the remaining tasks one after another while progress bars update. Results are
 * sorted into success, cancel and failure, and each skipped duplicate takes the outcome of its
 * kept twin. The combined outcome leads to a success notice (with optional folder launch, rating
 * and default-app prompts), a failure list, or only telemetry. The finally block re-enables the
 * page and resets each task in archiveTasks so the list can serve the next click.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Windows.UI.ViewManagement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using unzip.DO;
using unzip.Utility;
using Windows.Storage;
using unzip.Common;
using log4net;
using SevenZipRT;
using unzip.ViewModel;
using Windows.Storage.Pickers;
using WinRT.Interop;
using System.Runtime.Versioning;
using Windows.System;
using Windows.Foundation;
using Microsoft.UI.Dispatching;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Data;

namespace unzip
{
	public sealed partial class UnCompressPage : Page, INotifyPropertyChanged
	{
		private async void btnExtractAll_Click(object sender, RoutedEventArgs e)
		{
			TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractBtn.Click");
			log.Info("btnExtractAll_Click.Start");
			try
			{
				// The finally block re-enables components on every exit, including the early
				// returns below for a cancelled folder pick or an empty task list.
				DisableAllComponents();
				StorageFolder outputFolder = await UIUtility.ShowSaveDialogAsync(dispatcherQueue);
				if (outputFolder == null)
				{
					Dictionary<string, string> properties = new Dictionary<string, string>
					{
						{ "result", "outputFolder is null" }
					};	
					TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractAll.selectFolderCanceled", properties);
					return;
				}
				else
				{
					TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractAll.start");
				}

				SevenZipRT.ExtractArchiveResult result = SevenZipRT.ExtractArchiveResult.ExtractArchiveFailed;
				UIUtility.NotifyClearProgressbarInfo();
				foreach (var curStorageFile in curStorageFileList)
				{
					// A file whose path already matches a task's root folder reuses that task
					// instead of being initialised again, and a null from InitArchiveInfoAsync
					// leaves the file out.
					ArchiveTask item = archiveTasks.Find(item => item.RootFolder.FullPath == curStorageFile.Path);
					if (item != null) continue;
					item = await InitArchiveInfoAsync(curStorageFile);
					if (item != null)
					{
						archiveTasks.Add(item);
					}
				}

				if (archiveTasks.Count == 0)
				{
					Dictionary<string, string> properties = new Dictionary<string, string>
					{
						{ "result", "archiveTasks is null" }
					};
					TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractAll.UnknownFailed", properties);
					return;
				}

				List<ArchiveTask> skippedArchiveTasks = new List<ArchiveTask>();
				if (archiveTasks.Count > 1)
				{
					// Tasks sharing an ArchivePath collapse to the first in list order. For
					// example, tasks A, B, A2, where A2 has A's path, leave A and B to extract and
					// put A2 in skippedArchiveTasks.
					List<ArchiveTask> dedupedArchiveTasks = archiveTasks
						.GroupBy(archiveTask => archiveTask.ArchivePath)
						.Select(tasks => tasks.First())
						.ToList();

					skippedArchiveTasks = archiveTasks.Except(dedupedArchiveTasks).ToList();
					archiveTasks = dedupedArchiveTasks;
				}


				foreach (var item in archiveTasks)
				{
					UIUtility.NotifyAddProgressbarInfo(new unzip.ViewModel.ArchiveProgressInfo { Archive = item.Archive, SrcRootFolder = item.RootFolder.Name });
				}

				// The file-exists choice is reset to rename, not applied to all, so a choice from
				// an earlier run is not carried into this one.
				UIUtility.SetFileExistState(new OverrideOrRenameDlgResult() { action = UserAction.RENAME, isApplyToAll = false });
				if (archiveTasks.Count == 1)
				{
					TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.SingleExtract");
				}
				else
				{
					var properties = new Dictionary<string, string>();
					properties.Add("count", archiveTasks.Count.ToString());
					TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.MultiExtract", properties);
				}

				foreach (var item in archiveTasks)
				{
					// Each BindDelegate here is paired with UnBindDelegate in the finally block.
					item.Archive.BindDelegate();
					UIUtility.NotifyUpdateProgressBarList();
					// A task already marked Cancel is not started and keeps Cancel as its result.
					if (item.ExtractResult != SevenZipRT.ExtractArchiveResult.Cancel)
					{
						result = await item.ExtractArchiveAsync(outputFolder.Path, false);
						item.ExtractResult = result;
					}
					// Any result other than Success, including Cancel, flags the progress bar as
					// errored and clears the archive's stored password.
					if (item.ExtractResult != SevenZipRT.ExtractArchiveResult.Success)
					{
						UIUtility.NotifyUpdateProgressbarErrorState(item.Archive, true);
						log.Debug("NotifyUpdateProgressbarErrorState.........");
						item.Archive.SetPassword(null);
					}
				}
				UIUtility.NotifyHideProgressbar();
				//Statistics
				List<ArchiveTask> successTask = new List<ArchiveTask>();
				List<ArchiveTask> cancelTask = new List<ArchiveTask>();
				List<ArchiveTask> failureTask = new List<ArchiveTask>();
				foreach (var item in archiveTasks)
				{
					switch(item.ExtractResult)
					{
						case SevenZipRT.ExtractArchiveResult.Success:
							successTask.Add(item);
							break;
						case SevenZipRT.ExtractArchiveResult.Cancel:
							cancelTask.Add(item); 
							break;
						default:
							failureTask.Add(item);
							break;
					}
					// Per-archive extension counts are sent as indented JSON, only when at least
					// one extension was counted.
					if (item.Archive.fileExtensionCount.Count > 0)
					{
						var extensionProperties = new Dictionary<string, string>();
						string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(item.Archive.fileExtensionCount, Newtonsoft.Json.Formatting.Indented);
						extensionProperties.Add("fileExtension", jsonString);
						TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractFile.Extension", extensionProperties);
					}
				}
				// Failure takes precedence over cancel when deciding a skipped task's outcome. If
				// neither list holds its path, the kept twin succeeded, so the duplicate counts as
				// a success too. Appending it back to archiveTasks lets finally reset it.
				foreach(var skippedTask in skippedArchiveTasks)
				{
					
					ArchiveTask itemCancel = cancelTask.Find(item => item.ArchivePath == skippedTask.ArchivePath);
					ArchiveTask itemFailure = failureTask.Find(item => item.ArchivePath == skippedTask.ArchivePath);
					if(itemFailure == null && itemCancel == null)
					{
						skippedTask.ExtractResult = SevenZipRT.ExtractArchiveResult.Success;
						successTask.Add(skippedTask);
					}
					else if (itemFailure != null)
					{
						skippedTask.ExtractResult = itemFailure.ExtractResult;
						failureTask.Add(skippedTask);
					}
					else
					{
						skippedTask.ExtractResult = itemCancel.ExtractResult;
						cancelTask.Add(skippedTask);
					}
					
					archiveTasks.Add(skippedTask);
				}
				
				// Success needs no failures and at least one success, so a mix of successes and
				// cancels still counts as success. Any failure shows the failure list, and a run
				// of only cancels just records telemetry.
				if (failureTask.Count == 0 && successTask.Count > 0)
				{
					TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractAll.Success");
					CommConfigHelper.SetUncompressResult(true);
					log.Info("btnExtractAll_Click.NotifySuccess.......");
					bool isNeedShowRate = false;
					// The result of either notification decides whether the extracted output is
					// opened in the file manager.
					if (await PromoteUtility.isCleanerOneInstalled())
					{
						isNeedShowRate = await UIUtility.NotifySuccess();
					}
					else
					{
						isNeedShowRate = await UIUtility.NotifyExtractSuccess(true);
					}
					
					if (isNeedShowRate)
					{
						FolderLauncherOptions options = new FolderLauncherOptions();
						options.DesiredRemainingView = ViewSizePreference.Default;

						options.ItemsToSelect.Clear();
						// With one success, the extracted folder is found inside the chosen folder
						// by the last segment of its OutputFolderPath and opened directly. With
						// several, the chosen folder is opened with each result preselected
						// through ItemsToSelect.
						if (successTask.Count == 1)
						{
							// single select mode
							string outputFolderPath = successTask[0].Archive.OutputFolderPath;
							StorageFolder folder = await outputFolder.GetFolderAsync(Path.GetFileName(outputFolderPath));
							if (folder != null)
							{
								await Launcher.LaunchFolderAsync(folder);
							}
						}
						else
						{
							//multiple select mode
							foreach (var item in successTask)
							{
								string outputFolderPath = item.Archive.OutputFolderPath;
								// Tasks without an OutputFolderPath are left out of the selection.
								if (outputFolderPath != null)
								{
									IStorageItem itemToSelect = await outputFolder.GetItemAsync(Path.GetFileName(outputFolderPath));
									options.ItemsToSelect.Add(itemToSelect);
								}
							}

							await Launcher.LaunchFolderAsync(outputFolder, options);
						}
						options = null;
					}
					if (CommConfigHelper.IsNeedShowRateNew())
					{
						await UIUtility.Rate();
					}

                    if (CommConfigHelper.IsNeedFileExtDlg())
                    {
						UIUtility.NotifySetDefault();
					}
				}
				else if (failureTask.Count > 0)
				{
					TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractAll.Failed");
					List<string> failureFilenames = new List<string>();
					foreach (var item in failureTask)
					{
						// The failure dialog lists the root folder names of failed and
						// failure-inherited duplicate tasks.
						failureFilenames.Add(item.RootFolder.Name);
					}
					await UIUtility.NotifyExtractFail(failureFilenames);
				}
				else
				{
					TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractAll.CanceledAll");
				}
				outputFolder = null;
				skippedArchiveTasks = null;
				successTask = null;
			}
			catch(Exception ex)
			{
				// Exceptions are logged and reported as telemetry rather than rethrown, and the
				// finally block still restores the page.
				log.Info("btnExtractAll_Click.Exception.Message:" + ex.Message);
				log.Info("btnExtractAll_Click.Exception.StackTrace:" + ex.StackTrace);
				Dictionary<string, string> properties = new Dictionary<string, string>
					{
						{ "result", ex.Message }
					};
				TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractAll.UnknownFailed", properties);
			}
			finally
			{
				log.Info("btnExtractAll_Click.ExtractEnd");
				UIUtility.NotifyHideProgressbar();
				EnableAllComponents();
				// The file-exists choice is reset again so a rename or override picked during this
				// run does not affect the next one.
				UIUtility.SetFileExistState(new OverrideOrRenameDlgResult() { action = UserAction.RENAME, isApplyToAll = false });
				// Each task loses its progress bar entry and has its cancel state, startExtract
				// flag and result (reset to None) cleared before its delegate is unbound. This
				// makes a reused task extract again next time instead of keeping an old Cancel
				// result.
				foreach (var item in archiveTasks)
				{
					UIUtility.NotifyDeleteProgressbarInfo(item.Archive);
					item.Archive.ResetCancelState();
					item.Archive.startExtract = false;
					item.ExtractResult = SevenZipRT.ExtractArchiveResult.None;
					item.Archive.UnBindDelegate();
				}
				// Panel buttons are refreshed last, after tasks are reset, so their state reflects
				// the cleared tasks.
				RefreshPanelBtnState();
			}
		}
	}
}
