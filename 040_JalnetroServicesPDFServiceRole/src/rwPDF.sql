-- The rwPDF database: the tables that hold PDF markup (alternative text areas, reading order,
-- paragraph and sentence breaks) and highlights, keyed by document fingerprint, page and serial
-- number, and the th_* procedures that PDFDataService calls through rwPDF.edmx. SQL Server.

CREATE TABLE dbo.AltTextArea (
    AltTextAreaID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AltTextAreaFingerprint nvarchar(256) NOT NULL,
    AltTextAreaPageNum int NULL,
    AltTextAreaParaID nvarchar(256) NULL,
    AltTextAreaText nvarchar(max) NULL,
    AltTextAreaPos nvarchar(256) NULL,
    AltTextAreaSize nvarchar(256) NULL,
    AltTextAreaBorder bit NOT NULL,
    AltTextAreaGlobal bit NOT NULL,
    AltTextAreaSerialNo nvarchar(256) NULL
);
GO

CREATE TABLE dbo.ReorderMarkup (
    ReorderMarkupId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ReorderMarkupFingerprint nvarchar(256) NOT NULL,
    ReorderMarkupPageNo int NULL,
    ReorderMarkupData nvarchar(max) NULL,
    ReorderMarkupSerialNo nvarchar(256) NULL
);
GO

CREATE TABLE dbo.ParaBreakMarkup (
    ParaBreakMarkupId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParaBreakMarkupFingerprint nvarchar(256) NOT NULL,
    ParaBreakMarkupPageNo int NULL,
    ParaBreakMarkupParaId nvarchar(256) NULL,
    ParaBreakMarkupRootId nvarchar(256) NULL,
    ParaBreakMarkupSentenceId nvarchar(256) NULL,
    ParaBreakMarkupPos nvarchar(256) NULL,
    ParaBreakMarkupOffset int NOT NULL,
    ParaBreakMarkupZoom float NOT NULL,
    ParaBreakMarkupSerialNo nvarchar(256) NULL
);
GO

CREATE TABLE dbo.SentBreakMarkup (
    SentBreakMarkupId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SentBreakMarkupFingerprint nvarchar(256) NOT NULL,
    SentBreakMarkupPageNo int NULL,
    SentBreakMarkupBreakId nvarchar(256) NULL,
    SentBreakMarkupParaId nvarchar(256) NULL,
    SentBreakMarkupOffset int NOT NULL,
    SentBreakMarkupZoom float NOT NULL,
    SentBreakMarkupSerialNo nvarchar(256) NULL
);
GO

CREATE TABLE dbo.Highlight (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    HighlightUserId nvarchar(256) NOT NULL,
    HighlightFingerprint nvarchar(256) NOT NULL,
    HighlightSerialNo nvarchar(256) NULL,
    HighlightPageNo int NOT NULL,
    HighlightColourId int NOT NULL,
    HighlightElemId nvarchar(256) NULL,
    HighlightText nvarchar(max) NULL,
    HighlightContext nvarchar(max) NULL,
    HighlightId nvarchar(256) NULL,
    HighlightPos nvarchar(256) NULL,
    HighlightSize nvarchar(256) NULL,
    HighlightFontFamily nvarchar(256) NULL,
    HighlightxScale float NULL
);
GO

CREATE PROCEDURE dbo.th_DeleteAltTextMarkupById
    @id int
AS
BEGIN
    DELETE FROM dbo.AltTextArea WHERE AltTextAreaID = @id;
END
GO

CREATE PROCEDURE dbo.th_DeleteHighlightByHighlightId
    @PdfFingerprint nvarchar(256),
    @HighlightId nvarchar(256)
AS
BEGIN
    DELETE FROM dbo.Highlight WHERE HighlightFingerprint = @PdfFingerprint AND HighlightId = @HighlightId;
END
GO

CREATE PROCEDURE dbo.th_DeleteHighlightByPageUserFingerprint
    @PageNum int,
    @UserId nvarchar(256),
    @PdfFingerprint nvarchar(256),
    @SerialNo nvarchar(256)
AS
BEGIN
    DELETE FROM dbo.Highlight WHERE HighlightPageNo = @PageNum AND HighlightUserId = @UserId AND HighlightFingerprint = @PdfFingerprint AND HighlightSerialNo = @SerialNo;
