/*
 * Stores a native XmlParser pointer as credentials and offers shorter invoke and login overloads
 * that pass a null last argument and, for invoke, a default timeout.
 */
using System.Xml.XPath;

public unsafe partial class KSAExtensions
{
	private obdera.tn.XmlParser*		m_pcred;
	
	public KSAExtensions()
	{
		m_pcred = null;
	}

	public void SetCredentials(obdera.tn.XmlParser* pcred)
	{
		m_pcred = pcred;
	}

	public XPathNodeIterator invoke(string target, XPathNodeIterator request, int timeout)
	{
		return invoke(target, request, timeout, null);
	}
	
	public XPathNodeIterator invoke(string target, XPathNodeIterator request)
	{
		// With no timeout given, 120 is passed as the timeout.
		return invoke(target, request, 120, null);
	}
	
	public XPathNodeIterator login(string target)
	{
		return login(target, null);
	}
}
