using System;
using System.Collections;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;


namespace ReportViewerLib
{
	/// <summary>
	/// provides a simple-to-use, generic report viewer
	/// </summary>
	public partial class ReportViewer
	{
		#region Private constants

		private const String C_ERR_NO_TABLES = "No tables defined in scheme or scheme structure is invalid";
		private const String C_ERR_BAD_STRUCTURE = "Invalid xml scheme Structure received";
		private const String C_WRN_PAGE_TOO_HIGH = "RowHeight {0} exceeds maximum page height ( {1} )";
		private const String C_WRN_COL_NO_MAX_LEN = "column {0} in table {1} is missing maxLength definition";
		private const String C_APP_TITLE = "Report viewer";

		/// <summary>
		/// Must match the embedded resource name exactly; GetManifestResourceStream returns null
		/// otherwise.
		/// </summary>
		private const String C_TRANSLATOR_RESOURCE_NAME = "ReportViewerLib.Translator.xsl";

		private const String C_XML_LEN_ATTR = "length";
		private const String C_XML_HEADER_FONT_COLOR_ATTR = "HeaderFontColor";
		private const String C_XML_HEADER_BGCOLOR_ATTR = "HeaderBGColor";
		private const String C_XML_ROW_FONT_COLOR_ATTR = "RowFontColor";
		private const String C_XML_ROW_BGCOLOR_ATTR = "RowBGColor";
		private const String C_XML_FONT_SIZE_ATTR = "FontSize";
		private const String C_XML_NAME_ATTR = "name";
		private const String C_XML_VALUE_ATTR = "value";
		private const String C_XML_OVERFLOW_X_ATTR = "xOverflow";
		private const String C_XML_OVERFLOW_Y_ATTR = "yOverflow";
		private const String C_XML_STRETCH_LAYOUT = "bStretch";
		private const String C_XML_ROW_HEIGHT_ATTR = "rowHeight";

		/// <summary>
		/// CSS overflow values written into the XML for the stylesheet.
		/// </summary>
		private const String C_SCROLL_ENABLED = "auto";
		private const String C_SCROLL_DISABLED = "hidden";

		/// <summary>
		/// Width in characters assumed for a column with no maxLength restriction, such as a
		/// non-string field.
		/// </summary>
		private const Int32 C_NON_STRING_FIELD_SIZE = 10;
		private const Int32 C_MAX_COLUMN_SIZE = 100;
		private const Int32 C_DEFAULT_ROW_HEIGHT = 40;
		private const Int32 C_DEFAULT_FONT_SIZE = 10;

		#endregion


		
		#region Private memebers
		private Boolean m_bStretchLayout = false;
		private Icon m_AppIcon = null;
		private Int32 m_FontSize = C_DEFAULT_FONT_SIZE;
		private Int32 m_MaxColumnChars = C_MAX_COLUMN_SIZE;
		private Color m_HeaderColor ;
		private Color m_HeaderFontColor ;
		private Color m_RowColor ;
		private Color m_RowFontColor ;
		private String  m_AppTitle = C_APP_TITLE;
		private CellScrollBars m_CellScrollBehaviour = default( CellScrollBars ) ;
		private Int32 m_RowHeight = C_DEFAULT_ROW_HEIGHT ;

		private XmlNamespaceManager m_NamespaceMgr = null;
		/// <summary>
		/// The printable page size, set by Init; column scaling and the row height check use it.
		/// </summary>
		private Size m_PageSize = Size.Empty;

		private static TraceSwitch m_TraceSwitch = new TraceSwitch( "Report viewer" , "Report viewing tool" );

		#endregion

		#region Public Properties