END
GO

CREATE PROCEDURE dbo.th_DeleteHighlightByUserFingerprint
    @PdfFingerprint nvarchar(256),
    @UserId nvarchar(256),
    @SerialNo nvarchar(256)
AS
BEGIN
    DELETE FROM dbo.Highlight WHERE HighlightFingerprint = @PdfFingerprint AND HighlightUserId = @UserId AND HighlightSerialNo = @SerialNo;
END
GO

CREATE PROCEDURE dbo.th_DeleteOrderById
    @id int
AS
BEGIN
    DELETE FROM dbo.ReorderMarkup WHERE ReorderMarkupId = @id;
END
GO

CREATE PROCEDURE dbo.th_DeleteParaBreakById
    @id int
AS
BEGIN
    DELETE FROM dbo.ParaBreakMarkup WHERE ParaBreakMarkupId = @id;
END
GO

CREATE PROCEDURE dbo.th_DeleteSentBreakById
    @id int
AS
BEGIN
    DELETE FROM dbo.SentBreakMarkup WHERE SentBreakMarkupId = @id;
END
GO

CREATE PROCEDURE dbo.th_GetAltTextAreaMarkupByFingerprintPageNo
    @fingerprint nvarchar(256),
    @pageno int,
    @serialno nvarchar(256)
AS
BEGIN
    SELECT AltTextAreaParaID, AltTextAreaText, AltTextAreaPos, AltTextAreaSize, AltTextAreaBorder, AltTextAreaGlobal, AltTextAreaID, AltTextAreaPageNum
    FROM dbo.AltTextArea
    WHERE AltTextAreaFingerprint = @fingerprint AND AltTextAreaPageNum = @pageno AND AltTextAreaSerialNo = @serialno;
END
GO

CREATE PROCEDURE dbo.th_GetHighlightByPdfUserFingerprint
    @PdfFingerprint nvarchar(256),
    @UserId nvarchar(256),
    @SerialNo nvarchar(256)
AS
BEGIN
    SELECT Id, HighlightPageNo, HighlightColourId, HighlightElemId, HighlightText, HighlightId, HighlightPos, HighlightSize, HighlightFontFamily, HighlightxScale
    FROM dbo.Highlight
    WHERE HighlightFingerprint = @PdfFingerprint AND HighlightUserId = @UserId AND HighlightSerialNo = @SerialNo;
END
GO

CREATE PROCEDURE dbo.th_GetHighlightsText
    @PdfFingerprint nvarchar(256),
    @UserId nvarchar(256),
    @PageNo int,
    @SerialNo nvarchar(256)
AS
BEGIN
    SELECT Id, HighlightUserId, HighlightFingerprint, HighlightPageNo, HighlightColourId, HighlightElemId, HighlightText, HighlightContext, HighlightId, HighlightPos, HighlightSize, HighlightFontFamily, HighlightxScale
    FROM dbo.Highlight
    WHERE HighlightFingerprint = @PdfFingerprint AND HighlightUserId = @UserId AND HighlightPageNo = @PageNo AND HighlightSerialNo = @SerialNo;
END
GO

CREATE PROCEDURE dbo.th_GetMarkupDataRecords
    @fingerprint nvarchar(256)
AS
BEGIN
    -- One row: how many markup records (alt text, reading order, paragraph and sentence breaks) the document has.
    SELECT (SELECT COUNT(*) FROM dbo.AltTextArea WHERE AltTextAreaFingerprint = @fingerprint)
         + (SELECT COUNT(*) FROM dbo.ReorderMarkup WHERE ReorderMarkupFingerprint = @fingerprint)
         + (SELECT COUNT(*) FROM dbo.ParaBreakMarkup WHERE ParaBreakMarkupFingerprint = @fingerprint)
         + (SELECT COUNT(*) FROM dbo.SentBreakMarkup WHERE SentBreakMarkupFingerprint = @fingerprint);
END
GO

CREATE PROCEDURE dbo.th_GetOrderMarkupByFingerprintPageNo
    @fingerprint nvarchar(256),
    @pageno int,
    @serialno nvarchar(256)
