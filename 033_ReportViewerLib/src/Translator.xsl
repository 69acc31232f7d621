<?xml version="1.0" encoding="utf-8"?>
<!--
  Turns a DataSet's XML with its inline schema, annotated by ReportViewer, into an HTML report:
  one table for each table of the schema, a header row of its column names, then a row for each
  of its records. Column widths come from each column's 'length'; colours, font size, cell
  overflow, row height and stretching come from the attributes on the root element.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:xs="http://www.w3.org/2001/XMLSchema" exclude-result-prefixes="xs">
  <xsl:output method="html" indent="yes" encoding="utf-8"/>
  <xsl:variable name="root" select="/*"/>

  <xsl:template match="/">
    <html>
      <head>
        <style type="text/css">
          body { font-family: Arial, sans-serif; font-size: <xsl:value-of select="$root/@FontSize"/>pt; }
          table { border-collapse: collapse; table-layout: fixed; margin-bottom: 1em;<xsl:if test="$root/@bStretch = '1'"> width: 100%;</xsl:if> }
          th, td { border: 1px solid gray; padding: 0 2px; text-align: left; vertical-align: top; }
          th { background-color: <xsl:value-of select="$root/@HeaderBGColor"/>; color: <xsl:value-of select="$root/@HeaderFontColor"/>; }
          td { background-color: <xsl:value-of select="$root/@RowBGColor"/>; color: <xsl:value-of select="$root/@RowFontColor"/>; }
          td div { height: <xsl:value-of select="$root/@rowHeight"/>px; overflow-x: <xsl:value-of select="$root/@xOverflow"/>; overflow-y: <xsl:value-of select="$root/@yOverflow"/>; }
        </style>
      </head>
      <body>
        <xsl:for-each select="$root/xs:schema/xs:element/xs:complexType/xs:choice/xs:element">
          <xsl:variable name="table" select="@name"/>
          <xsl:variable name="columns" select="xs:complexType/xs:sequence/xs:element"/>
          <h3><xsl:value-of select="$table"/></h3>
          <table>
            <colgroup>
              <xsl:for-each select="$columns">
                <col style="width: {@length}px"/>
              </xsl:for-each>
            </colgroup>
            <tr>
              <xsl:for-each select="$columns">
                <th><xsl:value-of select="@name"/></th>
              </xsl:for-each>
            </tr>
            <xsl:for-each select="$root/*[local-name() = $table]">
              <xsl:variable name="record" select="."/>
              <tr>
                <xsl:for-each select="$columns">
                  <td><div><xsl:value-of select="$record/*[local-name() = current()/@name]"/></div></td>
                </xsl:for-each>
              </tr>
            </xsl:for-each>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