		/// <summary>
		/// strecthes report output
		/// </summary>
		public Boolean StretchLayout
		{
			get
			{
				return m_bStretchLayout;
			}
			set
			{
				m_bStretchLayout = value;
			}
		}
		/// <summary>
		/// sets the application icon
		/// </summary>
		public Icon Icon
		{
			set
			{
				m_AppIcon = value;
			}
		}
		/// <summary>
		/// Sets the report header row background color.
		/// </summary>
		public System.Drawing.Color HeaderColor
		{
			get
			{
				return m_HeaderColor;
			}
			set
			{
				m_HeaderColor = value;
			}
		}
		/// <summary>
		/// Sets the report header row text color.
		/// </summary>
		public System.Drawing.Color HeaderFontColor
		{
			get
			{
				return m_HeaderFontColor;
			}
			set
			{
				m_HeaderFontColor = value;
			}
		}
		/// <summary>
		/// Sets the report row background color.
		/// </summary>
		public System.Drawing.Color RowColor
		{
			get
			{
				return m_RowColor;
			}
			set
			{
				m_RowColor = value;
			}
		}
		/// <summary>
		/// Sets the report row text color.
		/// </summary>
		public System.Drawing.Color RowFontColor
		{
			get
			{
				return m_RowFontColor ;
			}
			set
			{
				m_RowFontColor = value ;
			}
		}
		/// <summary>
		/// Sets the font size for the report output.
		/// </summary>
		public Int32 FontSize
		{
			get
			{
				return m_FontSize;
			}
			set
			{
				m_FontSize = value;
			}
		}
		/// <summary>
		/// Sets the max amount of characters to each column
		/// </summary>
		public Int32 MaxColumnChars
		{
			// Values above C_MAX_COLUMN_SIZE are clamped to 100; zero or negative values are
			// stored unchanged.
			set
			{
				if ( value > C_MAX_COLUMN_SIZE )
				{
					value = C_MAX_COLUMN_SIZE;
				}
				m_MaxColumnChars = value;
			}
		}
		/// <summary>
		/// Sets the title of the report
		/// </summary>
		public String AppTitle
		{
			set
			{
				m_AppTitle = value;
			}
		}

		/// <summary>
		/// Applies debug level traces.
		/// </summary>
		public static TraceSwitch TraceSwitch
		{
			get
			{
				return ReportViewer.m_TraceSwitch;
			}
			set
			{
				ReportViewer.m_TraceSwitch = value;
			}
		}
		/**
		* Enumerator for the CellScrollBehaviours
		* */
		/// <summary>
		/// special data structure for cell scroll behaviours
		/// </summary>
		public enum CellScrollBars
		{
			None = 1,
			Horizontal = 2,
			Vertical = 3,
			Both = 4
		}
		/// <summary>
		/// Sets whether there are scrollbars on report lines
		/// </summary>
		public CellScrollBars CellScrollBehaviour
		{
			get
			{
				return m_CellScrollBehaviour;
			}
			set
			{
				m_CellScrollBehaviour = value;
			}
		}
		/// <summary>
		/// Sets the row height for the report output.
		/// </summary>
		public Int32 RowHeight
		{
			get
			{
				return m_RowHeight;
			}
			set
			{
				// Only a trace warning; the value is stored regardless.
				if ( value > m_PageSize.Height )
				{
					Trace.WriteLineIf( TraceSwitch.TraceWarning , String.Format( C_WRN_PAGE_TOO_HIGH , value , m_PageSize.Height ) );
				}
				m_RowHeight = value;
			}
		}

		#endregion
		/// <summary>
		/// Default Constructor
		/// </summary>
		public ReportViewer()
		{
			Init ();
		}
		/// <summary>
		/// Show a report based on xml as stream
		/// </summary>
		public void ShowReport( Stream XmlInputStream )
		{
			//
			// STAGE 1: VALIDATION
			//
			XmlDocument xmlDoc = Validate ( XmlInputStream );
			//
			// STAGE 2: PROCESSING
			//

			// add 'render hints'
			PreTransformationEdits ( xmlDoc );

			// perform xml transformation --> produce html for explorer in an xml format
			MemoryStream htmlStream = Transform ( xmlDoc );

			// edit output if desired
			PostTransformationEdits ( htmlStream );

			// 
			// STAGE 3: PRESENTATION
			//
			ShowHtml ( htmlStream );
		}

		#region Private functions

