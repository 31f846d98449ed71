// Stands in for PowerShell (System.Management.Automation) as the support wizard uses it: a runspace
// whose pipeline runs one script, Get-AuthenticodeSignature "<file>", answered from the file's
// Authenticode certificate read by the runtime.
using System;
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

namespace System.Management.Automation
{
	public enum SignatureStatus { Valid, UnknownError, NotSigned, HashMismatch, NotTrusted, NotSupportedFileFormat, Incompatible }

	public class Signature
	{
		public X509Certificate2 SignerCertificate { get; internal set; }
		public SignatureStatus Status { get; internal set; }
		public string Path { get; internal set; }
	}

	public class PSObject
	{
		public PSObject(object obj) { BaseObject = obj; }
		public object BaseObject { get; }
	}

	public class RuntimeException : Exception
	{
		public RuntimeException(string message) : base(message) { }
	}
}

namespace System.Management.Automation.Runspaces
{
	public class RunspaceConfiguration
	{
		public static RunspaceConfiguration Create() { return new RunspaceConfiguration(); }
	}

	public static class RunspaceFactory
	{
		public static Runspace CreateRunspace(RunspaceConfiguration configuration) { return new Runspace(); }
	}

	public class Runspace : IDisposable
	{
		public void Open() { }
		public void Close() { }
		public Pipeline CreatePipeline() { return new Pipeline(); }
		public void Dispose() { }
	}

	public class CommandCollection : Collection<string>
	{
		public void AddScript(string scriptContents) { Add(scriptContents); }
	}

	public class Pipeline : IDisposable
	{
		public CommandCollection Commands { get; } = new CommandCollection();

		public Collection<PSObject> Invoke()
		{
			var results = new Collection<PSObject>();
			foreach (string script in Commands)
			{
				Match m = Regex.Match(script, "^\\s*Get-AuthenticodeSignature\\s+(?:-FilePath\\s+)?(?:\"([^\"]*)\"|'([^']*)'|(\\S+))\\s*$", RegexOptions.IgnoreCase);
				if (!m.Success)
					throw new RuntimeException("The term '" + script.Trim() + "' is not recognized as the name of a cmdlet.");
				string path = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
				results.Add(new PSObject(GetSignature(path)));
			}
			return results;
		}

		private static Signature GetSignature(string path)
		{
			var signature = new Signature { Path = path, Status = SignatureStatus.NotSigned };
			try
			{
				var certificate = new X509Certificate2(X509Certificate.CreateFromSignedFile(path));
				signature.SignerCertificate = certificate;
				signature.Status = certificate.Verify() ? SignatureStatus.Valid : SignatureStatus.NotTrusted;
			}
			catch (CryptographicException)
			{
			}
			return signature;
		}

		public void Dispose() { }
	}
}
