/*
 * Turns the layout blocks of an ABBYY FineReader Engine recognition result into lists of WordXY
 * records, each holding a piece of text and its pixel box. Text blocks go through
 * IterateTextBlock, IterateText and IterateParagraph. Table blocks go through IterateTableBlock,
 * iterateTableCells and iterateTableCell, which reuse IterateText for each cell. Barcode blocks go
 * through IterateBarcodeBlock, iterateBarcodeText and iterateBarcodeParagraph, which give one
 * record for a whole paragraph. Word splitting rests on findWordStart, which reads the engine's
 * per-character CharParams for the IsWordStart flag, and most levels trace exceptions and return
 * null, so callers must expect null lists. The caller passes in an engine that is already
 * initialised, and GetLanguages separately reads a scanning language from an ini file.
 */
using FREngine;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ScreenShotOCRUtils
{
    /// <summary>
    /// Uses the ABBYY Engine to convert images into text 
    /// </summary>
    public partial class OCR
    {
        // GetDeviceCaps indexes for the screen resolution.
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;

        private FREngine.DocumentInfo docInfo;

        [DllImport("ole32.dll", PreserveSig = false, CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern void CoDisconnectObject([MarshalAs(UnmanagedType.IUnknown)] object pUnk
                               , UInt32 dwReserved);

        [DllImport(@"Data\FREngine.dll", CharSet = CharSet.Unicode)]
        static extern UInt32 GetEngineObject(string devSN, string reserved1, string reserved2, ref FREngine.IEngine engine);
        [DllImport(@"Data\FREngine.dll", CharSet = CharSet.Unicode)]
        static extern UInt32 DeinitializeEngine();
        [DllImport("Kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(string ApplicationName, string KeyName, string DefVal, StringBuilder ReturnedString, int Size, string FileName);
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]

        static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]


        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        [DllImport("GDI32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern int GetDeviceCaps(IntPtr hdc, int index);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        // The structure that will hold the words on the screenshot (ex: Hello)
        // as well as their Coordinates (left,top,right,bottom)
        public struct WordXY
        {
            public string Word;
            /// <summary>
            /// In IterateParagraph, LeftBottomX is the first character's left edge plus one and
            /// LeftBottomY is the word's lowest bottom plus one. The barcode path stores the raw
            /// edges without that offset.
            /// </summary>
            public int LeftBottomX;
            public int LeftBottomY;
            public int RightTopX;
            public int RightTopY;
        }

        // Holds all the words (to place on screenshot later)
        ArrayList WordCoordinates = new ArrayList();

        /// <summary>
        /// Default constructor
        /// </summary>
        public OCR()
        {

        }

        private void displayMessage(string text)
        {
        }


        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "TextSelected")
            {
            }
        }

        /// <summary>
        /// Check to see if the user has defined a specific language to use for scanning
        /// </summary>
        /// <returns>the language to use</returns>
        private String GetLanguages()
        {
            // French is returned when the ini file is missing or empty.
            String language = "French";
            // A null AdminPath makes EndsWith throw inside the try, and the catch then returns
            // French.
            String sSettingsIni = ApplicationSettings.Instance.CurrentPath.AdminPath;
            try
            {
                // The admin path may or may not end in a backslash, and both forms give exactly
                // one separator before ScanningLanguages.ini.
                if (sSettingsIni.EndsWith("\\"))
                {
                    sSettingsIni = sSettingsIni + "ScanningLanguages.ini";
                }
                else
                {
                    sSettingsIni = sSettingsIni + "\\ScanningLanguages.ini";
                }
                if (File.Exists(sSettingsIni))
                {
                    StreamReader streamReader = new StreamReader(sSettingsIni);
                    // Peek returns -1 for an empty file, so an empty file keeps the default.
                    if (streamReader.Peek() > 0)
                    {
                        // Only the first line is read, and it is expected to look like
                        // Language=English, which gives English; any text after a second '=' is
                        // dropped. With no '=', the index 1 throws, and the catch returns the
                        // whole raw line because language has already been overwritten.
                        language = streamReader.ReadLine();
                        //Split it since it begins with "Language="
                        language = language.Split('=')[1];
                    }
                }
                return language;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error: scanning language exception." + ex.Message);
                return language;
            }
        }


        /* -----------BEGIN ITERATORS ------------ */
        /// <summary>
        /// Iterates through the blocks of the page
        /// </summary>
        /// <param name="pEngine"> Pointer to initiated lib</param>
        private ArrayList IterateTextBlock(ref FREngine.IEngine pEngine, FREngine.Block block)
        {
            try
            {
                // The block is read as a text block and every paragraph in it is split into words.
                // Any engine exception gives null rather than an empty list.
                ArrayList normalwords = IterateText(ref pEngine, block.GetAsTextBlock());
                block = null;
                return normalwords;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception generated by IterateTextBlock: " +
                            ex.Message + " -- " +
                            ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Iterates through the Barcode Text block of the page
        /// </summary>
        /// <param name="pEngine"> Pointer to initiated lib</param>
        private ArrayList IterateBarcodeBlock(ref FREngine.IEngine pEngine, FREngine.Block block)
        {
            try{
            // Only the block's Text is passed on, and iterateBarcodeText reads just its first
            // paragraph, so a barcode block gives at most one record.
            ArrayList barcodes = iterateBarcodeText(ref pEngine, block.GetAsTextBlock().Text);
            block = null;
            return barcodes;
            }catch (Exception ex)
            {
                Trace.WriteLine("Exception generated by IterateBarcodeBlock: " +
                            ex.Message + " -- " +
                            ex.StackTrace);
                return null;
            }

        }

        private ArrayList iterateBarcodeText(ref FREngine.IEngine pEngine, FREngine.Text text)
        {
            try
            {
                // Paragraphs after the first are never read.
                ArrayList paragraphBarcodes = iterateBarcodeParagraph(ref pEngine, text.Paragraphs.Item(0));
                text = null;
                return paragraphBarcodes;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception generated by IterateBarcodeText: " +
                            ex.Message + " -- " +
                            ex.StackTrace);
                return null;
            }
        }

        private ArrayList iterateBarcodeParagraph(ref FREngine.IEngine pEngine, FREngine.Paragraph paragraph)
        {
            try
            {
                ArrayList barcodeResult = new ArrayList();
                int Endwordpos = paragraph.Length;
                // An empty paragraph returns null, not an empty list, so callers must check for
                // null.
                if (Endwordpos == 0)
                {
                    paragraph = null;
                    return null;
                }
                else
                {
                    String barcode = paragraph.Text;

                    // One CharParams object is created and refilled by each GetCharParams call, so
                    // its values must be copied out before the next call.
                    FREngine.CharParams pCharParams = pEngine.CreateCharParams();
                    // The box is built from the first and last characters only, with the first
                    // one's left and top and the last one's right and bottom. Characters in
                    // between are not measured, so on several lines the box may not cover them
                    // all.
                    paragraph.GetCharParams(0, pCharParams);
                    int leftXsec = pCharParams.Left;
                    int topYsec = pCharParams.Top;
                    paragraph.GetCharParams(Endwordpos - 1, pCharParams);
                    int rightXsec = pCharParams.Right;
                    int bottomYsec = pCharParams.Bottom;

                    // The bottom edge goes into LeftBottomY and the top edge into RightTopY, as
                    // IterateParagraph stores them.
                    WordXY secXY = new WordXY();
                    secXY.Word = barcode;
                    secXY.LeftBottomX = leftXsec;
                    secXY.LeftBottomY = bottomYsec;
                    secXY.RightTopX = rightXsec;
                    secXY.RightTopY = topYsec;
                    barcodeResult.Add(secXY);
                    barcode = null;
                    pCharParams = null;
                }
                paragraph = null;
                return barcodeResult;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception generated by IterateBarcodeParagraph: " +
                            ex.Message + " -- " +
                            ex.StackTrace);
                return null;
            }
        }


        /// <summary>
        /// Iterates through table blocks of the page
        /// </summary>
        /// <param name="pEngine"> Pointer to initiated lib</param>
        private ArrayList IterateTableBlock(ref FREngine.IEngine pEngine, FREngine.Block block)
        {
            try{
            // The cells of the table block are walked in index order and all their words are
            // joined into one flat list. Cell boundaries are not kept.
            ArrayList tableWords = iterateTableCells(ref pEngine, block.GetAsTableBlock().Cells);
            block = null;
            return tableWords;}catch (Exception ex)
            {

                Trace.WriteLine("Exception generated by IterateTableBlock: " +
                            ex.Message + " -- " +
                            ex.StackTrace);
                return null;
            }
        }

        private ArrayList iterateTableCells(ref FREngine.IEngine pEngine, FREngine.TableCells tableCells)
        {
            try
            {
                int tableLength = tableCells.Count;
                ArrayList tableWords = new ArrayList();
                ArrayList tableComplete = new ArrayList();
                for (int i = 0; i < tableLength; i++)
                {
                    // iterateTableCell gives null when IterateText fails for a cell, and
                    // AddRange(null) then throws ArgumentNullException. The catch returns null for
                    // the whole table, dropping the words already gathered from earlier cells.
                    tableWords = iterateTableCell(ref pEngine, tableCells.Item(i));
                    tableComplete.AddRange(tableWords);
                }
                tableCells = null;
                return tableComplete;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception generated by IterateTableCells: " +
                            ex.Message + " -- " +
                            ex.StackTrace);
                return null;
            }
        }

        private ArrayList iterateTableCell(ref FREngine.IEngine pEngine, FREngine.TableCell tableCell)
        {
            // The cell's block is read as a text block, so its words get the same boxes as words
            // in ordinary text blocks. There is no try here, so exceptions rise to
            // iterateTableCells.
            ArrayList tableWord = IterateText(ref pEngine, tableCell.Block.GetAsTextBlock());
            tableCell = null;
            return tableWord;
        }

        /// <summary>
        /// Iterates through the Text
        /// </summary>
        /// <param name="pEngine"> Pointer to initiated lib</param>
        private ArrayList IterateText(ref FREngine.IEngine pEngine, FREngine.TextBlock textblock)
        {
            // Results Section
            StringBuilder resultSec = new StringBuilder();
            ArrayList CompleteOCR = new ArrayList();
            try
            {
                // Paragraphs are visited in order and their word lists appended, so the result
                // keeps reading order within the block.
                for (int i = 0; i < textblock.Text.Paragraphs.Count; i++)
                {
                    ArrayList paragraphWords = IterateParagraph(ref pEngine, textblock.Text.Paragraphs.Item(i));
                    // IterateParagraph returns null only for a zero-length paragraph. Those are
                    // skipped here so AddRange never receives null.
                    if (paragraphWords != null)
                    {
                        CompleteOCR.AddRange(paragraphWords);
                    }
                }
                textblock = null;
                return CompleteOCR;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception generated by IterateText: " +
                            ex.Message + " -- " +
                            ex.StackTrace);
                // Any failure discards the paragraphs gathered so far and returns null.
                return null;
            }
        }

        /// <summary>
        /// Splits a paragraph into words using the engine's IsWordStart flags. A word's text runs
        /// from one word start up to the next, so trailing spaces stay in Word, while the box stops
        /// at the last non-separator character. For "Hi there" with starts at 0 and 3, the first
        /// word is "Hi " with a box over indexes 0..1. The second is "there" over 3..7, then start
        /// becomes 8 and the loop ends because 9 &gt; 8.
        /// </summary>
        private ArrayList IterateParagraph(ref FREngine.IEngine pEngine, FREngine.Paragraph paragraph)
        {
            char[] cFirst = new char[200];
            // Only index 0 of startwordpos is used. endwordpos[0] holds the next word start, and
            // endwordpos[1] holds the last kept character of the current word.
            int[] startwordpos = new int[2];
            int[] endwordpos = new int[2];

            // Words+Coordinates
            ArrayList allWords = new ArrayList();
            // WordXY is a struct, so each Add to the ArrayList boxes a copy, and reusing this one
            // variable for every word leaves earlier entries unchanged.
            WordXY wordCoordinate = default(WordXY);

            // Holding string until a reference to the rectangle of of word is found
            string sBuffer = string.Empty;

            int top = 0;
            int bottom = 0;
            FREngine.CharParams pCharParams = null;

            try
            {
                // If no character is flagged as a word start, findWordStart returns the paragraph
                // length, the loop condition fails at once and an empty list is returned.
                // Characters before the first word start never belong to any word.
                int paragraphLenght = paragraph.Length;
                if (paragraph.Length == 0)
                {
                    return null;
                }

                else
                {
                    pCharParams = pEngine.CreateCharParams();
                    startwordpos[0] = findWordStart(ref pEngine, paragraphLenght, paragraph, 0, pCharParams);
                    for (int CharsBeforeWord = startwordpos[0] + 1; CharsBeforeWord <= paragraphLenght;)
                    {
                        // The next word start, or the paragraph length when there is none, ends
                        // the current word.
                        endwordpos[0] = findWordStart(ref pEngine, paragraphLenght, paragraph,
                            startwordpos[0] + 1, pCharParams);

                        // Buffering every chars of a word 
                        sBuffer = paragraph.Text.Substring(startwordpos[0], endwordpos[0] - startwordpos[0]);

                        // Walks backward from the character just before the next word start and
                        // stops at the first one outside the listed separator set (three numeric
                        // codes, tab and space). That index becomes the right end of the box.
                        for (int j = endwordpos[0] - 1; j < endwordpos[0]; j--)
                        {
                            if (paragraph.Text[j] != 8232 &&
                                paragraph.Text[j] != 65532 &&
                                paragraph.Text[j] != '\t' &&
                                paragraph.Text[j] != 172 &&
                                paragraph.Text[j] != ' ')
                            {
                                endwordpos[1] = j;
                                break;
                            }
                        }


                        // A last kept index of 0 happens for a one-character word at the paragraph
                        // start; the box below is then built from that one character.
                        if (endwordpos[1] == 0)
                        {
                            endwordpos[1] = startwordpos[0];
                        }
                        //the below gets word boundary rectangle for a word
                        {
                            //get top and bottom characters from a whole word
                            paragraph.GetCharParams(startwordpos[0], pCharParams);
                            bottom = pCharParams.Bottom;
                            top = pCharParams.Top;

                            // The left edge gets one pixel added, just as the lowest bottom does
                            // when LeftBottomY is set below.
                            wordCoordinate.LeftBottomX = pCharParams.Left + 1;
                            int left = pCharParams.Bottom;

                            // Widens the vertical extent over every kept character, starting from
                            // the first character's values: bottom takes the largest Bottom and
                            // top the smallest Top. Because of the else-if, Top is checked only
                            // for characters whose Bottom did not raise bottom.
                            for (int k = startwordpos[0]; k <= endwordpos[1]; k++)
                            {
                                paragraph.GetCharParams(k, pCharParams);

                                // Reading from bottom to top
                                if (pCharParams.Bottom > bottom)
                                {
                                    bottom = pCharParams.Bottom;
                                }
                                else if (pCharParams.Top < top)
                                {
                                    top = pCharParams.Top;
                                }
                            }

                            wordCoordinate.LeftBottomY = bottom + 1;

                            // The right edge comes from the last kept character alone, not from
                            // the largest Right in the word.
                            paragraph.GetCharParams(endwordpos[1], pCharParams);
                            wordCoordinate.RightTopX = pCharParams.Right;
                            wordCoordinate.RightTopY = top;

                            // Add the word and coordinates to the array
                            wordCoordinate.Word = sBuffer;
                            allWords.Add(wordCoordinate);
                        }
                        // The next word starts where this one ended, and CharsBeforeWord goes one
                        // past that, so the loop ends once the start reaches the paragraph length.
                        startwordpos[0] = endwordpos[0];
                        CharsBeforeWord = endwordpos[0] + 1;
                    }

                    pCharParams = null;
                }
                paragraph = null;
            }
            catch (Exception ex)
            {
                // On an engine exception the words built before it are still returned, so the list
                // may be partial.
                Trace.WriteLine("Exception generated by IterateParagraph: " +
                            ex.Message + " -- " +
                            ex.StackTrace);
            }
            pCharParams = null;
            paragraph = null;
            return allWords;
        }
        /* -----------END ITERATORS ------------ */

        private int findWordStart(ref FREngine.IEngine pEngine, int paragraphLenght, FREngine.Paragraph paragraph, int i,
            FREngine.CharParams pCharParams)
        {
            // Scans forward from index i, refilling the caller's CharParams, and returns the first
            // index flagged IsWordStart. When none is left, i has reached paragraphLenght and that
            // length is returned, which callers treat as the end of the paragraph. An i already at
            // or past the length is returned unchanged.
            int startwordpos = 0;
            startwordpos = -1;
            while (startwordpos < 0 && i < paragraphLenght)
            {
                paragraph.GetCharParams(i, pCharParams);

                if (pCharParams != null &&
                    pCharParams.IsWordStart == true)
                {
                    startwordpos = i;
                    break;
                }
                i++;
            }
            // This clears only the local copy of the reference; the caller keeps using the same
            // CharParams object.
            pCharParams = null;
            if (startwordpos == -1)
            {
                startwordpos = i;
            }
            return startwordpos;
        }

    } // End of the OCR Class
} // End of Namespace
