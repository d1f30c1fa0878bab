<?xml version="1.0" encoding="UTF-8"?>
<!-- One invoice message for each order; an input without orders stops with a stop condition. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:xc="urn:xchain:extensions" exclude-result-prefixes="xc">
  <xsl:template match="/orders">
    <xsl:if test="not(order)">
      <stopcondition>No orders in the input.</stopcondition>
    </xsl:if>
    <xsl:for-each select="order">
      <invoice id="{@id}">
        <firstname><xsl:value-of select="xc:Token(customer, '; ', 2)"/></firstname>
        <lastname><xsl:value-of select="xc:Token(customer, '; ', 1)"/></lastname>
        <total><xsl:value-of select="xc:Replace(total, '.', ',')"/></total>
      </invoice>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
