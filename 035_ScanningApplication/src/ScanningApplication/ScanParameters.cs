/*
 * Carries one scan or OCR request, with the device, output type, mode, destination and input
 * files, from the UI to ScanningModel and Scanning.
 */
using System;
using System.Collections.ObjectModel;

namespace ScanningApplication
{
    public class ScanParameters
    {
        public ScanningDevice Device { get; set; }
        public OutputType OutputType { get; set; }
        public Mode Mode { get; set; }
        public String Destination { get; set; }
        public ObservableCollection<InputFile> Files { get; set; }
        public double FromPageNumber { get; set; }
        public double ToPageNumber { get; set; }
    }
}
