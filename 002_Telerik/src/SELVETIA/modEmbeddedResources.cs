/*
 * Reads a resource embedded in an assembly and returns its whole content as text. The one-argument
 * overload passes the assembly that contains this code to the two-argument one. The name must be
 * the full manifest resource name. If no resource has that name, the stream is null and building
 * the reader throws.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    [StandardModule]
    internal sealed class modEmbeddedResources
    {
        public static string GetEmbeddedResource(string name)
        {
            string embeddedResource = modEmbeddedResources.GetEmbeddedResource(Assembly.GetExecutingAssembly(), name);
            return embeddedResource;
        }

        public static string GetEmbeddedResource(Assembly assembly, string name)
        {
            string result = "";
            Stream manifestResourceStream = assembly.GetManifestResourceStream(name);
            try
            {
                // The reader detects the encoding from the stream, and disposing it also closes
                // the stream.
                StreamReader streamReader = new StreamReader(manifestResourceStream);
                try
                {
                    result = streamReader.ReadToEnd();
                    streamReader.Close();
                }
                finally
                {
                    if (streamReader != null)
                    {
                        ((IDisposable)streamReader).Dispose();
                    }
                }
                manifestResourceStream.Close();
            }
            finally
            {
                if (manifestResourceStream != null)
                {
                    ((IDisposable)manifestResourceStream).Dispose();
                }
            }
            return result;
        }
    }
}
