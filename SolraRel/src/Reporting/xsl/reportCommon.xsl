<?xml version="1.0" encoding="UTF-8"?>
<!-- Plain rendering shared by the report stylesheets: each element that groups others becomes a
     titled section, and its <field name value criteria direction units/> children one table. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" encoding="UTF-8"/>

  <xsl:template match="/">
    <html>
      <head>
        <title><xsl:value-of select="name(*)"/> <xsl:text> </xsl:text><xsl:value-of select="*/@name"/></title>
        <style>body{font-family:sans-serif} table{border-collapse:collapse;margin:4px 0 12px 0} td,th{border:1px solid #999;padding:2px 6px} .fail{color:#b00}</style>
      </head>
      <body>
        <xsl:apply-templates select="*"/>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="*">
    <div style="margin-left:12px">
      <h3>
        <xsl:value-of select="name()"/>
        <xsl:for-each select="@*">
          <xsl:text> </xsl:text><xsl:value-of select="."/>
        </xsl:for-each>
      </h3>
      <xsl:if test="field">
        <table>
          <tr><th>Name</th><th>Value</th><th>Criteria</th><th>Units</th></tr>
          <xsl:for-each select="field">
            <tr>
              <td><xsl:value-of select="@name"/></td>
              <td><xsl:value-of select="@value"/></td>
              <td><xsl:value-of select="@direction"/><xsl:text> </xsl:text><xsl:value-of select="@criteria"/></td>
              <td><xsl:value-of select="@units"/></td>
            </tr>
          </xsl:for-each>
        </table>
      </xsl:if>
      <xsl:apply-templates select="*[not(self::field)]"/>
    </div>
  </xsl:template>
</xsl:stylesheet>
