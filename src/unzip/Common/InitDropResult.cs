/*
 * Carries a read-only list of storage items together with the page kind chosen for them.
 */
using Microsoft.UI.Xaml.Media.Imaging;
using System.Collections.Generic;
using unzip.Service;

namespace unzip.Common
{
    public struct InitDropResult
    {
        public IReadOnlyList<Windows.Storage.IStorageItem> Storages;
        public PageEnum PageType; 
    }
}
