/*
 * Two Button subclasses that carry extra data. NewButton keeps a file path, file type, image path
 * and title in plain fields behind properties. btClass exposes ImagePath as a WPF dependency
 * property, so it can be bound or styled.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObroMex
{
    class NewButton : Button
    {
        private string filePath;
        private string fileType;
        private string imagePath;
        private string title;


        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public string FileType
        {
            get { return fileType; }
            set { fileType = value; }
        }

        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }


        public string Title
        {
            get { return title; }
            set { title = value; }
        }


    }

    class btClass : Button
    {
        /// <summary>
        /// The default is an empty string, and AffectsArrange makes WPF redo the arrange pass
        /// whenever the value changes.
        /// </summary>
        public static readonly DependencyProperty ImagePathProperty = DependencyProperty.Register("ImagePath", typeof(string), typeof(btClass), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsArrange));

        public string ImagePath
        {
            get { return (string)GetValue(ImagePathProperty); }
            set { SetValue(ImagePathProperty, value); }
        }
    }
}
