using System;
using System.Diagnostics;
using System.IO;
using FREngine;

namespace OCRUtils
{
	public partial class OCR
	{
		/// <summary>
		/// Recognises the image files and writes them in the output format to _destinationFile,
		/// with the export parameters the settings give, then opens the result. With
		/// blnOneDocument the images are the pages of one output file; otherwise each image gives
		/// its own file, numbered after the destination's name. HTML output is split into a file a
		/// page with a stylesheet (HTMLUtils). With blnDeleteSourceFiles the images are deleted
		/// afterwards. No file, no output.
		/// </summary>
		private void convertFile(string[] _files, inputTypes _input, outputTypes _output, bool blnOneDocument, bool blnDeleteSourceFiles, string _destinationFile)
		{
			if (_files == null || _files.Length == 0)
			{
				return;
			}
			try
			{
				if (blnOneDocument)
				{
					exportDocument(_files, _input, _output, _destinationFile);
				}
				else
				{
					string name = Path.Combine(Path.GetDirectoryName(_destinationFile), Path.GetFileNameWithoutExtension(_destinationFile));
					for (int i = 0; i < _files.Length; i++)
					{
						exportDocument(new string[] { _files[i] }, _input, _output, name + (i + 1) + Path.GetExtension(_destinationFile));
					}
				}

				if (blnDeleteSourceFiles)
				{
					StringsCollection sources = FREngineObj.CreateStringsCollection();
					foreach (string file in _files)
					{
						sources.Add(file);
					}
					deleteSourceFiles(sources);
				}
			}
			catch (Exception err)
			{
				ErrorHandler.ErrorHandler label = new ErrorHandler.ErrorHandler();
				label.ThrowError("convertFile catch", "There has been an error in the scanning engine. The error code is as follows : " + err.ToString(), true, !blnTerminationState);
				Trace.WriteLine("Error in convertFile in OCRUtils. Error as follows: " + err.Message + " --- " + err.StackTrace);
			}
		}

		/// <summary>
		/// One output file from the images: recognise them in the scanning language, export, and
		/// open what was written.
		/// </summary>
		private void exportDocument(string[] _files, inputTypes _input, outputTypes _output, string _destinationFile)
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

				string outputFile = _destinationFile;
				if (_output == outputTypes.html)
				{
					// The engine's HTML goes to a temporary file that HTMLUtils splits into the
					// pages beside the destination.
					string engineHtml = getTempDir() + generateUniqueString() + ".htm";
					frDoc.Export(engineHtml, getExportType(_output), getExportParamsObject(_output, _input));
					outputFile = new HTMLUtils.HTMLUtils().formatFile(engineHtml, Path.GetFileName(_destinationFile), Path.GetDirectoryName(_destinationFile), _files.Length, true);
				}
				else
				{
					frDoc.Export(_destinationFile, getExportType(_output), getExportParamsObject(_output, _input));
				}

				if (outputFile != null)
				{
					launchFile(outputFile);
				}
			}
			finally
			{
				frDoc.Close();
			}
		}
	}
}
