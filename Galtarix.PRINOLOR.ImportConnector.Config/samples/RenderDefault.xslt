<!-- Default rendering of a message's input XML (copied to a destination's designer folder; a Render.xslt
     there takes its place): one RTF line per leaf element. -->
<xsl:stylesheet version="2.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text"/>
  <xsl:template match="/">{\rtf1\ansi <xsl:for-each select="//*[not(*)]"><xsl:value-of select="local-name()"/>: <xsl:value-of select="."/>\par
</xsl:for-each>}</xsl:template>
</xsl:stylesheet>
