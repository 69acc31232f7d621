using System.Text.RegularExpressions;

namespace RW8
{
    /// <summary>
    /// The folder browser filter allows you to restrict which files and folders appear in the folder browser.
    /// </summary>
    public class FolderBrowserFilter
    {
        private bool applyFilter;
        
        /// <summary>
        /// The collection of file filter items
        /// </summary>
        private FileFilterSpecificationCollection items;

        /// <summary>
        /// Whether the filter is applied.
        /// </summary>
        public bool ApplyFilter 
        { 
            get { return applyFilter; } 
            set { applyFilter = value; } 
        }

        /// <summary>
        /// Should use show the file?
        /// </summary>
        /// <param name="file">The file</param>
        /// <param name="isFolder">Is it a folder</param>
        /// <returns>True if the file should be shown</returns>
        public virtual bool ShouldFilter(string file, bool isFolder)
        {
            // Starts false, so an empty collection, or one where no entry applies to this kind of
            // item, hides the item.
            bool include = false;

            // If there are lots of inlcude filters then loop through each  anmd see if 
            // return when the file matches,  if it doesnt then the file is retruned
            if (items.Count > 0)
            {
                // Any single applicable match hides the item at once. It is shown only when at
                // least one applicable entry exists and none of them match.
                foreach (FileFilterSpecification filterSpec in items)
                {
                    // Apply filter to folder
                    if (isFolder)
                    {
                        // Entries that apply only to files are skipped for folders and do not
                        // change the result.
                        if (filterSpec.ApplyToFolder)
                        {
                            // It matches so do not include
                            if (filterSpec.RegularExpression.IsMatch(file))
                            {
                                include = false;
                                break;
                            }
                            else
                            {
                                include = true;
                            }
                        }
                    }
                    else
                    {
                        // Entries that apply only to folders are skipped for files and do not
                        // change the result.
                        if (filterSpec.ApplyToFile)
                        {
                            // It matches so do not include
                            if (filterSpec.RegularExpression.IsMatch(file))
                            {
                                include = false;
                                break;
                            }
                            else
                            {
                                include = true;
                            }
                        }
                    }
                }
            }

            // True means show the item, despite the method name.
            return include;
        }

        /// <summary>
        /// The file filter collection items
        /// </summary>
        public FileFilterSpecificationCollection Items
        {
            get
            {
                return items;
            }
        }

        /// <summary>
        /// Creates a new folder browser file filter
        /// </summary>
        public FolderBrowserFilter()
        {
            // Starts empty, which hides everything while the filter is in use.
            items = new FileFilterSpecificationCollection();
        }

        /// <summary>
        /// Creates a new folder browser file filter
        /// </summary>
        /// <param name="items">The file filter collection items</param>
        public FolderBrowserFilter(FileFilterSpecificationCollection items)
        {
            // The given collection is kept as-is, not copied. A null collection makes ShouldFilter
            // throw on its Count check.
            this.items = items;
        }
    }

    /// <summary>
    /// The file filter specification defines a set of files to exclude from the folder browser
    /// </summary>
    public class FileFilterSpecification
    {
        /// <summary>
        /// The regular expression
        /// </summary>
        private Regex regularExpression;

        /// <summary>
        /// Apply filter to the folder
        /// </summary>
        private bool applyToFolder;
        
        /// <summary>
        /// The filter text
        /// </summary>
        private string filter = "";

        /// <summary>
        /// Should this be applied to the file
        /// </summary>
        private bool applyToFile = true;
        
        /// <summary>
        /// Should the filter be applied to the file
        /// </summary>
        public bool ApplyToFile 
        { 
            get { return applyToFile; } 
            set { applyToFile = value; } 
        }
        
        /// <summary>
        /// Should this be applied to the folder
        /// </summary>
        public bool ApplyToFolder 
        { 
            get { return applyToFolder; } 
            set { applyToFolder = value; } 
        }
        
        /// <summary>
        /// The filter text
        /// </summary>
        public string Filter 
        {
            get { return filter; }
            set 
            {
                filter = value;
                // The pattern is compiled here, once per assignment. An invalid pattern throws
                // ArgumentException and null throws ArgumentNullException, and in both cases the
                // old Regex is kept while filter has already changed.
                regularExpression = new Regex(filter);
            }
        }

        /// <summary>
        /// The regular expression
        /// </summary>
        internal Regex RegularExpression
        {
            get
            {
                // Null until Filter is assigned, so every entry in a collection must have Filter
                // set before ShouldFilter runs.
                return regularExpression;
            }
        }

        /// <summary>
        /// Leaves Filter unset and ApplyToFile true, so Filter must be assigned before use.
        /// </summary>
        public FileFilterSpecification()
        {
        }

        public FileFilterSpecification(string filter, bool applyToFile, bool applyToFolder)
        {
            // Goes through the property, not the field, so the Regex is built from the pattern.
            Filter = filter;
            this.applyToFile = applyToFile;
            this.applyToFolder = applyToFolder;
        }
    }

    /// <summary>
    /// aValidation failed
    /// </summary>
    public class ValidationFailedEventArgs
    {
        /// <summary>
        /// The validation failed message
        /// </summary>
        private string message = "";
        /// <summary>
        /// Cancel anyway
        /// </summary>
        private bool cancel = true;

        /// <summary>
        /// The validation failed message
        /// </summary>
        public string Message
        {
            get { return message; }
        }

        /// <summary>
        /// Try to cancel
        /// </summary>
        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }

        /// <summary>
        /// Creates a new validation failed event args instance
        /// </summary>
        internal ValidationFailedEventArgs(string message)
        {
            this.message = message;
        }
    }
}
