<!-- Rendering of the faxes' message XML: one RTF line per leaf element. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text"/>
  <xsl:template match="/">{\rtf1\ansi <xsl:for-each select="//*[not(*)]"><xsl:value-of select="local-name()"/>: <xsl:value-of select="."/>\par
</xsl:for-each>}</xsl:template>
</xsl:stylesheet>
