/*
 * Provides a read-only, non-seekable Stream tied to a native XmlParser. It owns a native Result
 * that is allocated in the constructor and freed on disposal. Writing, SetLength and Flush throw
 * NotSupportedException. The text format starts at the parser default until SetTextFormat changes
 * it. CustomSchemaSet extends XmlSchemaSet with element and namespace strings and a mutex that it
 * creates itself.
 */
using System;
using System.IO;
using obdera;
using obdera.tn;

public unsafe partial class CustomStream : Stream
{
	private XmlParser*				m_pars;
	private XmlParser.XmlTextFormat	m_format;
	private Result*					m_pres;

	public CustomStream()
	{
		m_pres = new_result();
		m_pars = null;
		m_format = XmlParser.XmlTextFormat.XMLTEXT_DEFAULT;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				if (m_pres != null)
				{
					delete_result(m_pres);
					// Nulling after the delete keeps a repeated Dispose from freeing the Result
					// twice.
					m_pres = null;
				}
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
	
	public void SetTextFormat(XmlParser.XmlTextFormat format)
	{
		m_format = format;
	}

	public override void SetLength(long value)
	{
		throw new NotSupportedException();
	}

	public override void Write(byte[] buffer, int offset, int count)
	{
		throw new NotSupportedException();
	}

	public override void WriteByte(byte value)
	{
		throw new NotSupportedException();
	}

	public override bool CanRead
    {
        get { return true; }
    }
    
    public override bool CanSeek
    {
        get { return false; }
    }

    public override bool CanTimeout
    {
        get { return true; }
    }

    public override bool CanWrite
    {
        get { return false; }
    }

    public override int ReadTimeout
    {
        get 
        {
			// 100 seconds expressed in milliseconds; there is no setter.
			return 100 * 1000;
        }
	}
    
    public override int WriteTimeout
    {
        get 
        {
			// 60 seconds in milliseconds; the setter below discards any value assigned.
			return 60 * 1000;
        }
        set
        {}
    }
    
    public override void Flush()
    {
		throw new NotSupportedException();
    }
}

public unsafe class CustomSchemaSet : System.Xml.Schema.XmlSchemaSet
{
	public string							m_element;
	public string							m_namespace;
	public System.Threading.Mutex			m_mutex;

	public CustomSchemaSet() : base()
	{
		m_mutex = new System.Threading.Mutex();
	}
}
