// Stands in for the Windows Firewall COM objects (NetFwTypeLib, ProgIDs HNetCfg.FwPolicy2 and
// HNetCfg.FWRule): the rules are kept where Windows keeps them, as values of
// HKLM\SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\FirewallRules
// ("v2.10|Action=Allow|Active=TRUE|Name=...|"), here in the runtime's registry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace NetFwTypeLib
{
	public enum NET_FW_ACTION_ { NET_FW_ACTION_BLOCK = 0, NET_FW_ACTION_ALLOW = 1, NET_FW_ACTION_MAX = 2 }

	public interface INetFwRule
	{
		string Name { get; set; }
		NET_FW_ACTION_ Action { get; set; }
		bool Enabled { get; set; }
	}

	public interface INetFwRules : IEnumerable
	{
		int Count { get; }
		void Add(INetFwRule rule);
		void Remove(string name);
	}

	public interface INetFwPolicy2
	{
		INetFwRules Rules { get; }
	}

	public class FwRule : INetFwRule
	{
		public string Name { get; set; }
		public NET_FW_ACTION_ Action { get; set; }
		public bool Enabled { get; set; }
	}

	public class FwPolicy2 : INetFwPolicy2
	{
		public INetFwRules Rules { get; } = new FwRules();
	}

	internal class FwRules : INetFwRules
	{
		private const string KeyName = @"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\FirewallRules";

		private static List<INetFwRule> Read()
		{
			var rules = new List<INetFwRule>();
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyName))
			{
				if (key == null)
					return rules;
				foreach (string id in key.GetValueNames())
				{
					var fields = ((key.GetValue(id) as string) ?? string.Empty).Split('|').Select(f => f.Split(new[] { '=' }, 2)).Where(f => f.Length == 2).ToDictionary(f => f[0], f => f[1]);
					string name, action, active;
					fields.TryGetValue("Name", out name);
					fields.TryGetValue("Action", out action);
					fields.TryGetValue("Active", out active);
					rules.Add(new FwRule { Name = name, Action = action == "Allow" ? NET_FW_ACTION_.NET_FW_ACTION_ALLOW : NET_FW_ACTION_.NET_FW_ACTION_BLOCK, Enabled = active == "TRUE" });
				}
			}
			return rules;
		}

		public int Count { get { return Read().Count; } }

		public void Add(INetFwRule rule)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyName))
				key.SetValue("{" + Guid.NewGuid().ToString().ToUpper() + "}", "v2.10|Action=" + (rule.Action == NET_FW_ACTION_.NET_FW_ACTION_ALLOW ? "Allow" : "Block") + "|Active=" + (rule.Enabled ? "TRUE" : "FALSE") + "|Name=" + rule.Name + "|");
		}

		public void Remove(string name)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyName, true))
				if (key != null)
					foreach (string id in key.GetValueNames())
						if (((key.GetValue(id) as string) ?? string.Empty).Contains("|Name=" + name + "|"))
							key.DeleteValue(id);
		}

		public IEnumerator GetEnumerator() { return Read().GetEnumerator(); }
	}

	/// <summary>
	/// COM activation by ProgID for the two firewall classes; any other ProgID goes to the runtime.
	/// </summary>
	public static class ComTypes
	{
		public static Type GetTypeFromProgID(string progID)
		{
			switch (progID)
			{
				case "HNetCfg.FwPolicy2": return typeof(FwPolicy2);
				case "HNetCfg.FWRule": return typeof(FwRule);
				default: return Type.GetTypeFromProgID(progID);
			}
		}
	}
}

namespace BELNELIXSupportWizard
{
	/// <summary>
	/// Lets the wizard's Type.GetTypeFromProgID reach the firewall classes above.
	/// </summary>
	public static class Type
	{
		public static System.Type GetTypeFromProgID(string progID) { return NetFwTypeLib.ComTypes.GetTypeFromProgID(progID); }
	}
}
