/*
 * Adapts XmlWriter onto a native XmlParser, owning a native string and Result that are created in
 * the constructor and freed on disposal. SetParser must be called before WriteState is read,
 * because WriteState dereferences the parser pointer. SetParser also records the parser's depth
 * and position at that moment. CDATA and whitespace are passed through WriteString as plain text.
 * Comments, raw data, entities, DTDs, Base64 and prefix lookup throw NotSupportedException. Close
 * and Flush do nothing.
 */
using System;
using System.Xml;
using System.Runtime.CompilerServices;
using obdera.tn;
using obdera;

public unsafe partial class XmlCustomWriter : XmlWriter
{
	unsafe XmlParser* m_pars;
	int m_startdepth = 0;
	long m_startpos = 0;
	bool m_text_to_element = false;
	bool m_in_namespace_declaration = false;
	/// <summary>
	/// Native string owned by this writer; it is allocated in the constructor and released in
	/// Dispose.
	/// </summary>
	sbyte* m_pfix;
	Result*	m_pres;

	public XmlCustomWriter()
	{
		m_pfix = create_string();
		m_pres = new_result();
	}

	protected override void Dispose(bool disposing)
	{
		// Native memory is freed only on an explicit Dispose; the finalizer path skips it.
		if (disposing)
		{
			try
			{
				if (m_pfix != null)
					delete_string(m_pfix);
				// Nulling each pointer after freeing means a second Dispose call frees nothing
				// again.
				m_pfix = null;
				if (m_pres != null)
					delete_result(m_pres);
				m_pres = null;
			}
			finally
			{
				// Runs even if freeing native memory throws, so base disposal is never skipped.
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}

	public void SetParser(XmlParser* pars)
	{
		m_pars = pars;
		// Depth and position are captured when the parser is attached, giving the starting point
		// of this writer's output.
		m_startdepth = m_pars->get_depth();
		m_startpos = m_pars->get_position();
	}

	public void SetTextToElement(bool on)
	{
		m_text_to_element = on;
	}

	public override void Close()
	{
	}

	public override void Flush()
	{
	}

	public override System.String LookupPrefix(string ns)
	{
		throw new System.NotSupportedException();
	}

	public override void WriteBase64(byte[] buffer, int index, int count)
	{
		throw new System.NotSupportedException();
	}

	public override void WriteCData(string text)
	{
		WriteString(text);
	}

	public override void WriteCharEntity(char ch)
	{
		throw new System.NotSupportedException();
	}

	public override void WriteChars(char[] buffer, int index, int count)
	{
		throw new System.NotSupportedException();
	}

	public override void WriteComment(string text)
	{	
		throw new System.NotSupportedException();
	}

	public override void WriteDocType(string name, string pubid, string sysid, string subset)
	{
		throw new System.NotSupportedException();
	}

	public override void WriteEntityRef(string name)
	{
		throw new System.NotSupportedException();
	}

	public override void WriteProcessingInstruction(string name, string text)
	{
		throw new System.NotSupportedException();
	}

	public override void WriteRaw(char[] buffer, int index, int count)
	{
		throw new System.NotSupportedException();
	}

	public override void WriteRaw(string data)
	{
		throw new System.NotSupportedException();
	}

	public override void WriteSurrogateCharEntity(char lowChar, char highChar)
	{	
		throw new System.NotSupportedException();
	}

	public override void WriteWhitespace(string ws)
	{
		WriteString(ws);
	}

	public override WriteState WriteState
	{
		get
		{
			// Translates the parser's current state into the nearest XmlWriter state. For example,
			// ATTRIBUTE_VALUE maps to Attribute and XSLT maps to Prolog.
			XmlParser.XmlStateType state = m_pars->get_statetype();
            switch(state)
			{
				case XmlParser.XmlStateType.DONE:
					return WriteState.Closed;
				case XmlParser.XmlStateType.UNKNOWN:
					return WriteState.Start;
				case XmlParser.XmlStateType.ELEMENT_NAME:
				case XmlParser.XmlStateType.ELEMENT_NAMESPACE:
					return WriteState.Element;
				case XmlParser.XmlStateType.ATTRIBUTE_NAME:
				case XmlParser.XmlStateType.ATTRIBUTE_VALUE:
					return WriteState.Attribute;
				case XmlParser.XmlStateType.CDATA:
				case XmlParser.XmlStateType.CHARDATA:
				case XmlParser.XmlStateType.TEXT:
					return WriteState.Content;
				case XmlParser.XmlStateType.DTD:
				case XmlParser.XmlStateType.HTML:
				case XmlParser.XmlStateType.XML:
				case XmlParser.XmlStateType.XSD:
				case XmlParser.XmlStateType.XSD1:
				case XmlParser.XmlStateType.XSD2:
				case XmlParser.XmlStateType.XSLT:
					return WriteState.Prolog;
				// Any state not listed is reported as Start, the same as UNKNOWN.
				default:
					return WriteState.Start;

			}
		}
	}

}
