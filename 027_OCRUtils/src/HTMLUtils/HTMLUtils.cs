using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using ScannerManager;
using ErrorHandler;

namespace HTMLUtils
{

    #region Class declarations
    /// <summary>
    /// Utility functions for reformating the HTML text output from Fineread
    /// </summary>
    ///
    public class HTMLUtils
    {

        private StreamReader sr;

        private enum StartPos
        {
            fileBegin = 0,
            fileEnd = 1
        }

        /// <summary>
        /// If HTML has previously been created from an image then this function reads in the existing
        /// HTML files and replaces their header with one that links to a StyleSheet
        /// </summary>
        /// <param name="strFileName">File Name</param>
        /// <param name="strFilePath">File Path</param>
        /// <param name="intPageCount">Number of pages</param>
        /// <param name="UserStyleSheet">Whether a user style sheet is used</param>
        /// <returns>The new file name and path</returns>

        public string FormatHTMLFiles(string strFileName, string strFilePath, int intPageCount, bool UserStyleSheet)
        {

            ArrayList arlFiles = new ArrayList();
            string strFile = string.Empty;
            string HTML = string.Empty;


            try
            {
                string[] files = Directory.GetFiles(strFilePath, "*.html");
                // The given file goes first so that its name decides the stylesheet name and is
                // returned to the caller.
                arlFiles.Add(strFilePath + strFileName);
                
                foreach (string str in files)
                {
                    // Files qualify when their path contains the given name without its last five
                    // characters, so "scan.html" matches "scan-0.html", "scan-1.html" and so on.
                    // The given file itself was already added above, so it can appear in the list
                    // twice and is then rewritten twice.
                    if (str.Contains(strFileName.Substring(0, strFileName.Length - 5)))
                    {
                        arlFiles.Add(str);
                    }
                }
              
                strFile = arlFiles[0].ToString();
                string lastRead = ".htm";
                int pos = strFile.IndexOf(lastRead);
                // The stylesheet name comes from the text before the first ".htm"; a path without
                // ".htm" leaves pos at -1 and Substring throws into the catch below.
                string strCSSFile = strFile.Substring(0, pos) + ".css";
                strCSSFile = strCSSFile.Substring(strCSSFile.LastIndexOf("\\") + 1, strCSSFile.Length - (strCSSFile.LastIndexOf("\\") + 1));
                this.createStyleSheet(strFile);
                string strLine = null;
                string Header = null;
                foreach (string strFls in arlFiles)
                {

                    using (StreamReader theReader = new StreamReader(strFls))
                    {
                        HTML = theReader.ReadToEnd();
                    }
                    Header = "<head>";
                    int a = HTML.IndexOf(Header, StringComparison.OrdinalIgnoreCase);
                    Header = "</head>";
                    // The pages formatFile writes close the head as "</HEAD>".
                    int b = HTML.IndexOf(Header, StringComparison.OrdinalIgnoreCase);
                    // Files with no head section are left untouched.
                    if (a != -1 && b != -1)
                    {
                        // The 7 covers the length of "</head>", so the whole head including its
                        // closing tag is removed before the new one goes in at the same offset.
                        HTML = HTML.Remove(a, (b - a + 7));
                        HTML = HTML.Insert(a, "<head><META http-equiv=Content-Type content=\"text/html; charset=utf-8\"><LINK href=\""+strCSSFile+"\" type=text/css rel=stylesheet><META content=\"MSHTML 6.00.2900.2802\"name=GENERATOR html;charset=\"UTF-8\"text Content-Type:></head>");
                        // The file is overwritten, not appended, because HTML already holds the
                        // full rewritten text.
                        using (StreamWriter sw = new StreamWriter(strFls, false))
                        {
                            sw.WriteLine(HTML);
                        }
                    }
                   
                }
                return arlFiles[0].ToString();

            }
            catch (Exception ex)
            {

                ErrorHandler.ErrorHandler eb = new ErrorHandler.ErrorHandler();
                eb.ThrowError("format File catch (HTML Utils)", "There has been an error in the scanning engine. The error code is as follows : " + ex.ToString(), true, false);

                Trace.WriteLine("Error in formatfile in HTMLUtils. Error as follows: " + ex.Message + " --- " + ex.StackTrace);
                return null;
            }


        }

