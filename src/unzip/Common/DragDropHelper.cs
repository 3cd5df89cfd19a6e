/*
 * Handles drag-enter and drop events for two drop targets: one that extracts archives and one that
 * builds them. Each method takes a deferral from the event before awaiting the dragged storage
 * items, and completes it in finally. That keeps the drag pending during the await and releases it
 * on every exit path, including early returns and caught exceptions. The enter handlers only set
 * AcceptedOperation and the caption, while the drop handlers return the dragged items or null.
 * Extraction targets check each item's extension through FormatHelper.IsUncompressSupportFormat;
 * compression targets reject items whose names match one pattern.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Microsoft.UI.Xaml;

namespace unzip.Common
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public class DragDropHelper
    {
        /// <summary>
        /// Sets Copy only when every dragged item has an extension that FormatHelper accepts;
        /// otherwise it shows the warning caption and sets None. A folder named Docs has the
        /// extension "", which the check rejects, so dragging it in is refused.
        /// </summary>
        public static async Task ProcessUncompressDragEnter(DragEventArgs e)
        {
            DragOperationDeferral? deferral = null;
            try
            {
                if (e != null)
                {
                    deferral = e.GetDeferral();
                    if (e.DataView.Contains(StandardDataFormats.StorageItems))
                    {
                        var storageItems = await e.DataView.GetStorageItemsAsync();
                        foreach (var file in storageItems)
                        {
                            // Path.GetExtension returns only the last extension, so data.tar.gz is
                            // checked as .gz and backup.7z.001 as .001.
                            if (!FormatHelper.IsUncompressSupportFormat(Path.GetExtension(file.Path)))
                            {
                                if (e.DragUIOverride != null)
                                {
                                    e.DragUIOverride.Caption = ResMgr.T("Drag_common_file_warning");
                                    e.AcceptedOperation = DataPackageOperation.None;
                                    // Returning at the first unsupported item skips the Copy
                                    // branch below, and finally still completes the deferral.
                                    return;
                                }
                            }
                        }
                        if (e.DragUIOverride != null)
                        {
                            e.DragUIOverride.Caption = ResMgr.T("UncompressDragEnterReleaseLeftButtonTip");
                            e.AcceptedOperation = DataPackageOperation.Copy;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                deferral?.Complete();
            }
        }

        /// <summary>
        /// Returns the dragged files in order, up to the first item that is not a StorageFile. For
        /// items a.zip, a folder, b.zip the result holds only a.zip, and a folder in first place
        /// gives an empty list. Null means the data held no storage items or an exception was
        /// caught.
        /// </summary>
        public static async Task<List<StorageFile>?> ProcessUncompressDrop(DragEventArgs e)
        {
            DragOperationDeferral? deferral = null;
            try
            {
                deferral = e.GetDeferral();
                if (e.DataView.Contains(StandardDataFormats.StorageItems))
                {
                    var storageItems = await e.DataView.GetStorageItemsAsync();
                    if (storageItems == null)
                    {
                        return null;
                    }
                    List<StorageFile> files = new List<StorageFile>();
                    foreach (var item in storageItems)
                    {
                        if (item.IsOfType(StorageItemTypes.File) == false)
                        {
                            break;
                        }
                        if (item is StorageFile file)
                        {
                            files.Add(file);
                        }
                        else
                        {
                            break;
                        }
                    }
                    return files;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                deferral?.Complete();
            }
        }

        public static async Task ProcessCompressDragEnter(DragEventArgs e)
        {
            DragOperationDeferral? deferral = null;
            try
            {
                if (e != null)
                {
                    deferral = e.GetDeferral();
                    if (e.DataView.Contains(StandardDataFormats.StorageItems))
                    {
                        var storageItems = await e.DataView.GetStorageItemsAsync();
                        // Matches RejectUnarchiver followed by four digits and five two-digit
                        // groups joined by hyphens, anywhere in the item name, since the pattern
                        // is not anchored.
                        Regex tempItemRegex = new Regex(@"RejectUnarchiver\d{4}-\d{2}-\d{2}-\d{2}-\d{2}-\d{2}");
                        bool isMatch = false;
                        foreach (var item in storageItems)
                        {
                            // isMatch stays true once any item matches.
                            isMatch |= tempItemRegex.IsMatch(item.Name);
                            if (isMatch)
                            {
                                // Once set to None it stays None for this call, because the Copy
                                // branch below runs only when no item matched.
                                e.AcceptedOperation = DataPackageOperation.None;
                            }
                        }
                        if (!isMatch)
                        {
                            if (storageItems != null && e.DragUIOverride != null)
                            {
                                e.DragUIOverride.Caption = ResMgr.T("CompressDragEnterTip");
                                e.AcceptedOperation = DataPackageOperation.Copy;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                deferral?.Complete();
            }
        }

        /// <summary>
        /// Returns every dragged item unfiltered, files and folders alike, or null when the data
        /// has no storage items or an exception is caught.
        /// </summary>
        public static async Task<IReadOnlyList<IStorageItem>?> ProcessCompressDrop(DragEventArgs e)
        {
            DragOperationDeferral? deferral = null;
            try
            {
                deferral = e.GetDeferral();

                if (e.DataView.Contains(StandardDataFormats.StorageItems))
                {
                    var storageItems = await e.DataView.GetStorageItemsAsync();
                    return storageItems;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                deferral?.Complete();
            }
            // Reached only after the catch block runs, since both branches of the try return.
            return null;
        }
    }
}