AS
BEGIN
    SELECT ReorderMarkupId, ReorderMarkupData
    FROM dbo.ReorderMarkup
    WHERE ReorderMarkupFingerprint = @fingerprint AND ReorderMarkupPageNo = @pageno AND ReorderMarkupSerialNo = @serialno;
END
GO

CREATE PROCEDURE dbo.th_GetParaBreaksMarkupByPageFingerprint
    @fingerprint nvarchar(256),
    @pageNo int,
    @serialno nvarchar(256)
AS
BEGIN
    SELECT ParaBreakMarkupId, ParaBreakMarkupParaId, ParaBreakMarkupRootId, ParaBreakMarkupSentenceId, ParaBreakMarkupPos, ParaBreakMarkupOffset, ParaBreakMarkupZoom
    FROM dbo.ParaBreakMarkup
    WHERE ParaBreakMarkupFingerprint = @fingerprint AND ParaBreakMarkupPageNo = @pageNo AND ParaBreakMarkupSerialNo = @serialno;
END
GO

CREATE PROCEDURE dbo.th_GetSentBreaksMarkupByPageFingerprint
    @fingerprint nvarchar(256),
    @pageNo int,
    @serialno nvarchar(256)
AS
BEGIN
    SELECT SentBreakMarkupId, SentBreakMarkupBreakId, SentBreakMarkupParaId, SentBreakMarkupOffset, SentBreakMarkupZoom
    FROM dbo.SentBreakMarkup
    WHERE SentBreakMarkupFingerprint = @fingerprint AND SentBreakMarkupPageNo = @pageNo AND SentBreakMarkupSerialNo = @serialno;
END
GO

CREATE PROCEDURE dbo.th_InsertAltTextAreaMarkup
    @id int OUTPUT,
    @fingerprint nvarchar(256),
    @pageno int,
    @paraId nvarchar(256),
    @text nvarchar(max),
    @pos nvarchar(256),
    @size nvarchar(256),
    @border bit,
    @global bit,
    @serialno nvarchar(256)
AS
BEGIN
    INSERT INTO dbo.AltTextArea (AltTextAreaFingerprint, AltTextAreaPageNum, AltTextAreaParaID, AltTextAreaText, AltTextAreaPos, AltTextAreaSize, AltTextAreaBorder, AltTextAreaGlobal, AltTextAreaSerialNo)
    VALUES (@fingerprint, @pageno, @paraId, @text, @pos, @size, ISNULL(@border, 0), ISNULL(@global, 0), @serialno);
    SET @id = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE dbo.th_InsertHighlight
    @id int OUTPUT,
    @PdfFingerprint nvarchar(256),
    @UserId nvarchar(256),
    @SerialNo nvarchar(256),
    @PageNo int,
    @HighlightColourId int,
    @HighlightElemId nvarchar(256),
    @HighlightText nvarchar(max),
    @HighlightContext nvarchar(max),
    @HighlightId nvarchar(256),
    @Pos nvarchar(256),
    @Size nvarchar(256),
    @FontFamily nvarchar(256),
    @xScale float
AS
BEGIN
    INSERT INTO dbo.Highlight (HighlightFingerprint, HighlightUserId, HighlightSerialNo, HighlightPageNo, HighlightColourId, HighlightElemId, HighlightText, HighlightContext, HighlightId, HighlightPos, HighlightSize, HighlightFontFamily, HighlightxScale)
    VALUES (@PdfFingerprint, @UserId, @SerialNo, @PageNo, @HighlightColourId, @HighlightElemId, @HighlightText, @HighlightContext, @HighlightId, @Pos, @Size, @FontFamily, @xScale);
    SET @id = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE dbo.th_InsertOrderMarkup
    @id int OUTPUT,
    @fingerprint nvarchar(256),
    @pageNo int,
    @data nvarchar(max),
    @serialno nvarchar(256)
AS
BEGIN
    INSERT INTO dbo.ReorderMarkup (ReorderMarkupFingerprint, ReorderMarkupPageNo, ReorderMarkupData, ReorderMarkupSerialNo)
    VALUES (@fingerprint, @pageNo, @data, @serialno);
    SET @id = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE dbo.th_InsertParaBreakMarkup
    @id int OUTPUT,
    @fingerprint nvarchar(256),
    @pageNo int,
    @paraId nvarchar(256),
    @rootId nvarchar(256),
    @sentId nvarchar(256),
    @pos nvarchar(256),
    @offset int,
    @zoom float,
    @serialno nvarchar(256)