        /// <summary>
        /// This is th emain funcion of this utility. This function reads in thr HTML produced by Fineread and generates on seperate Html file for each page.
        /// </summary>
        /// <param name="strTargetHTMLFileIn">File Name of HTML to format</param>
        /// <param name="strFileName">File Name for new HTML file(s)</param>
        /// <param name="strFilePath">Path of new HTML file(s)</param>
        /// <param name="intPageCount">Number of pages</param>
        /// <param name="AddStyleSheet">Whether to add an external Style sheet</param>
        /// <returns>The new HTML file names prefix.</returns>
        public string formatFile(string strTargetHTMLFileIn, string strFileName, string strFilePath, int intPageCount, bool AddStyleSheet)
        {
            
            Trace.WriteLine("Entered formatFile function in HTMLUtils object");
            int i = 1;

            string strLine = "";
            string FileName = "";
            ArrayList HTMLFiles = new ArrayList();


            //Open the source file for reading
            try
            {
                sr = System.IO.File.OpenText(strTargetHTMLFileIn);


                HTMLFiles = createFileNames(intPageCount, strFileName, strFilePath);
                // No pages give no names.
                if (HTMLFiles.Count == 0)
                {
                    sr.Close();
                    return strTargetHTMLFileIn;
                }

                FileName = HTMLFiles[0].ToString();
                // Dropping ".html" gives the name createStyleSheet writes: "C:\out\scan-0.html"
                // gives "C:\out\scan-0.css".
                string strCSSFile = FileName.Substring(0, FileName.Length - 5) + ".css";
                // Keeps only the part after the last backslash so the link is relative to the
                // page's own folder, for example "scan-0.css".
                strCSSFile = strCSSFile.Substring(strCSSFile.LastIndexOf("\\") + 1, strCSSFile.Length - (strCSSFile.LastIndexOf("\\") + 1));
                insertHeader(HTMLFiles, strCSSFile, FileName, AddStyleSheet);

                // The header written by insertHeader closes the head but never opens a body, so
                // the first page's body is opened here.
                addLineToHTML(FileName, "<body>");


                //Reads back to the Body part of the HTML file.Required because default HTML produced by FineReader is rubbish.
                while (sr.Peek() > 0)
                {
                    strLine = sr.ReadLine();
                    if (!(string.IsNullOrEmpty(strLine)))
                    {
                        if (strLine.Contains("<body>"))
                        {
                            break;
                        }
                    }
                }

                //This will loop continuously until there are no more lines to read from the source HTML file
                while (sr.Peek() >= 0)
                {
                    strLine = sr.ReadLine();
                    // A line holding neither "<hr>" nor "</html>" is ordinary content and goes to
                    // the current page; either marker closes that page.
                    if ((strLine.IndexOf("<hr>", 0, strLine.Length).CompareTo(-1) == 0) && (strLine.IndexOf("</html>", 0, strLine.Length).CompareTo(-1) == 0))
                    {
                        addLineToHTML(FileName, strLine);
                        continue;
                    }

                    addLineToHTML(FileName, "</body>");
                    addLineToHTML(FileName, "</html>");

                    // Rules are added at both ends only for multi-page output; the one at the
                    // start lands above the header lines already written.
                    if (intPageCount > 1)
                    {
                        addLineToHTML(StartPos.fileBegin, FileName, "<hr>");
                        addLineToHTML(StartPos.fileEnd, FileName, "<hr>");
                    }

                    // "</html>" exactly ends the source, so no further page is opened. After an
                    // "<hr>" the next name is used only while names remain, and later content
                    // keeps going to the last page.
                    if (!(strLine.CompareTo("</html>") == 0))
                    {
                        if (i < HTMLFiles.Count)
                        {
                            FileName = HTMLFiles[i].ToString();
                            addLineToHTML(FileName, "<body>");
                            i++;

                        }
                    }


                }

                // Links are added after all pages are complete because the prepend rewrites each
                // whole file.
                if (intPageCount > 1)
                {
                    addHyperLinks(HTMLFiles);
                }




            }
            catch (Exception ex)
            {
                ErrorHandler.ErrorHandler eb = new ErrorHandler.ErrorHandler();
                eb.ThrowError("format File catch (HTML Utils)", "There has been an error in the scanning engine. The error code is as follows : " + ex.ToString(), true, false);

                Trace.WriteLine("Error in formatfile in HTMLUtils. Error as follows: " + ex.Message + " --- " + ex.StackTrace);
                return null;
            }

            // The source is deleted only after success; on any failure it stays and null is
            // returned, with the reader left open.
            sr.Close();
            System.IO.File.Delete(strTargetHTMLFileIn);
            // Returns the first page's path, the one with suffix -0.
            return HTMLFiles[0].ToString();


        }

