// Stands in for the support web service proxy (web reference com.telberix.support): its one call,
// upload_usage, is received on this machine, with no network: each upload is stored as an XML file
// in %LOCALAPPDATA%/telberix.support/upload_usage/, its Base64 fields decoded as the service does.
using System;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace BELNELIXSupportWizard.com.telberix.support
{
	public class Service
	{
		public static string UploadFolder
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "telberix.support", "upload_usage"); }
		}

		public string upload_usage(string key, string computer, string user, string dateTime, string productVersion, string driveSerial, string usageXml, string header)
		{
			if (string.IsNullOrEmpty(key))
				throw new ArgumentException("The upload key is missing.");
			Directory.CreateDirectory(UploadFolder);
			var upload = new XElement("upload_usage",
				new XElement("key", key),
				new XElement("computer", Decode(computer)),
				new XElement("user", Decode(user)),
				new XElement("dateTime", Decode(dateTime)),
				new XElement("productVersion", Decode(productVersion)),
				new XElement("driveSerial", driveSerial),
				new XElement("usage", Decode(usageXml)),
				new XElement("header", Decode(header)));
			string file = Path.Combine(UploadFolder, DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N") + ".xml");
			upload.Save(file);
			return Path.GetFileName(file);
		}

		private static string Decode(string base64)
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? string.Empty));
		}
	}
}
