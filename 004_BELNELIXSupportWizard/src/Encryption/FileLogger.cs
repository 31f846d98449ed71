using BELNELIXSupportWizard;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using static Encryption.DriverSetup;

namespace Encryption
{
    class FileLogger : LoggerImplementation
    {
        public override void LogError(string error)
        {
            try
            {
                string logPath = DriverSetup.GetLogFilePath();
                WriteXmlLogEntry(error, logPath);
            }
            catch (Exception) { }
        }

        internal void AppendLogLines(string txt, string path)
        {
            try
            {
                // Creates the file empty so the read below has something to open.
                if (!File.Exists(path))
                {
                    File.Create(path).Close();
                }
                List<string> list = new List<string>();
                // Locking on this only serialises callers sharing this FileLogger instance;
                // separate instances or processes are not excluded.
                lock (this)
                {
                    if (File.Exists(path))
                    {
                        using (StreamReader reader = new StreamReader(path))
                        {
                            string readString = null;
                            do
                            {
                                readString = reader.ReadLine();
                                list.Add(readString);
                            }
                            while (readString != null);
                        }
                    }
                    // Keeps at most the last 5000 lines read; e.g. 5200 lines read gives count
                    // 200, so lines 200 onward are rewritten. The trailing null from end of file
                    // counts toward the 5000.
                    int count = 0;
                    if (list.Count > 5000)
                    {
                        count = list.Count - 5000;
                    }

                    using (StreamWriter writer = new StreamWriter(path, false))
                    {
                        for (int i = count; i < list.Count; i++)
                        {
                            // The loop adds the null that ends the read, so it is skipped here
                            // rather than written as an empty line.
                            if (list[i] != null)
                            {
                                writer.WriteLine(list[i]);
                            }
                        }
                        // Write, not WriteLine, so the new text ends without a newline unless txt
                        // carries one; the next call's ReadLine still picks it up as a line.
                        writer.Write(txt);
                    }
                }
            }
            catch (Exception) { }
        }


        public void WriteXmlLogEntry(string txt, string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    File.Create(path).Close();
                }

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.OmitXmlDeclaration = true;
                settings.Indent = true;

                StringBuilder sb = new StringBuilder();

                using (StringWriter stringWriter = new StringWriter(sb))
                {
                    using (XmlWriter writer = XmlWriter.Create(stringWriter, settings))
                    {
                        writer.WriteStartElement("lension");
                        writer.WriteElementString("DateTime", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff"));
                        writer.WriteElementString("Details", txt);
                        writer.WriteEndElement();
                    }
                }

                // Appends one indented element per call with no declaration or root, so the file
                // is a sequence of fragments, not a single XML document.
                using (StreamWriter stream = new StreamWriter(path, true, Encoding.UTF8))
                {
                    stream.WriteLine(sb.ToString());
                }
            }
            catch (Exception ex) { }
        }
    }

}