        /// <summary>
        /// Implementation function: Adds your custom stylesheet to the file(s). 
        /// </summary>
        /// <param name="TargetHTMLFiles">List of target HTML files</param>
        /// <param name="strTargetHTMLFile">file path to style sheet to add</param>
        /// <returns>Boolean indicating success or failure</returns>

        private bool addStyleSheet(ArrayList TargetHTMLFiles, string strTargetHTMLFile)
        {
            string strLine = "<link rel=stylesheet type=text/css href=\"" + strTargetHTMLFile + "\">";

            foreach (string strTargetFile in TargetHTMLFiles)
            {
                addLineToHTML(StartPos.fileBegin, strTargetFile, strLine);
            }

            return true;
        }

        /// <summary>
        /// Support function: Creates a string of hyper links to be added to the pages created from the source file.
        /// </summary>
        /// <param name="TargetHTMLFiles">List of target HTML file</param>
        /// <returns>string of HTML hyperlinks</returns>


        private string[] createHyperLinks(ArrayList TargetHTMLFiles)
        {
            // One line per page. Each lists every page number, links all but its own, and numbers
            // them from 1; with three files the second line is "Pages:
            // <a..>1</a>&nbsp;2&nbsp<a..>3</a>&nbsp;".
            string[] strLinks = new string[TargetHTMLFiles.Count];
            string strLine = "";
            int j = 1;

            for (int i = 0; i <= TargetHTMLFiles.Count - 1; i++)
            {
                strLine = "Pages: ";
                for (int k = 0; k < strLinks.Length; k++)
                {
                    if (k == i)
                    {
                        strLine = strLine + j.ToString() + "&nbsp";
                    }
                    else
                    {
                        strLine = strLine + "<a href=\"" + TargetHTMLFiles[k] + "\">" + j.ToString() + "</a>&nbsp;";
                    }
                    j++;
                }
                strLinks[i] = strLine;
                // Numbering restarts for the next page's line.
                j = 1;
            }

            return strLinks;
        }


        /// <summary>
        /// Implementation function - Inserts the HTML header to be insered at the start of each file
        /// </summary>
        /// <param name="arlFiles">List of HTML files to add header to</param>
        /// <param name="strTargetHTMLfile">File name of external stylesheet to apply to the HTML</param>
        /// <param name="StyleSheetName">HTML file name used to create the stylesheet</param>
        /// <param name="AddStyleSheet">Whether to create and link the stylesheet</param>
        /// <returns>Boolean indicating success or failure</returns>

        public bool insertHeader(ArrayList arlFiles, string strTargetHTMLfile, string StyleSheetName, bool AddStyleSheet)

