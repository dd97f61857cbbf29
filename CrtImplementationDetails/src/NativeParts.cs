// Stands in for the native half of the original mixed assembly (the obdera tn XML parser and its
// string/result helpers), which is not here. Nothing in the suite reaches these classes; the parts
// below only let the managed half build, and the parser-backed members report that they are not
// supported.
global using static obdera.NativeFns;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;

namespace obdera
{
	public unsafe partial struct Result
	{
		public sbyte* m_pstr;
	}

	public static unsafe class NativeFns
	{
		public static sbyte* create_string() => (sbyte*)Marshal.AllocHGlobal(1);

		public static void delete_string(sbyte* str) => Marshal.FreeHGlobal((IntPtr)str);

		public static Result* new_result()
		{
			Result* result = (Result*)Marshal.AllocHGlobal(sizeof(Result));
			result->m_pstr = null;
			return result;
		}

		public static void delete_result(Result* result)
		{
			Result.Destroy(result);
			Marshal.FreeHGlobal((IntPtr)result);
		}
	}
}

namespace obdera.tn
{
	public struct XmlParser
	{
		public enum XmlStateType { DONE, UNKNOWN, ELEMENT_NAME, ELEMENT_NAMESPACE, ATTRIBUTE_NAME, ATTRIBUTE_VALUE, CDATA, CHARDATA, TEXT, DTD, HTML, XML, XSD, XSD1, XSD2, XSLT }

		public enum XmlTextFormat { XMLTEXT_DEFAULT }

		private int m_depth;
		private long m_position;
		private XmlStateType m_state;

		public int get_depth() => m_depth;

		public long get_position() => m_position;

		public XmlStateType get_statetype() => m_state;
	}
}

public unsafe partial class XmlCustomWriter
{
	public override void WriteStartDocument() => throw new NotSupportedException();

	public override void WriteStartDocument(bool standalone) => throw new NotSupportedException();

	public override void WriteEndDocument() => throw new NotSupportedException();

	public override void WriteStartElement(string prefix, string localName, string ns) => throw new NotSupportedException();

	public override void WriteEndElement() => throw new NotSupportedException();

	public override void WriteFullEndElement() => throw new NotSupportedException();

	public override void WriteStartAttribute(string prefix, string localName, string ns) => throw new NotSupportedException();

	public override void WriteEndAttribute() => throw new NotSupportedException();

	public override void WriteString(string text) => throw new NotSupportedException();
}

public unsafe partial class CustomStream
{
	public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();

	public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

	public override long Length => throw new NotSupportedException();

	public override long Position
	{
		get => throw new NotSupportedException();
		set => throw new NotSupportedException();
	}
}

public unsafe partial class KSAExtensions
{
	public XPathNodeIterator invoke(string target, XPathNodeIterator request, int timeout, obdera.tn.XmlParser* pcred) => throw new NotSupportedException();

	public XPathNodeIterator login(string target, obdera.tn.XmlParser* pcred) => throw new NotSupportedException();
}
