// Stand-in for the capture host's licence client (Galtarix.ASBU.ACLicClnt). There is no licence
// server here: every connection refuses, so no feature, volume or evaluation licence is ever granted.
using System;

namespace Galtarix.ASBU.ACLicClnt
{
	public class LicenseRefusedException : Exception
	{
		public LicenseRefusedException() : base("No licence server is available; the licence is refused.") { }
	}

	public class LicClientInfo
	{
		public string Name { get; set; }

		public int GetAvailableVolume() => 0;
	}

	public class LicClientConnection : IDisposable
	{
		public void Init() => throw new LicenseRefusedException();

		public bool IsEvaluationMode() => false;

		public void CheckForBackgroundException() => throw new LicenseRefusedException();

		public LicClientInfo GetLicenseInfoFromID(int id) => throw new LicenseRefusedException();

		public void SetLicenseName(int id, string name) => throw new LicenseRefusedException();

		public string GetExpireSoonWarning() => string.Empty;

		public int UseVolumeLicense(int id, int count, ref int challenge) => throw new LicenseRefusedException();

		public void Dispose() { }
	}

	public class LicClientClusteredConnection : LicClientConnection
	{
		public LicClientClusteredConnection(string host) { }

		public void RequestClusteredFeatureLicenses(int feature, int count, ref int usedFloating) => throw new LicenseRefusedException();
	}
}