        {

            // The stylesheet is written from StyleSheetName, an HTML path, while strTargetHTMLfile
            // is the name the link uses.
            if (AddStyleSheet == true)
            {
                this.createStyleSheet(StyleSheetName);
            }

            foreach (string file in arlFiles)
            {

                addLineToHTML(file, "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">");
                addLineToHTML(file, "<html>");
                addLineToHTML(file, "<head>");
                // The title is the full file path.
                addLineToHTML(file, "<title>" + file + "</title>");
                if (AddStyleSheet == true)
                {
                    addLineToHTML(file, "<META http-equiv=Content-Type content=\"text/html; charset=utf-8\"><LINK href=\"" + strTargetHTMLfile + "\" type=text/css rel=stylesheet>");
                }
                // This closes the head for every file, whether or not the stylesheet link was
                // written.
                addLineToHTML(file, "<META content=\"MSHTML 6.00.2900.2802\"name=GENERATOR html;charset=\"UTF-8\"text Content-Type:></HEAD>");


            }

            return true;
        }

        /// <summary>
        /// Support Function - Adds a single line of text to the end of an HTML file. Used for inserting the header and
        /// body lines.
        /// </summary>
        /// <param name="strFile">Target file to add line to </param>
        /// <param name="strLine">Line to add</param>

        public void addLineToHTML(string strFile, string strLine)
        {

            try
            {
                // Each call opens, appends and closes the file, so a missing file is created.
                // Errors are reported and swallowed, so callers carry on after a failed write.
                using (StreamWriter str1 = File.AppendText(strFile))
                {
                    str1.WriteLine(strLine);
                    str1.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.ErrorHandler eb = new ErrorHandler.ErrorHandler();
                eb.ThrowError("Append text HTML Utils", "There has been an error in the scanning engine. The error code is as follows : " + ex.ToString(), true, false);

                Trace.WriteLine("Error in AddLineToHTML in HTMLUtils. Error as follows: " + ex.Message + " --- " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Support Function - Adds a single line of text to the some part of an HTML file. Currently only insert and append are supported
        /// </summary>
        /// <param name="Pos">Position that string is to be added</param>
        /// <param name="strFile">Target file to add line to </param>
        /// <param name="strLine">Line to add</param>

        private void addLineToHTML(StartPos Pos, string strFile, string strLine)

        {
            switch (Pos)

            {
                case StartPos.fileBegin:
                    try
                    {

                        // Prepending reads the whole file into memory and recreates it with the
                        // new line first; this costs the full file size on each call.
                        StreamReader sr2 = File.OpenText(strFile);

                        string tempFile = sr2.ReadToEnd();
                        sr2.Close();
                        StreamWriter sw2 = File.CreateText(strFile);

                        sw2.Write(strLine);
                        sw2.Write(sw2.NewLine);
                        sw2.Write(tempFile);
                        sw2.Flush();

                        sw2.Close();

                    }

                    catch (Exception ex)
                    {
                        ErrorHandler.ErrorHandler eb = new ErrorHandler.ErrorHandler();
                        eb.ThrowError("Add line to HTML catch", "There has been an error in the scanning engine. The error code is as follows : " + ex.ToString(), true, false);

                        Trace.WriteLine("Error in AddLineToHTML in HTMLUtils. Error as follows: " + ex.Message + " --- " + ex.StackTrace);
                    }
                    break;

                case StartPos.fileEnd:
                    try
                    {
                        StreamWriter str = File.AppendText(strFile);
                        str.Write(strLine);
                        str.Write(str.NewLine);
                        str.Flush();
                        str.Close();
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.ErrorHandler eb = new ErrorHandler.ErrorHandler();
                        eb.ThrowError("DeleteSourceFiles catch", "There has been an error in the scanning engine. The error code is as follows : " + ex.ToString(), true, false);

                        Trace.WriteLine("Error in AddLineToHTML in HTMLUtils. Error as follows: " + ex.Message + " --- " + ex.StackTrace);
                    }
                    break;
            }

        }




        /// <summary>
        /// Support Function - Adds the hypertexta links to the start and end of each HTML file.
        /// </summary>
        /// <param name="strFiles">A list of filenames to be used in the hyperlinks function</param>

        private void addHyperLinks(ArrayList strFiles)
        {

            Trace.WriteLine("In addHyperLinks in HTMLUtils object");

            string[] strHyperLinks = createHyperLinks(strFiles);
            int count = 0;

            // The files and link lines share one index, so the list order decides which page
            // counts as current in each line.
            foreach (string file in strFiles)
            {
                // The link line goes above everything already written, including the doctype, and
                // again at the end.
                addLineToHTML(StartPos.fileBegin, file.ToString(), strHyperLinks[count].ToString());
                addLineToHTML(StartPos.fileEnd, file.ToString(), strHyperLinks[count].ToString());

                count++;
            }

        }



        /// <summary>
        /// Support function.
        /// Creates a stylesheet for the default or a custom HTML document.
        /// </summary>
        /// <param name="strFileName">Target HTML file name</param>
        /// <returns>Stylesheet name</returns>



        public string createStyleSheet(string strFileName)
        {
            Trace.WriteLine("In createStyleSheet");

            string strCSSFileName = null;


            try
            {
                // When getting the stylesheet fails, strCSSFileName stays null and an empty
                // stylesheet file is still written below.
                strCSSFileName = ScannerManager.ScannerManager.Instance().GetStyleSheet();
            }
            catch (Exception ex)
            {
                ErrorHandler.ErrorHandler eb = new ErrorHandler.ErrorHandler();
                eb.ThrowError("Scanner Control get Stylesheet", "There has been an error in the scanning engine. The error code is as follows : " + ex.ToString(), true, true);
                Trace.WriteLine("Error in createStyleSheet in HTMLUtils. Error as follows: " + ex.Message + " --- " + ex.StackTrace);
            }



            string lastRead = ".htm";
            // Cuts at the first ".htm" in the whole path, so a folder name containing ".htm" would
            // shorten the name wrongly. With no match, pos is -1 and Substring throws outside any
            // catch.
            int pos = strFileName.IndexOf(lastRead);
            strFileName = strFileName.Substring(0, pos) + ".css";

            try
            {

                System.IO.File.WriteAllText(strFileName, strCSSFileName);


            }
            catch (Exception ex)
            {
                ErrorHandler.ErrorHandler eb = new ErrorHandler.ErrorHandler();
                eb.ThrowError("GetCustom Style Sheet catch", "There has been an error in the scanning engine. The error code is as follows : " + ex.ToString(), true, false);

                Trace.WriteLine("Error in createStyleSheet in HTMLUtils. Error as follows: " + ex.Message + " --- " + ex.StackTrace);
            }

            // Returns the full path of the stylesheet written, not the name the pages link to.
            return strFileName;
        }



        /// <summary>
        /// Support function
        /// Creates a list of file names to use for seperate HTML files.
        /// </summary>
        /// <param name="intFileNum">Total number Of files required</param>
        /// <param name="strFilePrefix">Prefix of the file names</param>
        /// <param name="strFilePath">Path of the files</param>
        /// <returns>List of file names</returns>




        public ArrayList createFileNames(int intFileNum, string strFilePrefix, string strFilePath)
        {

            ArrayList arlFileNames = new ArrayList();

            string strFile;
            // One name a page: with intFileNum 3 the suffixes are -0, -1 and -2.
            for (int i = 0; i < intFileNum; i++)
            {


                // The suffix goes before the last five characters of the prefix, which assumes a
                // five-character extension such as ".html": "scan.html" becomes "scan-2.html". A
                // prefix shorter than five characters throws.
                strFile = strFilePath + "\\" + strFilePrefix.Insert(strFilePrefix.Length - 5, "-" + i);

                arlFileNames.Add(strFile);


            }

            return arlFileNames;

        }





    }


}
#endregion
