using System;
using System.Diagnostics;
using System.IO;
using FREngine;

namespace ScanningApplication
{
	public partial class OCR
	{
		/// <summary>
		/// Recognises the image files and writes them in the output format to _destinationFile,
		/// with the export parameters the settings give. With blnOneDocument the images are the
		/// pages of one output file; otherwise each image gives its own file, numbered after the
		/// destination's name. With blnDeleteSourceFiles the images are deleted afterwards.
		/// CancelScanning stops the recognition.
		/// </summary>
		private void ConvertFile(string[] _files, OutputType _output, bool blnOneDocument, bool blnDeleteSourceFiles, string _destinationFile)
		{
			if (blnOneDocument)
			{
				ExportDocument(_files, _output, _destinationFile);
			}
			else
			{
				string name = Path.Combine(Path.GetDirectoryName(_destinationFile), Path.GetFileNameWithoutExtension(_destinationFile));
				for (int i = 0; i < _files.Length; i++)
				{
					ExportDocument(new string[] { _files[i] }, _output, name + (i + 1) + Path.GetExtension(_destinationFile));
				}
			}

			if (blnDeleteSourceFiles)
			{
				foreach (string file in _files)
				{
					try
					{
						File.Delete(file);
					}
					catch (Exception ex)
					{
						Trace.WriteLine("Error deleting a scanned image: " + ex.Message);
					}
				}
			}
		}

		private void ExportDocument(string[] _files, OutputType _output, string _destinationFile)
		{
			FRDocument frDoc = FREngineObj.CreateFRDocument();
			frDoc.OnProgress += new DIFRDocumentEvents_OnProgressEventHandler(frDoc_OnProgress);
			try
			{
				foreach (string file in _files)
				{
					frDoc.AddImageDocument(FREngineObj.OpenImage(file));
				}
				DocumentProcessingParams processingParams = FREngineObj.CreateDocumentProcessingParams();
				processingParams.PageProcessingParams.RecognizerParams.SetPredefinedTextLanguage(GetLanguages());
				frDoc.Process(processingParams);
				frDoc.Export(_destinationFile, GetExportType(_output), GetExportParamsObject(_output));
			}
			finally
			{
				frDoc.Close();
			}
		}
	}
}
