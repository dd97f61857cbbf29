using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Galtarix.Security;
using Xunit;

namespace RpmsgDecryptor.Tests;

// Main ends with Environment.Exit, so the program runs in its own Mono process; Linux keeps the low byte of the exit code.
public class RpmsgDecryptorTests : IDisposable
{
	private readonly string _dir = Path.Combine(Path.GetTempPath(), "rpmsg_" + Guid.NewGuid().ToString("N"));
	private static readonly byte[] Message = Encoding.UTF8.GetBytes("Subject: Q3\r\n\r\nGr\u00fc\u00dfe\0\u0001");

	public RpmsgDecryptorTests() => Directory.CreateDirectory(_dir);

	public void Dispose() => Directory.Delete(_dir, true);

	private string P(string name) => Path.Combine(_dir, name);

	private static int Code(int exitCode) => exitCode & 0xFF;

	private static string Token(string plain)
	{
		Assert.Equal(0, (int)Encryption.EncryptString(plain, out string cipher));
		return cipher;
	}

	// a protected file in the Information Protection stand-in's format
	private string Protect(string name, string owner, string rights)
	{
		File.WriteAllText(P(name), $"MIP-PROTECTED\nOwner: {owner}\nRights: {rights}\n\n{Convert.ToBase64String(Message)}\n");
		return P(name);
	}

	private int Run(params string[] args)
	{
		string exe = typeof(Encryption).Assembly.Location;
		var psi = new ProcessStartInfo("mono", string.Join(" ", new[] { exe }.Concat(args).Select(a => "\"" + a + "\"")))
		{
			UseShellExecute = false, WorkingDirectory = _dir, RedirectStandardOutput = true, RedirectStandardError = true
		};
		using (var p = Process.Start(psi))
		{
			var err = p.StandardError.ReadToEndAsync();
			p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			err.Wait();
			return p.ExitCode;
		}
	}

	private int Decrypt(string input, string output, string user, string token) =>
		Run("-input", input, "-output", output, "-user", user, "-clientId", "app-1", "-token", token);

	[Fact]
	public void Rpmsg_DecryptedToPlainMessage()
	{
		string input = Protect("mail.rpmsg", "owner@contoso.com", "VIEW,EXTRACT");
		Assert.Equal(0, Decrypt(input, P("mail.msg"), "alice@contoso.com", Token("access-token")));
		Assert.Equal(Message, File.ReadAllBytes(P("mail.msg")));
	}

	[Fact]
	public void OtherProtectedFile_OwnerRemovesProtection()
	{
		string input = Protect("report.docx", "alice@contoso.com", "");
		Assert.Equal(0, Decrypt(input, P("plain.docx"), "ALICE@contoso.com", Token("access-token")));
		Assert.Equal(Message, File.ReadAllBytes(P("plain.docx")));
	}

	[Fact]
	public void MissingArguments_ExitWithTheirCodes()
	{
		Assert.Equal(Code(70001), Run());
		Assert.Equal(Code(70002), Run("-input", "a.rpmsg"));
		Assert.Equal(Code(70003), Run("-input", "a.rpmsg", "-output", "a.msg"));
		Assert.Equal(Code(70004), Run("-input", "a.rpmsg", "-output", "a.msg", "-user", "u"));
		Assert.Equal(Code(70005), Run("-input", "a.rpmsg", "-output", "a.msg", "-user", "u", "-clientId", "c"));
	}

	[Fact]
	public void MissingInputFile_Exits70000()
	{
		Assert.Equal(Code(70000), Decrypt(P("none.rpmsg"), P("none.msg"), "alice@contoso.com", Token("access-token")));
		Assert.False(File.Exists(P("none.msg")));
	}

	[Fact]
	public void FailedDecryption_TokenOrRights()
	{
		string input = Protect("mail.rpmsg", "owner@contoso.com", "VIEW");
		Assert.Equal(Code(70006), Decrypt(input, P("a.msg"), "alice@contoso.com", "not-a-cipher"));
		Assert.Equal(Code(70000), Decrypt(input, P("a.msg"), "alice@contoso.com", Token("access-token")));
		Assert.False(File.Exists(P("a.msg")));
	}
}
