/*
 * Exposes a set of database stored procedures, mapped as function imports in an Entity Framework
 * model, as typed C# methods on one context class. Every wrapper follows the same path. Each
 * argument becomes an ObjectParameter named after the import's parameter, with a null argument
 * becoming a parameter that carries only its CLR type so the database receives NULL. The call then
 * goes to the wrapped ObjectContext through IObjectContextAdapter. Delete, insert and update
 * wrappers return the int from the non-generic ExecuteFunction, while query wrappers return an
 * ObjectResult of a generated row type. Insert wrappers and th_TestProc take a caller-built
 * ObjectParameter for the id, so the caller can read back a value the procedure writes.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

namespace Jalnetro.Services.PDFServiceRole
{
    /// <summary>
    /// A database-first context: its model and function mappings come from the entity data model
    /// named in the connection string, not from code, and every member below reaches the database
    /// through a function import on the ObjectContext.
    /// </summary>
    public class rwPDFEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look up the connection string by that name in
        /// the application configuration and fail if no such entry exists, instead of treating the
        /// text as a database name or a raw connection string.
        /// </summary>
        public rwPDFEntities()
            : base("name=rwPDFEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it must build the model by Code First conventions,
        /// which happens when the configured connection string carries no model metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops the context from quietly building a convention-based model that
            // lacks the function imports below; seeing this exception means the named connection
            // string is a plain provider string rather than one pointing at the model metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Runs th_DeleteAltTextMarkupById with one id argument and returns the int that the
        /// non-generic ExecuteFunction yields, which is the count of affected rows the provider
        /// reports, not a value the procedure returns itself. The method is virtual, so a subclass
        /// such as a test double can override it without touching the database.
        /// </summary>
        public virtual int th_DeleteAltTextMarkupById(Nullable<int> id)
        {
            // The choice between the two constructors is how null reaches the database: id = 5
            // gives a parameter holding 5, while id = null gives a parameter declared as int with
            // no value, sent as NULL; the typed form tells Entity Framework the parameter type
            // even when there is no value.
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            // The cast reaches the ObjectContext that DbContext wraps, since DbContext has no
            // ExecuteFunction of its own; the function name string must match the import in the
            // model exactly, and a mismatch only shows up when the call runs, not at compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_DeleteAltTextMarkupById", idParameter);
        }
    
        /// <summary>
        /// Deletes by the pair of document fingerprint and highlight id; a null for either is sent
        /// as a typed string NULL, and what the procedure then matches is decided in the database.
        /// </summary>
        public virtual int th_DeleteHighlightByHighlightId(string pdfFingerprint, string highlightId)
        {
            // Parameter names in the highlight wrappers are PascalCase (PdfFingerprint,
            // HighlightId), unlike the lower-case names in the markup wrappers; each name must
            // match the declaration in its own import, so they cannot be normalized on this side
            // alone.
            var pdfFingerprintParameter = pdfFingerprint != null ?
                new ObjectParameter("PdfFingerprint", pdfFingerprint) :
                new ObjectParameter("PdfFingerprint", typeof(string));
    
            var highlightIdParameter = highlightId != null ?
                new ObjectParameter("HighlightId", highlightId) :
                new ObjectParameter("HighlightId", typeof(string));
    
            // Returns the provider's affected-row count, so a caller can tell whether any row was
            // removed by checking for a value greater than zero only if the procedure lets that
            // count through.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_DeleteHighlightByHighlightId", pdfFingerprintParameter, highlightIdParameter);
        }
    
        /// <summary>
        /// Deletes highlights narrowed by page number, user, fingerprint and serial number; the int
        /// argument is named PageNum here, while other highlight wrappers use PageNo, and each
        /// spelling belongs to its own import.
        /// </summary>
        public virtual int th_DeleteHighlightByPageUserFingerprint(Nullable<int> pageNum, string userId, string pdfFingerprint, string serialNo)
        {
            // A null pageNum is sent as an int-typed NULL, not as page 0; pageNum = 0 is sent as
            // the value 0.
            var pageNumParameter = pageNum.HasValue ?
                new ObjectParameter("PageNum", pageNum) :
                new ObjectParameter("PageNum", typeof(int));
    
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            var pdfFingerprintParameter = pdfFingerprint != null ?
                new ObjectParameter("PdfFingerprint", pdfFingerprint) :
                new ObjectParameter("PdfFingerprint", typeof(string));
    
            var serialNoParameter = serialNo != null ?
                new ObjectParameter("SerialNo", serialNo) :
                new ObjectParameter("SerialNo", typeof(string));
    
            // All four parameters are passed together on every call, including any that are NULL,
            // so the procedure always receives its full parameter list.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_DeleteHighlightByPageUserFingerprint", pageNumParameter, userIdParameter, pdfFingerprintParameter, serialNoParameter);
        }
    
        /// <summary>
        /// Same narrowing as th_DeleteHighlightByPageUserFingerprint minus the page number, so it
        /// targets a user's highlights across the whole document rather than one page.
        /// </summary>
        public virtual int th_DeleteHighlightByUserFingerprint(string pdfFingerprint, string userId, string serialNo)
        {
            var pdfFingerprintParameter = pdfFingerprint != null ?
                new ObjectParameter("PdfFingerprint", pdfFingerprint) :
                new ObjectParameter("PdfFingerprint", typeof(string));
    
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            var serialNoParameter = serialNo != null ?
                new ObjectParameter("SerialNo", serialNo) :
                new ObjectParameter("SerialNo", typeof(string));
    
            // Passes fingerprint, user and serial number and returns the affected-row count
            // reported for the call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_DeleteHighlightByUserFingerprint", pdfFingerprintParameter, userIdParameter, serialNoParameter);
        }
    
        /// <summary>
        /// Single-id delete with the same null handling as th_DeleteAltTextMarkupById: a null id is
        /// sent as an int-typed NULL rather than being rejected here.
        /// </summary>
        public virtual int th_DeleteOrderById(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_DeleteOrderById", idParameter);
        }
    
        /// <summary>
        /// Single-id delete for paragraph-break markup; the lower-case "id" name must match this
        /// import's parameter.
        /// </summary>
        public virtual int th_DeleteParaBreakById(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_DeleteParaBreakById", idParameter);
        }
    
        /// <summary>
        /// Single-id delete for sentence-break markup, built exactly like the other single-id
        /// deletes.
        /// </summary>
        public virtual int th_DeleteSentBreakById(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_DeleteSentBreakById", idParameter);
        }
    
        /// <summary>
        /// Reads alternative-text area markup for one fingerprint, page and serial number; the
        /// lower-case parameter names fingerprint, pageno and serialno match this import, which
        /// differs from the pageNo spelling of the break-markup queries.
        /// </summary>
        public virtual ObjectResult<th_GetAltTextAreaMarkupByFingerprintPageNo_Result> th_GetAltTextAreaMarkupByFingerprintPageNo(string fingerprint, Nullable<int> pageno, string serialno)
        {
            var fingerprintParameter = fingerprint != null ?
                new ObjectParameter("fingerprint", fingerprint) :
                new ObjectParameter("fingerprint", typeof(string));
    
            var pagenoParameter = pageno.HasValue ?
                new ObjectParameter("pageno", pageno) :
                new ObjectParameter("pageno", typeof(int));
    
            var serialnoParameter = serialno != null ?
                new ObjectParameter("serialno", serialno) :
                new ObjectParameter("serialno", typeof(string));
    
            // The generic ExecuteFunction materializes each returned row as
            // th_GetAltTextAreaMarkupByFingerprintPageNo_Result; the ObjectResult can be
            // enumerated only once, so a caller that needs the rows twice has to copy them first,
            // for example with ToList, while the context is still alive.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<th_GetAltTextAreaMarkupByFingerprintPageNo_Result>("th_GetAltTextAreaMarkupByFingerprintPageNo", fingerprintParameter, pagenoParameter, serialnoParameter);
        }
    
        /// <summary>
        /// Reads the highlights stored for one document fingerprint, user and serial number, with
        /// no page filter, returning rows of th_GetHighlightByPdfUserFingerprint_Result.
        /// </summary>
        public virtual ObjectResult<th_GetHighlightByPdfUserFingerprint_Result> th_GetHighlightByPdfUserFingerprint(string pdfFingerprint, string userId, string serialNo)
        {
            var pdfFingerprintParameter = pdfFingerprint != null ?
                new ObjectParameter("PdfFingerprint", pdfFingerprint) :
                new ObjectParameter("PdfFingerprint", typeof(string));
    
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            var serialNoParameter = serialNo != null ?
                new ObjectParameter("SerialNo", serialNo) :
                new ObjectParameter("SerialNo", typeof(string));
    
            // Enumerating the result reads rows from the open connection, so it has to happen
            // before the context is disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<th_GetHighlightByPdfUserFingerprint_Result>("th_GetHighlightByPdfUserFingerprint", pdfFingerprintParameter, userIdParameter, serialNoParameter);
        }
    
        /// <summary>
        /// Reads highlight text for one fingerprint, user, page and serial number; pageNo = null is
        /// sent as NULL rather than page 0, and how the procedure treats that NULL is decided in
        /// the database.
        /// </summary>
        public virtual ObjectResult<th_GetHighlightsText_Result> th_GetHighlightsText(string pdfFingerprint, string userId, Nullable<int> pageNo, string serialNo)
        {
            var pdfFingerprintParameter = pdfFingerprint != null ?
                new ObjectParameter("PdfFingerprint", pdfFingerprint) :
                new ObjectParameter("PdfFingerprint", typeof(string));
    
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            var pageNoParameter = pageNo.HasValue ?
                new ObjectParameter("PageNo", pageNo) :
                new ObjectParameter("PageNo", typeof(int));
    
            var serialNoParameter = serialNo != null ?
                new ObjectParameter("SerialNo", serialNo) :
                new ObjectParameter("SerialNo", typeof(string));
    
            // Parameters go in fingerprint, user, page, serial order with PascalCase names
            // matching this import; rows come back as th_GetHighlightsText_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<th_GetHighlightsText_Result>("th_GetHighlightsText", pdfFingerprintParameter, userIdParameter, pageNoParameter, serialNoParameter);
        }
    
        /// <summary>
        /// Returns a sequence of nullable ints for one fingerprint rather than a row type, because
        /// the import yields a single scalar column; a NULL in that column arrives as a null
        /// element, so callers reading the first element need to handle both an empty sequence and
        /// a null value.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> th_GetMarkupDataRecords(string fingerprint)
        {
            var fingerprintParameter = fingerprint != null ?
                new ObjectParameter("fingerprint", fingerprint) :
                new ObjectParameter("fingerprint", typeof(string));
    
            // ExecuteFunction<Nullable<int>> reads the first column of each row as int?;
            // enumerating the ObjectResult more than once is not allowed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("th_GetMarkupDataRecords", fingerprintParameter);
        }
    
        /// <summary>
        /// Reads order markup for one fingerprint, page and serial number, using the same
        /// lower-case names and null handling as the alternative-text query.
        /// </summary>
        public virtual ObjectResult<th_GetOrderMarkupByFingerprintPageNo_Result> th_GetOrderMarkupByFingerprintPageNo(string fingerprint, Nullable<int> pageno, string serialno)
        {
            var fingerprintParameter = fingerprint != null ?
                new ObjectParameter("fingerprint", fingerprint) :
                new ObjectParameter("fingerprint", typeof(string));
    
            var pagenoParameter = pageno.HasValue ?
                new ObjectParameter("pageno", pageno) :
                new ObjectParameter("pageno", typeof(int));
    
            var serialnoParameter = serialno != null ?
                new ObjectParameter("serialno", serialno) :
                new ObjectParameter("serialno", typeof(string));
    
            // Rows are returned as th_GetOrderMarkupByFingerprintPageNo_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<th_GetOrderMarkupByFingerprintPageNo_Result>("th_GetOrderMarkupByFingerprintPageNo", fingerprintParameter, pagenoParameter, serialnoParameter);
        }
    
        /// <summary>
        /// Reads paragraph-break markup for a page; the page parameter is named pageNo with a
        /// capital N, which must match this import.
        /// </summary>
        public virtual ObjectResult<th_GetParaBreaksMarkupByPageFingerprint_Result> th_GetParaBreaksMarkupByPageFingerprint(string fingerprint, Nullable<int> pageNo, string serialno)
        {
            var fingerprintParameter = fingerprint != null ?
                new ObjectParameter("fingerprint", fingerprint) :
                new ObjectParameter("fingerprint", typeof(string));
    
            var pageNoParameter = pageNo.HasValue ?
                new ObjectParameter("pageNo", pageNo) :
                new ObjectParameter("pageNo", typeof(int));
    
            var serialnoParameter = serialno != null ?
                new ObjectParameter("serialno", serialno) :
                new ObjectParameter("serialno", typeof(string));
    
            // Rows are returned as th_GetParaBreaksMarkupByPageFingerprint_Result, read lazily as
            // the caller enumerates.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<th_GetParaBreaksMarkupByPageFingerprint_Result>("th_GetParaBreaksMarkupByPageFingerprint", fingerprintParameter, pageNoParameter, serialnoParameter);
        }
    
        /// <summary>
        /// Reads sentence-break markup for a page, built the same way as the paragraph-break query.
        /// </summary>
        public virtual ObjectResult<th_GetSentBreaksMarkupByPageFingerprint_Result> th_GetSentBreaksMarkupByPageFingerprint(string fingerprint, Nullable<int> pageNo, string serialno)
        {
            var fingerprintParameter = fingerprint != null ?
                new ObjectParameter("fingerprint", fingerprint) :
                new ObjectParameter("fingerprint", typeof(string));
    
            var pageNoParameter = pageNo.HasValue ?
                new ObjectParameter("pageNo", pageNo) :
                new ObjectParameter("pageNo", typeof(int));
    
            var serialnoParameter = serialno != null ?
                new ObjectParameter("serialno", serialno) :
                new ObjectParameter("serialno", typeof(string));
    
            // Rows are returned as th_GetSentBreaksMarkupByPageFingerprint_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<th_GetSentBreaksMarkupByPageFingerprint_Result>("th_GetSentBreaksMarkupByPageFingerprint", fingerprintParameter, pageNoParameter, serialnoParameter);
        }
    
        /// <summary>
        /// Inserts an alternative-text area. The id argument is not wrapped: the caller builds it,
        /// for example new ObjectParameter("id", typeof(int)), passes it in and reads id.Value
        /// after the call to get whatever the procedure writes back; its name has to match the
        /// import's output parameter.
        /// </summary>
        public virtual int th_InsertAltTextAreaMarkup(ObjectParameter id, string fingerprint, Nullable<int> pageno, string paraId, string text, string pos, string size, Nullable<bool> border, Nullable<bool> global, string serialno)
        {
            var fingerprintParameter = fingerprint != null ?
                new ObjectParameter("fingerprint", fingerprint) :
                new ObjectParameter("fingerprint", typeof(string));
    
            var pagenoParameter = pageno.HasValue ?
                new ObjectParameter("pageno", pageno) :
                new ObjectParameter("pageno", typeof(int));
    
            var paraIdParameter = paraId != null ?
                new ObjectParameter("paraId", paraId) :
                new ObjectParameter("paraId", typeof(string));
    
            var textParameter = text != null ?
                new ObjectParameter("text", text) :
                new ObjectParameter("text", typeof(string));
    
            var posParameter = pos != null ?
                new ObjectParameter("pos", pos) :
                new ObjectParameter("pos", typeof(string));
    
            var sizeParameter = size != null ?
                new ObjectParameter("size", size) :
                new ObjectParameter("size", typeof(string));
    
            // Nullable bools keep three states: border = false is sent as false, and only border =
            // null is sent as NULL.
            var borderParameter = border.HasValue ?
                new ObjectParameter("border", border) :
                new ObjectParameter("border", typeof(bool));
    
            // The global flag follows the same rule: null becomes a bool-typed NULL, and false is
            // sent as a real value.
            var globalParameter = global.HasValue ?
                new ObjectParameter("global", global) :
                new ObjectParameter("global", typeof(bool));
    
            var serialnoParameter = serialno != null ?
                new ObjectParameter("serialno", serialno) :
                new ObjectParameter("serialno", typeof(string));
    
            // The caller's id parameter goes first, as given, followed by the nine wrapped
            // arguments; the int returned is the affected-row count, while the new id comes only
            // through id.Value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_InsertAltTextAreaMarkup", id, fingerprintParameter, pagenoParameter, paraIdParameter, textParameter, posParameter, sizeParameter, borderParameter, globalParameter, serialnoParameter);
        }
    
        /// <summary>
        /// Inserts one highlight with fourteen arguments: the caller-built id output parameter,
        /// thirteen values that each become a typed NULL when null, the numeric page and colour ids
        /// as ints and xScale as a double.
        /// </summary>
        public virtual int th_InsertHighlight(ObjectParameter id, string pdfFingerprint, string userId, string serialNo, Nullable<int> pageNo, Nullable<int> highlightColourId, string highlightElemId, string highlightText, string highlightContext, string highlightId, string pos, string size, string fontFamily, Nullable<double> xScale)
        {
            var pdfFingerprintParameter = pdfFingerprint != null ?
                new ObjectParameter("PdfFingerprint", pdfFingerprint) :
                new ObjectParameter("PdfFingerprint", typeof(string));
    
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            var serialNoParameter = serialNo != null ?
                new ObjectParameter("SerialNo", serialNo) :
                new ObjectParameter("SerialNo", typeof(string));
    
            var pageNoParameter = pageNo.HasValue ?
                new ObjectParameter("PageNo", pageNo) :
                new ObjectParameter("PageNo", typeof(int));
    
            // highlightColourId = null is sent as NULL, not as colour 0.
            var highlightColourIdParameter = highlightColourId.HasValue ?
                new ObjectParameter("HighlightColourId", highlightColourId) :
                new ObjectParameter("HighlightColourId", typeof(int));
    
            var highlightElemIdParameter = highlightElemId != null ?
                new ObjectParameter("HighlightElemId", highlightElemId) :
                new ObjectParameter("HighlightElemId", typeof(string));
    
            var highlightTextParameter = highlightText != null ?
                new ObjectParameter("HighlightText", highlightText) :
                new ObjectParameter("HighlightText", typeof(string));
    
            var highlightContextParameter = highlightContext != null ?
                new ObjectParameter("HighlightContext", highlightContext) :
                new ObjectParameter("HighlightContext", typeof(string));
    
            var highlightIdParameter = highlightId != null ?
                new ObjectParameter("HighlightId", highlightId) :
                new ObjectParameter("HighlightId", typeof(string));
    
            var posParameter = pos != null ?
                new ObjectParameter("Pos", pos) :
                new ObjectParameter("Pos", typeof(string));
    
            var sizeParameter = size != null ?
                new ObjectParameter("Size", size) :
                new ObjectParameter("Size", typeof(string));
    
            var fontFamilyParameter = fontFamily != null ?
                new ObjectParameter("FontFamily", fontFamily) :
                new ObjectParameter("FontFamily", typeof(string));
    
            // The xScale double is passed unchanged; a value of 0.0 is sent as 0.0, and only null
            // becomes a double-typed NULL.
            var xScaleParameter = xScale.HasValue ?
                new ObjectParameter("xScale", xScale) :
                new ObjectParameter("xScale", typeof(double));
    
            // The order of the wrapped parameters here matches the method's own argument order,
            // with id first; after the call the caller reads the id it passed in.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_InsertHighlight", id, pdfFingerprintParameter, userIdParameter, serialNoParameter, pageNoParameter, highlightColourIdParameter, highlightElemIdParameter, highlightTextParameter, highlightContextParameter, highlightIdParameter, posParameter, sizeParameter, fontFamilyParameter, xScaleParameter);
        }
    
        /// <summary>
        /// Inserts order markup whose content arrives as one string in data; the caller-built id
        /// parameter carries back whatever the procedure assigns to it.
        /// </summary>
        public virtual int th_InsertOrderMarkup(ObjectParameter id, string fingerprint, Nullable<int> pageNo, string data, string serialno)
        {
            var fingerprintParameter = fingerprint != null ?
                new ObjectParameter("fingerprint", fingerprint) :
                new ObjectParameter("fingerprint", typeof(string));
    
            var pageNoParameter = pageNo.HasValue ?
                new ObjectParameter("pageNo", pageNo) :
                new ObjectParameter("pageNo", typeof(int));
    
            var dataParameter = data != null ?
                new ObjectParameter("data", data) :
                new ObjectParameter("data", typeof(string));
    
            var serialnoParameter = serialno != null ?
                new ObjectParameter("serialno", serialno) :
                new ObjectParameter("serialno", typeof(string));
    
            // Returns the affected-row count; the stored id is read from id.Value, not from this
            // result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_InsertOrderMarkup", id, fingerprintParameter, pageNoParameter, dataParameter, serialnoParameter);
        }
    
        /// <summary>
        /// Inserts paragraph-break markup tied to a page and to paragraph, root and sentence ids,
        /// with a position string, an int offset and a double zoom.
        /// </summary>
        public virtual int th_InsertParaBreakMarkup(ObjectParameter id, string fingerprint, Nullable<int> pageNo, string paraId, string rootId, string sentId, string pos, Nullable<int> offset, Nullable<double> zoom, string serialno)
        {
            var fingerprintParameter = fingerprint != null ?
                new ObjectParameter("fingerprint", fingerprint) :
                new ObjectParameter("fingerprint", typeof(string));
    
            var pageNoParameter = pageNo.HasValue ?
                new ObjectParameter("pageNo", pageNo) :
                new ObjectParameter("pageNo", typeof(int));
    
            var paraIdParameter = paraId != null ?
                new ObjectParameter("paraId", paraId) :
                new ObjectParameter("paraId", typeof(string));
    
            var rootIdParameter = rootId != null ?
                new ObjectParameter("rootId", rootId) :
                new ObjectParameter("rootId", typeof(string));
    
            var sentIdParameter = sentId != null ?
                new ObjectParameter("sentId", sentId) :
                new ObjectParameter("sentId", typeof(string));
    
            var posParameter = pos != null ?
                new ObjectParameter("pos", pos) :
                new ObjectParameter("pos", typeof(string));
    
            // offset = 0 is sent as 0; only a null offset becomes NULL.
            var offsetParameter = offset.HasValue ?
                new ObjectParameter("offset", offset) :
                new ObjectParameter("offset", typeof(int));
    
            // Zoom is passed as a double without rounding, so a value such as 1.25 reaches the
            // procedure as 1.25.
            var zoomParameter = zoom.HasValue ?
                new ObjectParameter("zoom", zoom) :
                new ObjectParameter("zoom", typeof(double));
    
            var serialnoParameter = serialno != null ?
                new ObjectParameter("serialno", serialno) :
                new ObjectParameter("serialno", typeof(string));
    
            // Passes the caller's id first, then the nine wrapped parameters, to
            // th_InsertParaBreakMarkup.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_InsertParaBreakMarkup", id, fingerprintParameter, pageNoParameter, paraIdParameter, rootIdParameter, sentIdParameter, posParameter, offsetParameter, zoomParameter, serialnoParameter);
        }
    
        /// <summary>
        /// Inserts sentence-break markup keyed by break id and paragraph id, with the same offset
        /// and zoom handling as the paragraph-break insert.
        /// </summary>
        public virtual int th_InsertSentBreakMarkup(ObjectParameter id, string fingerprint, Nullable<int> pageNo, string breakId, string paraId, Nullable<int> offset, Nullable<double> zoom, string serialno)
        {
            var fingerprintParameter = fingerprint != null ?
                new ObjectParameter("fingerprint", fingerprint) :
                new ObjectParameter("fingerprint", typeof(string));
    
            var pageNoParameter = pageNo.HasValue ?
                new ObjectParameter("pageNo", pageNo) :
                new ObjectParameter("pageNo", typeof(int));
    
            var breakIdParameter = breakId != null ?
                new ObjectParameter("breakId", breakId) :
                new ObjectParameter("breakId", typeof(string));
    
            var paraIdParameter = paraId != null ?
                new ObjectParameter("paraId", paraId) :
                new ObjectParameter("paraId", typeof(string));
    
            var offsetParameter = offset.HasValue ?
                new ObjectParameter("offset", offset) :
                new ObjectParameter("offset", typeof(int));
    
            var zoomParameter = zoom.HasValue ?
                new ObjectParameter("zoom", zoom) :
                new ObjectParameter("zoom", typeof(double));
    
            var serialnoParameter = serialno != null ?
                new ObjectParameter("serialno", serialno) :
                new ObjectParameter("serialno", typeof(string));
    
            // The id output parameter comes first, as in the other inserts; its Value is filled
            // only after execution.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_InsertSentBreakMarkup", id, fingerprintParameter, pageNoParameter, breakIdParameter, paraIdParameter, offsetParameter, zoomParameter, serialnoParameter);
        }
    
        /// <summary>
        /// Updates an existing alternative-text area by id; fingerprint, page and serial number are
        /// not parameters, so this call cannot move a row to another document or page.
        /// </summary>
        public virtual int th_UpdateAltTextAreaMarkup1(Nullable<int> id, string paraId, string text, string pos, string size, Nullable<bool> border, Nullable<bool> global)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            var paraIdParameter = paraId != null ?
                new ObjectParameter("paraId", paraId) :
                new ObjectParameter("paraId", typeof(string));
    
            var textParameter = text != null ?
                new ObjectParameter("text", text) :
                new ObjectParameter("text", typeof(string));
    
            var posParameter = pos != null ?
                new ObjectParameter("pos", pos) :
                new ObjectParameter("pos", typeof(string));
    
            var sizeParameter = size != null ?
                new ObjectParameter("size", size) :
                new ObjectParameter("size", typeof(string));
    
            var borderParameter = border.HasValue ?
                new ObjectParameter("border", border) :
                new ObjectParameter("border", typeof(bool));
    
            var globalParameter = global.HasValue ?
                new ObjectParameter("global", global) :
                new ObjectParameter("global", typeof(bool));
    
            // Every field is sent on each call, so a null argument becomes NULL in the procedure's
            // input rather than meaning leave this field unchanged, unless the procedure itself
            // treats NULL that way.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_UpdateAltTextAreaMarkup1", idParameter, paraIdParameter, textParameter, posParameter, sizeParameter, borderParameter, globalParameter);
        }
    
        /// <summary>
        /// Replaces the data string of the order markup row with the given id and returns the
        /// affected-row count, which a caller can compare with zero to detect an id that matched
        /// nothing.
        /// </summary>
        public virtual int th_UpdateOrderMarkup(Nullable<int> id, string data)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            var dataParameter = data != null ?
                new ObjectParameter("data", data) :
                new ObjectParameter("data", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_UpdateOrderMarkup", idParameter, dataParameter);
        }
    
        /// <summary>
        /// Updates paragraph-break markup by id with new paragraph, root and sentence ids,
        /// position, offset and zoom; as with the other updates, null arguments are sent as NULL.
        /// </summary>
        public virtual int th_UpdateParaBreakMarkup(Nullable<int> id, string paraId, string rootId, string sentId, string pos, Nullable<int> offset, Nullable<double> zoom)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            var paraIdParameter = paraId != null ?
                new ObjectParameter("paraId", paraId) :
                new ObjectParameter("paraId", typeof(string));
    
            var rootIdParameter = rootId != null ?
                new ObjectParameter("rootId", rootId) :
                new ObjectParameter("rootId", typeof(string));
    
            var sentIdParameter = sentId != null ?
                new ObjectParameter("sentId", sentId) :
                new ObjectParameter("sentId", typeof(string));
    
            var posParameter = pos != null ?
                new ObjectParameter("pos", pos) :
                new ObjectParameter("pos", typeof(string));
    
            var offsetParameter = offset.HasValue ?
                new ObjectParameter("offset", offset) :
                new ObjectParameter("offset", typeof(int));
    
            var zoomParameter = zoom.HasValue ?
                new ObjectParameter("zoom", zoom) :
                new ObjectParameter("zoom", typeof(double));
    
            // Returns the affected-row count reported for th_UpdateParaBreakMarkup.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_UpdateParaBreakMarkup", idParameter, paraIdParameter, rootIdParameter, sentIdParameter, posParameter, offsetParameter, zoomParameter);
        }
    
        /// <summary>
        /// Updates sentence-break markup by id with new break and paragraph ids, offset and zoom.
        /// </summary>
        public virtual int th_UpdateSentBreakMarkup(Nullable<int> id, string breakId, string paraId, Nullable<int> offset, Nullable<double> zoom)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("id", id) :
                new ObjectParameter("id", typeof(int));
    
            var breakIdParameter = breakId != null ?
                new ObjectParameter("breakId", breakId) :
                new ObjectParameter("breakId", typeof(string));
    
            var paraIdParameter = paraId != null ?
                new ObjectParameter("paraId", paraId) :
                new ObjectParameter("paraId", typeof(string));
    
            var offsetParameter = offset.HasValue ?
                new ObjectParameter("offset", offset) :
                new ObjectParameter("offset", typeof(int));
    
            var zoomParameter = zoom.HasValue ?
                new ObjectParameter("zoom", zoom) :
                new ObjectParameter("zoom", typeof(double));
    
            // Returns the affected-row count reported for th_UpdateSentBreakMarkup.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_UpdateSentBreakMarkup", idParameter, breakIdParameter, paraIdParameter, offsetParameter, zoomParameter);
        }
    
        /// <summary>
        /// Takes the id output parameter last instead of first, so callers must pass it in that
        /// position; its name still has to match the import, and its Value holds any value the
        /// procedure writes once the call returns.
        /// </summary>
        public virtual int th_TestProc(Nullable<int> pageNo, string pdfFingerprint, string userId, ObjectParameter id)
        {
            var pageNoParameter = pageNo.HasValue ?
                new ObjectParameter("PageNo", pageNo) :
                new ObjectParameter("PageNo", typeof(int));
    
            var pdfFingerprintParameter = pdfFingerprint != null ?
                new ObjectParameter("PdfFingerprint", pdfFingerprint) :
                new ObjectParameter("PdfFingerprint", typeof(string));
    
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            // The three wrapped inputs come first and the caller's id last, in the same order as
            // the method's arguments.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("th_TestProc", pageNoParameter, pdfFingerprintParameter, userIdParameter, id);
        }
    }
}
