// Stand-in for the capture host's login assembly Galtarix.DBLite.dll (capture 10.2 and later), which
// the capture login check loads by reflection. It checks a user ID and password against the logins
// of the capture server folder stand-in: <ServerPath>/Config/DBLite.xml, <DBLite><Login UserID Password/></DBLite>,
// where ServerPath is the registry value HKLM\SOFTWARE\Galtarix Image Products\Ascent Capture\3.0\ServerPath.
using System;
using System.IO;
using System.Security;
using System.Xml;
using Microsoft.Win32;

namespace Galtarix.Capture.DBLite
{
	public class Login2
	{
		/// <summary>Returns when the login is good; throws on an unknown user or a wrong password.</summary>
		public void ValidateUser2(string userId, string password)
		{
			string serverPath;
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Galtarix Image Products\Ascent Capture\3.0"))
			{
				serverPath = key?.GetValue("ServerPath") as string;
			}
			if (string.IsNullOrEmpty(serverPath))
				throw new InvalidOperationException("The capture server path is not set.");

			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(serverPath, "Config", "DBLite.xml"));
			foreach (XmlElement login in doc.SelectNodes("/DBLite/Login"))
			{
				if (string.Equals(login.GetAttribute("UserID"), userId, StringComparison.OrdinalIgnoreCase))
				{
					if (login.GetAttribute("Password") == password)
						return;
					throw new SecurityException("Wrong password for user " + userId + ".");
				}
			}
			throw new SecurityException("Unknown user " + userId + ".");
		}
	}
}
