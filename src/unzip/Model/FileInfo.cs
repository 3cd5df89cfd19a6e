/*
 * Extends Info with an icon and a content type for file rows. ContentType never returns null, and
 * Icon falls back to a packaged default image when none has been set.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using System.Runtime.Versioning;

namespace unzip.Model
{
    [SupportedOSPlatform("windows10.0.18362.0")]
    public class FileInfo : Info
    {
        private Image icon;
        private string contentType;

        public Image Icon
        {
            get 
            {
                // While no icon is set, each read builds a new Image, so two reads return
                // different objects and the default is never stored in the field.
                if (icon == null)
                {
                    return new Image()
                    {
                        Source = new BitmapImage(new Uri("ms-appx:///Assets/defaultFileIcon.png"))
                    };
                }
                else
                {
                    return icon;
                }
            }
            set { icon = value; }
        }

        public string ContentType
        {
            get
            {
                // Both null and empty read back as the empty string.
                if (!string.IsNullOrEmpty(contentType))
                {
                    return contentType;
                }
                return "";
            }
            set
            {
                contentType = value;
            }
        }

        public FileInfo()
        {
            icon = null;
            contentType = string.Empty;
        }
    }
}