AS
BEGIN
    INSERT INTO dbo.ParaBreakMarkup (ParaBreakMarkupFingerprint, ParaBreakMarkupPageNo, ParaBreakMarkupParaId, ParaBreakMarkupRootId, ParaBreakMarkupSentenceId, ParaBreakMarkupPos, ParaBreakMarkupOffset, ParaBreakMarkupZoom, ParaBreakMarkupSerialNo)
    VALUES (@fingerprint, @pageNo, @paraId, @rootId, @sentId, @pos, ISNULL(@offset, 0), ISNULL(@zoom, 0), @serialno);
    SET @id = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE dbo.th_InsertSentBreakMarkup
    @id int OUTPUT,
    @fingerprint nvarchar(256),
    @pageNo int,
    @breakId nvarchar(256),
    @paraId nvarchar(256),
    @offset int,
    @zoom float,
    @serialno nvarchar(256)
AS
BEGIN
    INSERT INTO dbo.SentBreakMarkup (SentBreakMarkupFingerprint, SentBreakMarkupPageNo, SentBreakMarkupBreakId, SentBreakMarkupParaId, SentBreakMarkupOffset, SentBreakMarkupZoom, SentBreakMarkupSerialNo)
    VALUES (@fingerprint, @pageNo, @breakId, @paraId, ISNULL(@offset, 0), ISNULL(@zoom, 0), @serialno);
    SET @id = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE dbo.th_UpdateAltTextAreaMarkup1
    @id int,
    @paraId nvarchar(256),
    @text nvarchar(max),
    @pos nvarchar(256),
    @size nvarchar(256),
    @border bit,
    @global bit
AS
BEGIN
    UPDATE dbo.AltTextArea
    SET AltTextAreaParaID = @paraId, AltTextAreaText = @text, AltTextAreaPos = @pos, AltTextAreaSize = @size, AltTextAreaBorder = ISNULL(@border, 0), AltTextAreaGlobal = ISNULL(@global, 0)
    WHERE AltTextAreaID = @id;
END
GO

CREATE PROCEDURE dbo.th_UpdateOrderMarkup
    @id int,
    @data nvarchar(max)
AS
BEGIN
    UPDATE dbo.ReorderMarkup SET ReorderMarkupData = @data WHERE ReorderMarkupId = @id;
END
GO

CREATE PROCEDURE dbo.th_UpdateParaBreakMarkup
    @id int,
    @paraId nvarchar(256),
    @rootId nvarchar(256),
    @sentId nvarchar(256),
    @pos nvarchar(256),
    @offset int,
    @zoom float
AS
BEGIN
    UPDATE dbo.ParaBreakMarkup
    SET ParaBreakMarkupParaId = @paraId, ParaBreakMarkupRootId = @rootId, ParaBreakMarkupSentenceId = @sentId, ParaBreakMarkupPos = @pos, ParaBreakMarkupOffset = ISNULL(@offset, 0), ParaBreakMarkupZoom = ISNULL(@zoom, 0)
    WHERE ParaBreakMarkupId = @id;
END
GO

CREATE PROCEDURE dbo.th_UpdateSentBreakMarkup
    @id int,
    @breakId nvarchar(256),
    @paraId nvarchar(256),
    @offset int,
    @zoom float
AS
BEGIN
    UPDATE dbo.SentBreakMarkup
    SET SentBreakMarkupBreakId = @breakId, SentBreakMarkupParaId = @paraId, SentBreakMarkupOffset = ISNULL(@offset, 0), SentBreakMarkupZoom = ISNULL(@zoom, 0)
    WHERE SentBreakMarkupId = @id;
END
GO

CREATE PROCEDURE dbo.th_TestProc
    @PageNo int,
    @PdfFingerprint nvarchar(256),
    @UserId nvarchar(256),
    @id int OUTPUT
AS
BEGIN
    -- Sets @id to the number of the user's highlights on that page.
    SELECT @id = COUNT(*) FROM dbo.Highlight WHERE HighlightPageNo = @PageNo AND HighlightFingerprint = @PdfFingerprint AND HighlightUserId = @UserId;
END
GO
