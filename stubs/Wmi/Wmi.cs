// Stands in for WMI (System.Management) where the support wizard asks it for a process's owner:
// "SELECT * FROM Win32_Process WHERE ProcessId = <pid>" and the method GetOwner, answered from
// /proc/<pid>/status (real user id) and /etc/passwd. Declared in the wizard's namespace so that its
// ManagementObjectSearcher is found before the runtime's, which has no WMI here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace BELNELIXSupportWizard
{
	public class ManagementObjectSearcher
	{
		private readonly string query;
		public ManagementObjectSearcher(string queryString) { query = queryString; }

		public IEnumerable<ManagementObject> Get()
		{
			Match m = Regex.Match(query ?? string.Empty, @"^\s*SELECT\s+\*\s+FROM\s+Win32_Process\s+WHERE\s+ProcessId\s*=\s*(\d+)\s*$", RegexOptions.IgnoreCase);
			if (!m.Success)
				throw new InvalidOperationException("Invalid query: " + query);
			string status = "/proc/" + m.Groups[1].Value + "/status";
			if (File.Exists(status))
				yield return new ManagementObject(status);
		}
	}

	public class ManagementObject
	{
		private readonly string statusFile;
		internal ManagementObject(string statusFile) { this.statusFile = statusFile; }

		public object InvokeMethod(string methodName, object[] args)
		{
			if (methodName != "GetOwner")
				throw new InvalidOperationException("Method not found: " + methodName);
			string uid = File.ReadLines(statusFile).First(l => l.StartsWith("Uid:")).Split(new[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];
			string user = File.ReadLines("/etc/passwd").Select(l => l.Split(':')).FirstOrDefault(f => f.Length > 2 && f[2] == uid)?[0];
			if (user == null)
				return 2;
			args[0] = user;
			if (args.Length > 1)
				args[1] = Environment.UserDomainName;
			return 0;
		}
	}
}
