using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Microsoft.Win32;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

/// <summary>
/// The tool as the README setup step leaves it, for the whole test process (brand and paths are
/// fixed at first use): PRINOLOR brand (AEFI in the AEFI test assembly), a temp registry pointing
/// at a copy of the sample settings,
/// the capture server stand-in, and the message server stand-in on a free 127.0.0.1 port with
/// queue CAPTURE.
/// </summary>
internal static class Tool
{
	public static readonly string Root = Path.Combine(Path.GetTempPath(), "cfgtool_" + Guid.NewGuid().ToString("N"));
	public static readonly string ConfigDir = Path.Combine(Root, "Config");
	public static readonly bool IsPRINOLOR = !typeof(Tool).Assembly.GetName().Name.Contains("AEFI");
	public static readonly string Url;
	public static readonly string Opened = Path.Combine(Root, "opened.txt");
	public static readonly PrinolorServer.MessageServer Server;
	private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

	static Tool()
	{
		Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
		// NET (service manager stand-in) from the output folder; xdg-open records what the tool opens
		string shell = Path.Combine(Root, "shell");
		Directory.CreateDirectory(shell);
		File.WriteAllText(Path.Combine(shell, "xdg-open"), "#!/bin/sh\nprintf '%s\\n' \"$1\" >> " + Opened + "\n");
		System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(shell, "xdg-open")).WaitForExit();
		Environment.SetEnvironmentVariable("PATH", shell + Path.PathSeparator + Bin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
		Copy(Path.Combine(Bin, "samples"), ConfigDir);
		Copy(Path.Combine(Bin, "CaptureServer"), Path.Combine(Root, "CaptureServer"));
		var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		listener.Start();
		int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		Url = "http://127.0.0.1:" + port;
		Directory.CreateDirectory(Path.Combine(Root, "messages", "queues", "CAPTURE"));
		Server = new PrinolorServer.MessageServer(Path.Combine(Root, "messages"), port);
		if (!IsPRINOLOR)
			Server.InterfaceType = "MC";
		Server.Start();
		// the sample connections point at the message server
		foreach (string name in new[] { "PRINOLORConnector2.xml", "KIC-ED-KCPlugIn.xml" })
		{
			string file = Path.Combine(ConfigDir, name);
			File.WriteAllText(file, File.ReadAllText(file).Replace("http://127.0.0.1:25082", Url).Replace("http://127.0.0.1:25086", Url));
		}
		foreach (string brand in new[] { @"SOFTWARE\Obdera\CaptureConnector", @"SOFTWARE\Galtarix\KIC-ED\KCPlugIn" })
		using (RegistryKey key = Registry.LocalMachine.CreateSubKey(brand))
		{
			key.SetValue("ConfigPath", ConfigDir);
			key.SetValue("XmlTypesPath", Path.Combine(Root, "XmlTypes"));
			key.SetValue("SchemasPath", Path.Combine(Root, "Schemas"));
		}
		using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Galtarix Image Products\Ascent Capture\3.0"))
		{
			key.SetValue("ServerPath", Path.Combine(Root, "CaptureServer"));
			key.SetValue("ExePath", Bin);
		}
		BrandProviderRegistry.IsPRINOLOR = IsPRINOLOR;
	}

	public static string ConfigFile => BrandProviderRegistry.Instance().GetConfigFilePath();

	/// <summary>The configuration as the file holds it now.</summary>
	public static ConfigInfo Saved() => ConfigInfo.Load();

	private static void Copy(string source, string target)
	{
		foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
		{
			string to = target + file.Substring(source.Length);
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(file, to, true);
		}
	}
}

/// <summary>
/// Runs a form the way a user does, on a UI thread of its own: message boxes are answered (text
/// recorded) and each further modal dialog the code opens is handed to the next given action,
/// which fills it in and presses its buttons.
/// </summary>
internal static class Ui
{
	public static readonly List<string> Messages = new List<string>();
	/// <summary>Whether message boxes are answered OK/Yes (else Cancel/No).</summary>
	public static bool Accept = true;

	public static void Run(Action body, params Action<Form>[] dialogs)
	{
		Messages.Clear();
		Accept = true;
		Exception error = null;
		string seen = "";
		var thread = new Thread(() =>
		{
			var pending = new Queue<Action<Form>>(dialogs);
			var handled = new HashSet<Form>();
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				seen = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Modal ? "*" : "")));
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (!form.Visible || !form.Modal || !handled.Add(form))
						continue;
					if (form.GetType().Name == "MessageBoxForm")
					{
						Messages.Add((string)Field(form, "msgbox_text"));
						bool yesNo = Field(form, "msgbox_buttons").ToString().StartsWith("Yes");
						form.DialogResult = Accept ? (yesNo ? DialogResult.Yes : DialogResult.OK) : (yesNo ? DialogResult.No : DialogResult.Cancel);
					}
					else if (pending.Count == 0)
					{
						// a dialog the test does not expect (e.g. an error dialog): noted and closed
						Messages.Add(form.GetType().Name + ": " + form.Text);
						form.Close();
					}
					else
					{
						// posted, so that a dialog it opens in turn is handled by later ticks
						Action<Form> act = pending.Dequeue();
						form.BeginInvoke(new Action(() =>
						{
							try { act(form); }
							catch (Exception x) { error = error ?? x; form.Close(); }
						}));
					}
				}
			};
			timer.Start();
			try { body(); }
			catch (Exception x) { error = x; }
			timer.Stop();
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		if (!thread.Join(60000))
			throw new TimeoutException("the form did not finish: " + seen);
		if (error != null)
			throw new TargetInvocationException(error);
	}

	private class ControlContext : SynchronizationContext
	{
		private readonly Control _control;
		public ControlContext(Control control) => _control = control;
		public override void Post(SendOrPostCallback d, object state) => _control.BeginInvoke(d, state);
		public override void Send(SendOrPostCallback d, object state) => _control.Invoke(d, state);
	}

	/// <summary>Shows a form without blocking (its Load runs).</summary>
	public static T Open<T>(T form) where T : Form
	{
		form.Show();
		Application.DoEvents();
		// background workers of the form report back to this thread (Mono's WinForms context
		// posts to the first UI thread of the process only)
		SynchronizationContext.SetSynchronizationContext(new ControlContext(form));
		return form;
	}

	public static object Field(object o, string name)
	{
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null)
				return f.GetValue(o);
		}
		throw new MissingFieldException(o.GetType().Name, name);
	}

	public static T Get<T>(object o, string name) => (T)Field(o, name);

	/// <summary>Calls a handler or method of the form by name (as a click, menu link or key does).</summary>
	public static object Call(object o, string name, params object[] args)
	{
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
				.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
			if (m != null)
			{
				try { return m.Invoke(o, args); }
				catch (TargetInvocationException x) { throw x.InnerException; }
			}
		}
		throw new MissingMethodException(o.GetType().Name, name);
	}

	/// <summary>Presses a link of the main window's task bar.</summary>
	public static void Link(Form form, string handler) => Call(form, handler, null, null);

	public static void Click(object form, string button) => Get<Button>(form, button).PerformClick();
}
