/*
 * Exposes an OData endpoint whose service operations each pass their arguments unchanged to one
 * th_ function on the rwPDFEntities context. The operations cover alt-text areas, reorder data,
 * paragraph and sentence breaks, and highlights for a PDF identified by fingerprint and serial
 * number. Get operations answer HTTP GET and return the context's rows as the result classes
 * declared below, while insert, update and delete operations use WebInvoke. Each insert reads the
 * new record's id from an output parameter that the context fills during the call, and returns it
 * as a one-element list. Nothing is shared between operations except CurrentDataSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Web;
using System.Data.Services;
using System.Data.Services.Common;
using System.Web;
using System.Data.Entity.Core.Objects;
namespace Jalnetro.Services.PDFServiceRole
{
    /// <summary>
    /// CurrentDataSource is the rwPDFEntities instance the base DataService supplies. Every
    /// operation below calls one function on it and adds no logic of its own, apart from the id
    /// handling in the inserts.
    /// </summary>
    public class PDFDataService : DataService<rwPDFEntities>
    {
        // This method is called only once to initialize service-wide policies.
        public static void InitializeService(DataServiceConfiguration config)
        {
            // Entity sets of the context are exposed for reads only, so writes can go through this
            // service only by way of the operations below.
            config.SetEntitySetAccessRule("*", EntitySetRights.AllRead);
            // Every service operation, GET and invoke alike, is made callable by this rule;
            // without it, none of the methods below could be reached.
            config.SetServiceOperationAccessRule("*", ServiceOperationRights.All);
            // Caps the service at OData protocol version 2.
            config.DataServiceBehavior.MaxProtocolVersion = DataServiceProtocolVersion.V2;
        }


        #region Alt Text Area Markup Functions


        /// <summary>
        /// The id is nullable, so a request that omits it still reaches the context function,
        /// passing null. The operation returns nothing, so the caller is not told whether a row was
        /// removed.
        /// </summary>
        [WebInvoke]
        public void DeleteAltTextMarkupById(int? id) { this.CurrentDataSource.th_DeleteAltTextMarkupById(id); }

        /// <summary>
        /// Gets the Alt Text Area records based on pdfFingerprint, pageNo and serialNo
        /// </summary>
        [WebGet]
        public IEnumerable<th_GetAltTextAreaMarkupByFingerprintPageNo_Result> GetAltTextAreaMarkupByFingerprintPageNo(string pdfFingerprint, int? pageNo, string serialNo)
        {
            // Arguments pass through unchanged, and pageNo is null when the request omits it. Any
            // filtering on these values happens inside the context function.
            return this.CurrentDataSource.th_GetAltTextAreaMarkupByFingerprintPageNo(pdfFingerprint, pageNo, serialNo);
        }

        /// <summary>
        /// Insert Alt Text Markup
        /// </summary>
        [WebInvoke]
        public IEnumerable<int> InsertAltTextAreaMarkup(string pdfFingerprint, int? pageNo, string paraId, string text, string pos, string size, bool? border, bool? global, string serialNo)
        {
            // Output parameter named id: the context function writes the new record's key into
            // id.Value while it runs, so Value can only be read after the call below returns.
            ObjectParameter id = new ObjectParameter("id", typeof(int));
            this.CurrentDataSource.th_InsertAltTextAreaMarkup(id, pdfFingerprint, pageNo, paraId, text, pos, size, border, global, serialNo);
            List<int> intList = new List<int>();
            // Value arrives as an object, so it is turned into a string and then parsed. For
            // example, a boxed 42 becomes "42", then 42, and the operation returns the list [42].
            intList.Add(int.Parse(id.Value.ToString()));
            return intList;
        }

        /// <summary>
        /// Updates Alt Text Markup
        /// </summary>
        [WebInvoke]
        public void UpdateAltTextAreaMarkup1(int? id, string paraId, string text, string pos, string size, bool? border, bool? global)
        {
            // The record is chosen by id. Fingerprint, page and serial number are not parameters,
            // so this update cannot move a record to another page or document.
            this.CurrentDataSource.th_UpdateAltTextAreaMarkup1(id, paraId, text, pos, size, border, global);
        }

        #endregion

        #region Order Markup Functions

        /// <summary>
        /// Takes the nullable id key of one reorder record and returns nothing to the caller, like
        /// the alt-text delete.
        /// </summary>
        [WebInvoke]
        public void DeleteOrderById(int? id) { this.CurrentDataSource.th_DeleteOrderById(id); }

        /// <summary>
        /// Gets the Order Markup records based on pdfFingerprint, pageNo and serialNo
        /// </summary>
        [WebGet]
        public IEnumerable<th_GetOrderMarkupByFingerprintPageNo_Result> GetOrderMarkupByFingerprintPageNo(string pdfFingerprint, int? pageNo, string serialNo)
        {
            // Each reorder record carries its content as one string, ReorderMarkupData, which this
            // layer neither parses nor checks.
            return this.CurrentDataSource.th_GetOrderMarkupByFingerprintPageNo(pdfFingerprint, pageNo, serialNo);
        }

        /// <summary>
        /// Insert Order Markup
        /// </summary>
        [WebInvoke]
        public IEnumerable<int> InsertOrderMarkup(string pdfFingerprint, int? pageNo, string data, string serialNo)
        {
            // Same output-parameter pattern as the alt-text insert: id.Value is filled only once
            // the context function has run.
            ObjectParameter id = new ObjectParameter("id", typeof(int));
            this.CurrentDataSource.th_InsertOrderMarkup(id, pdfFingerprint, pageNo, data, serialNo);
            List<int> intList = new List<int>();
            intList.Add(int.Parse(id.Value.ToString()));
            return intList;
        }

        /// <summary>
        /// Updates Order Markup
        /// </summary>
        [WebInvoke]
        public void UpdateOrderMarkup(int? id, string data)
        {
            // Only the data string can be replaced; the record's fingerprint, page and serial
            // number are not touched by this call.
            this.CurrentDataSource.th_UpdateOrderMarkup(id, data);
        }

        #endregion


        #region Para Break Markup Functions

        #region Paragraph Breaks
        [WebInvoke]
        public void DeleteParaBreakById(int? id) { this.CurrentDataSource.th_DeleteParaBreakById(id); }

        /// <summary>
        /// Gets the Para Break Markup records based on pdfFingerprint, pageNo and serialNo
        /// </summary>
        [WebGet]
        public IEnumerable<th_GetParaBreaksMarkupByPageFingerprint_Result> GetParaBreaksMarkupByPageFingerprint(string pdfFingerprint, int? pageNo, string serialNo)
        {
            // Rows carry the paragraph, root and sentence ids of each break, together with its
            // position, offset and zoom.
            return this.CurrentDataSource.th_GetParaBreaksMarkupByPageFingerprint(pdfFingerprint, pageNo, serialNo);
        }

        /// <summary>
        /// Insert Para Break Markup
        /// </summary>
        [WebInvoke]
        public IEnumerable<int> InsertParaBreakMarkup(string pdfFingerprint, int? pageNo, string paraId, string rootId, string sentId, string pos, int? offset, double? zoom, string serialNo)
        {
            // Offset and zoom are nullable here, so a client may leave them out. The new key is
            // read back from id after the call, as in the other inserts.
            ObjectParameter id = new ObjectParameter("id", typeof(int));
            this.CurrentDataSource.th_InsertParaBreakMarkup(id, pdfFingerprint, pageNo, paraId, rootId, sentId, pos, offset, zoom, serialNo);
            List<int> intList = new List<int>();
            intList.Add(int.Parse(id.Value.ToString()));
            return intList;
        }

        /// <summary>
        /// Updates Para Break Markup
        /// </summary>
        [WebInvoke]
        public void UpdateParaBreakMarkup(int? id, string paraId, string rootId, string sentId, string pos, int? offset, double? zoom)
        {
            // Replaces every descriptive field of the paragraph break with this id in one call.
            this.CurrentDataSource.th_UpdateParaBreakMarkup(id, paraId, rootId, sentId, pos, offset, zoom);
        }
        #endregion

        #region Sentence Breaks

        [WebInvoke]
        public void DeleteSentBreakById(int? id) { this.CurrentDataSource.th_DeleteSentBreakById(id); }

        /// <summary>
        /// Gets the Sentence Break Markup records based on pdfFingerprint, pageNo and serialNo
        /// </summary>
        [WebGet]
        public IEnumerable<th_GetSentBreaksMarkupByPageFingerprint_Result> GetSentBreaksMarkupByPageFingerprint(string pdfFingerprint, int? pageNo, string serialNo)
        {
            // Rows carry the break id, paragraph id, offset and zoom of each sentence break on the
            // requested page.
            return this.CurrentDataSource.th_GetSentBreaksMarkupByPageFingerprint(pdfFingerprint, pageNo, serialNo);
        }

        /// <summary>
        /// Insert Sentence Break Markup
        /// </summary>
        [WebInvoke]
        public IEnumerable<int> InsertSentBreakMarkup(string pdfFingerprint, int? pageNo, string breakId, string paraId, int? offset, double? zoom, string serialNo)
        {
            ObjectParameter id = new ObjectParameter("id", typeof(int));
            this.CurrentDataSource.th_InsertSentBreakMarkup(id, pdfFingerprint, pageNo, breakId, paraId, offset, zoom, serialNo);
            List<int> intList = new List<int>();
            intList.Add(int.Parse(id.Value.ToString()));
            return intList;
        }

        /// <summary>
        /// Updates Sentence Break Markup
        /// </summary>
        [WebInvoke]
        public void UpdateSentBreakMarkup(int? id, string breakId, string paraId, int? offset, double? zoom)
        {
            // Both breakId and paraId can be replaced here, but fingerprint, page and serial
            // number cannot.
            this.CurrentDataSource.th_UpdateSentBreakMarkup(id, breakId, paraId, offset, zoom);
        }
        #endregion

        #endregion


        #region Highlight Functions


        /// <summary>
        /// Gets the highlights text based on pdfFingerprint, userId, pageNo and serialNo
        /// </summary>
        [WebGet]
        public IEnumerable<th_GetHighlightsText_Result> GetHighlightsText(string pdfFingerprint, string userId, int? pageNo, string serialNo)
        {
            // Unlike the other page queries, this one also filters by userId. Its rows add the
            // user id, fingerprint and surrounding context of each highlight.
            return this.CurrentDataSource.th_GetHighlightsText(pdfFingerprint, userId, pageNo, serialNo);
        }

        /// <summary>
        /// pageNum is a non-nullable int, so the request must supply it. The call targets one
        /// user's highlights on that single page of the document.
        /// </summary>
        [WebInvoke]
        public void DeleteHighlightByPageUserFingerprint(int pageNum, string userId, string pdfFingerprint, string serialNo) { this.CurrentDataSource.th_DeleteHighlightByPageUserFingerprint(pageNum, userId, pdfFingerprint, serialNo); }

        /// <summary>
        /// Same as the page-scoped delete but without a page, so it targets the user's highlights
        /// across the whole document.
        /// </summary>
        [WebInvoke]
        public void DeleteHighlightByUserFingerprint(string pdfFingerprint, string userId, string serialNo) { this.CurrentDataSource.th_DeleteHighlightByUserFingerprint(pdfFingerprint, userId, serialNo); }

        /// <summary>
        /// Highlights are addressed here by the highlightid string together with the fingerprint,
        /// not by the numeric Id. No userId or serialNo is passed.
        /// </summary>
        [WebInvoke]
        public void DeleteHighlightByHighlightId(string pdfFingerprint, string highlightid) { this.CurrentDataSource.th_DeleteHighlightByHighlightId(pdfFingerprint, highlightid); }

        /// <summary>
        /// Gets the highlights for a user and PDF
        /// </summary>
        /// <param name="pdfFingerprint">PDF Fingerprint</param>
        /// <returns>Highlights result</returns>
        [WebGet]
        public IEnumerable<th_GetHighlightByPdfUserFingerprint_Result> GetHighlightByPdfUserFingerprint(string pdfFingerprint, string userId, string serialNo)
        {
            // Returns the user's highlights on every page. Its row shape leaves out the context,
            // user id and fingerprint that GetHighlightsText includes.
            return this.CurrentDataSource.th_GetHighlightByPdfUserFingerprint(pdfFingerprint, userId, serialNo);
        }

        /// <summary>
        /// Insert Highlight
        /// </summary>
        [WebInvoke]
        public IEnumerable<int> InsertHighlight(string pdfFingerprint, string userId, string serialNo, int? pageNo, int? highlightColourId, string highlightElemId, string highlightText, string highlightContext, string highlightId, string pos, string size, string fontFamily, double? xScale)
        {
            // The numeric key written into id is separate from the highlightId string, which is
            // passed in as ordinary data.
            ObjectParameter id = new ObjectParameter("id", typeof(int));
            this.CurrentDataSource.th_InsertHighlight(id, pdfFingerprint, userId, serialNo, pageNo, highlightColourId, highlightElemId, highlightText, highlightContext, highlightId, pos, size, fontFamily, xScale);
            List<int> intList = new List<int>();
            intList.Add(int.Parse(id.Value.ToString()));
            return intList;
        }

        /// <summary>
        /// Get Markup Data Records
        /// </summary>
        /// <param name="pdfFingerprint">The Pdf Fingerprint</param>
        [WebGet]
        public IEnumerable<int?> GetMarkupDataRecords(string pdfFingerprint)
        {
            // The element type is int?, so the sequence may contain nulls. Unlike the other
            // queries, it is filtered by fingerprint alone.
            return this.CurrentDataSource.th_GetMarkupDataRecords(pdfFingerprint);
        }
        #endregion
        
    }

    #region defined methods
    /// <summary>
    /// One row returned by GetAltTextAreaMarkupByFingerprintPageNo. Only the page number is
    /// nullable; border and global are plain bool.
    /// </summary>
    public class th_GetAltTextAreaMarkupByFingerprintPageNo_Result
    {
        public string AltTextAreaParaID { get; set; }
        public string AltTextAreaText { get; set; }
        public string AltTextAreaPos { get; set; }
        public string AltTextAreaSize { get; set; }
        public bool AltTextAreaBorder { get; set; }
        public bool AltTextAreaGlobal { get; set; }
        public int AltTextAreaID { get; set; }
        public Nullable<int> AltTextAreaPageNum { get; set; }
    }

    /// <summary>
    /// One highlight row from GetHighlightByPdfUserFingerprint, in which xScale is the only
    /// nullable field.
    /// </summary>
    public class th_GetHighlightByPdfUserFingerprint_Result
    {
        public int Id { get; set; }
        public int HighlightPageNo { get; set; }
        public int HighlightColourId { get; set; }
        public string HighlightElemId { get; set; }
        public string HighlightText { get; set; }
        public string HighlightId { get; set; }
        public string HighlightPos { get; set; }
        public string HighlightSize { get; set; }
        public string HighlightFontFamily { get; set; }
        public Nullable<double> HighlightxScale { get; set; }
    }

    /// <summary>
    /// Highlight row from GetHighlightsText: the fields of the per-document query plus user id,
    /// fingerprint and context.
    /// </summary>
    public class th_GetHighlightsText_Result
    {
        public int Id { get; set; }
        public string HighlightUserId { get; set; }
        public string HighlightFingerprint { get; set; }
        public int HighlightPageNo { get; set; }
        public int HighlightColourId { get; set; }
        public string HighlightElemId { get; set; }
        public string HighlightText { get; set; }
        public string HighlightContext { get; set; }
        public string HighlightId { get; set; }
        public string HighlightPos { get; set; }
        public string HighlightSize { get; set; }
        public string HighlightFontFamily { get; set; }
        public Nullable<double> HighlightxScale { get; set; }
    }

    /// <summary>
    /// One reorder record: its key and its data string.
    /// </summary>
    public class th_GetOrderMarkupByFingerprintPageNo_Result
    {
        public int ReorderMarkupId { get; set; }
        public string ReorderMarkupData { get; set; }
    }

    /// <summary>
    /// One paragraph-break row. Offset and zoom are non-nullable here, although the insert and
    /// update accept null for them.
    /// </summary>
    public class th_GetParaBreaksMarkupByPageFingerprint_Result
    {
        public int ParaBreakMarkupId { get; set; }
        public string ParaBreakMarkupParaId { get; set; }
        public string ParaBreakMarkupRootId { get; set; }
        public string ParaBreakMarkupSentenceId { get; set; }
        public string ParaBreakMarkupPos { get; set; }
        public int ParaBreakMarkupOffset { get; set; }
        public double ParaBreakMarkupZoom { get; set; }
    }

    /// <summary>
    /// One sentence-break row, holding its key, break and paragraph ids, offset and zoom.
    /// </summary>
    public class th_GetSentBreaksMarkupByPageFingerprint_Result
    {
        public int SentBreakMarkupId { get; set; }
        public string SentBreakMarkupBreakId { get; set; }
        public string SentBreakMarkupParaId { get; set; }
        public int SentBreakMarkupOffset { get; set; }
        public double SentBreakMarkupZoom { get; set; }
    }

    #endregion
}
