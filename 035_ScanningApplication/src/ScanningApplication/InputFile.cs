/*
 * Holds one input document's path, name and page range as bindable properties. Each setter goes
 * through Prism's SetProperty, which stores the value and raises a change notification only when
 * the new value differs from the stored one.
 */
namespace ScanningApplication
{
    public class InputFile : Prism.Mvvm.BindableBase
    {
        private string _filePath = string.Empty;
        public string FilePath
        {
            get { return _filePath; }
            set { SetProperty(ref _filePath, value, FilePathPropertyName); }
        }
        
        // Backing fields
        private string _fileName = string.Empty;
        /// <summary>
        /// The page-range values are doubles that start at 1; nothing here keeps FileFromPageRange
        /// ≤ FileToPageRange ≤ MaxPageRange.
        /// </summary>
        private double _fileToPageRange = 1;
        private double _fileFromPageRange = 1;
        private double _maxPageRange = 1;

        // Property names
        private const string FilePathPropertyName = @"FilePath";
        /// <summary>
        /// These strings are passed to SetProperty as the changed property's name, so each must
        /// match its property exactly or bound views will not refresh.
        /// </summary>
        private const string FileNamePropertyName = @"FileName";
        private const string FileToPageRangePropertyName = @"FileToPageRange";
        private const string FileFromPageRangePropertyName = @"FileFromPageRange";
        private const string MaxPageRangePropertyName = @"MaxPageRange";

        public string FileName
        {
            get { return _fileName; }
            set { SetProperty(ref _fileName, value, FileNamePropertyName); }
        }

        public double FileToPageRange
        {
            get { return _fileToPageRange; }
            set { SetProperty(ref _fileToPageRange, value, FileToPageRangePropertyName); }
        }

        public double FileFromPageRange
        {
            get { return _fileFromPageRange; }
            set { SetProperty(ref _fileFromPageRange, value, FileFromPageRangePropertyName); }
        }

        public double MaxPageRange
        {
            get { return _maxPageRange; }
            set { SetProperty(ref _maxPageRange, value, MaxPageRangePropertyName); }
        }
    }
}