		/// <summary>
		/// Loads the stream with external resolution turned off and requires at least one table
		/// element under the root's inline xs:schema; any failure is rethrown as
		/// C_ERR_BAD_STRUCTURE with the cause inside.
		/// </summary>
		private XmlDocument Validate( Stream InputStream )
		{
			try {
 				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				xmlDoc.Load( InputStream );
				// The xs prefix registered here is reused by the later XPath queries, so this must
				// run before the other stages.
				m_NamespaceMgr = new XmlNamespaceManager ( xmlDoc.NameTable );
				m_NamespaceMgr.AddNamespace ( "xs" , @"http://www.w3.org/2001/XMLSchema" );

				XmlNodeList searchNode = xmlDoc.SelectNodes ( "/*/xs:schema/xs:element/xs:complexType/xs:choice/xs:element" , m_NamespaceMgr ) ;
				if ( searchNode.Count == 0 )
				{
					throw new Exception ( C_ERR_NO_TABLES );
				}
				return xmlDoc;
			}
			catch ( Exception e ) {
				throw new Exception ( C_ERR_BAD_STRUCTURE , e );
			}
		}
		/// <summary>
		/// Do some preprocessing of the xml data before it is transformed into html.
		/// Call all processing functions here.
		/// </summary>
		private XmlDocument PreTransformationEdits( XmlDocument XmlData )
		{
			// Both edits write attributes the stylesheet reads, so they must come before
			// Transform.
			AmendCSSAttributes ( XmlData ) ;
			ParseColumnWidths ( XmlData );

			return XmlData;
		}
		/// <summary>
		/// applies xslt to given xml data and returns stream
		/// </summary>
		private MemoryStream Transform ( XmlDocument XmlData )
		{
			MemoryStream htmlStream = new MemoryStream ( );
			Assembly assem = Assembly.GetAssembly ( this.GetType () );
			Stream translatorStream = assem.GetManifestResourceStream ( C_TRANSLATOR_RESOURCE_NAME ) ;
			XPathDocument translatorXpath = new XPathDocument ( translatorStream ) ;
			// The stylesheet gets the XML as a whole, with every render hint added by the edits
			// above.
			XslTransform transformer = new XslTransform ( );
			
			transformer.Load ( translatorXpath , null , null );
			transformer.Transform ( XmlData , null , htmlStream , null ) ;
			// Rewound so the form reads the HTML from the start.
			htmlStream.Seek ( 0 , SeekOrigin.Begin ) ;

			return htmlStream;
		}
		/// <summary>
		/// Do any edits here that you want before transferring the output.
		/// </summary>
		private void PostTransformationEdits ( Stream HtmlStream ) 
		{
		}
		/// <summary>
		/// outputs the stream to an HTML viewer
		/// </summary>
		private void ShowHtml ( MemoryStream HtmlStream )
		{
			// ShowDialog blocks until the window closes; the using disposes the form after that.
			using ( ReportScreen oForm = new ReportScreen ( HtmlStream ) ) 
			{
				if ( m_AppIcon != null )
				{
					oForm.Icon = m_AppIcon ;
				}
				oForm.Text = m_AppTitle ;
				oForm.ShowDialog ( );
			}
		}
		/// <summary>
		/// parses and normalizes column widths
		/// New attribute ('length') will represent relative column width
		/// </summary>
		private void ParseColumnWidths ( XmlDocument XmlData )
		{
			int PageDimension = m_PageSize.Width;
			XmlNodeList CollectNodes = XmlData.SelectNodes ( "/*/xs:schema/xs:element/xs:complexType/xs:choice/xs:element" , m_NamespaceMgr ) ;
			foreach ( XmlNode node in CollectNodes )
			{
				// A table element with no name attribute throws a NullReferenceException here.
				String TableName = node.Attributes [ C_XML_NAME_ATTR ].Value ;
				int TotalTableLength = 0 ;
				ArrayList ColumnLength = new ArrayList ( );
				XmlNodeList ColumnSrchNode = node.SelectNodes ( "./xs:complexType/xs:sequence/xs:element" , m_NamespaceMgr );
				foreach ( XmlNode colNode in ColumnSrchNode )
				{
					String colName = colNode.Attributes [ C_XML_NAME_ATTR ].Value ;
					XmlNode maxLenNode = colNode.SelectSingleNode ( "./xs:simpleType/xs:restriction/xs:maxLength" , m_NamespaceMgr ) ;
					
					int maxLength = 0 ;
					if ( maxLenNode == null )
					{
						Trace.WriteLineIf ( TraceSwitch.TraceWarning , String.Format ( C_WRN_COL_NO_MAX_LEN , colName , TableName ) );
						maxLength = C_NON_STRING_FIELD_SIZE ;
					} 
					else 
					{
						// Convert.ToInt32 throws on a non-numeric maxLength value.
						maxLength = Convert.ToInt32 ( maxLenNode.Attributes [ C_XML_VALUE_ATTR ].Value );
					}
					if ( maxLength > m_MaxColumnChars )
					{
						maxLength = m_MaxColumnChars ;
					}
					ColumnLength.Add ( maxLength );
					// The running total is the denominator for the proportional widths below.
					TotalTableLength += maxLength ;
					XmlAttribute LenProperty = XmlData.CreateAttribute ( C_XML_LEN_ATTR );
					LenProperty.Value = maxLength.ToString ( );
					colNode.Attributes.Append( LenProperty ) ;
				}
				// Example: page width 600, columns 10 and 20, total 30, ratio 20, widths 200 and
				// 400. A table with no columns gives a total of 0 and an infinite or NaN ratio,
				// but the loop below then does nothing.
				float tableDimRatio = PageDimension/( (float) TotalTableLength );
				for ( int ind = 0 ; ind < ColumnLength.Count ; ind++ )
				{
					// Convert.ToInt32 rounds to the nearest integer, so the widths may add up to a
					// little more or less than the page width.
					int newWidth = Convert.ToInt32 ( tableDimRatio * (int)ColumnLength [ind] );
					// The ArrayList and the node list share index order, so entry ind belongs to
					// the same column.
					XmlNode colNode = ColumnSrchNode [ ind ] ;
					colNode.Attributes [ C_XML_LEN_ATTR ].Value = newWidth.ToString(); 
				}
			}
		}
		/// <summary>
		/// add css attributes to xml tree
		/// </summary>
		private void AmendCSSAttributes ( XmlDocument XmlData )
		{
			XmlNode XmlRootNode = XmlData.SelectSingleNode ( "/*" , m_NamespaceMgr );
			XmlAttribute Overflow = XmlData.CreateAttribute ( C_XML_OVERFLOW_X_ATTR );
			// The default of 0 matches no enum member, so it behaves like None and both axes end
			// up hidden.
			if ( m_CellScrollBehaviour == CellScrollBars.Both || m_CellScrollBehaviour == CellScrollBars.Horizontal )
			{
				Overflow.Value = C_SCROLL_ENABLED;
			} 
			else 
			{
				Overflow.Value = C_SCROLL_DISABLED ;
			}
			XmlRootNode.Attributes.Append ( Overflow );
			Overflow = XmlData.CreateAttribute ( C_XML_OVERFLOW_Y_ATTR ) ;
			if ( m_CellScrollBehaviour == CellScrollBars.Both || m_CellScrollBehaviour == CellScrollBars.Vertical )
			{
				Overflow.Value = C_SCROLL_ENABLED;
			} 
			else 
			{
				Overflow.Value = C_SCROLL_DISABLED;
			}
			XmlRootNode.Attributes.Append ( Overflow );
			XmlAttribute XmlRowHeight = XmlData.CreateAttribute ( C_XML_ROW_HEIGHT_ATTR );
			XmlRowHeight.Value = m_RowHeight.ToString();
			XmlRootNode.Attributes.Append ( XmlRowHeight );
			XmlAttribute bStretchLayout = XmlData.CreateAttribute ( C_XML_STRETCH_LAYOUT );
			bStretchLayout.Value = m_bStretchLayout ? "1" : "0";
			XmlRootNode.Attributes.Append ( bStretchLayout );
			XmlAttribute Cellattr = XmlData.CreateAttribute ( C_XML_HEADER_BGCOLOR_ATTR );
			// Colours are written as HTML strings; an unset Color (Color.Empty) comes out as an
			// empty string.
			Cellattr.Value = System.Drawing.ColorTranslator.ToHtml( m_HeaderColor );
			XmlRootNode.Attributes.Append ( Cellattr );
			Cellattr = XmlData.CreateAttribute ( C_XML_HEADER_FONT_COLOR_ATTR );
			Cellattr.Value = System.Drawing.ColorTranslator.ToHtml( m_HeaderFontColor );
			XmlRootNode.Attributes.Append ( Cellattr );
			Cellattr = XmlData.CreateAttribute ( C_XML_ROW_BGCOLOR_ATTR );
			Cellattr.Value = System.Drawing.ColorTranslator.ToHtml( m_RowColor );
			XmlRootNode.Attributes.Append ( Cellattr );
			Cellattr = XmlData.CreateAttribute ( C_XML_ROW_FONT_COLOR_ATTR );
			Cellattr.Value = System.Drawing.ColorTranslator.ToHtml( m_RowFontColor );
			XmlRootNode.Attributes.Append ( Cellattr );
			Cellattr = XmlData.CreateAttribute ( C_XML_FONT_SIZE_ATTR );
			Cellattr.Value = m_FontSize.ToString ( );
			XmlRootNode.Attributes.Append ( Cellattr );
		}
		#endregion
	}
}
