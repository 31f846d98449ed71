using System;
using System.Runtime;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace SELVETIA
{

    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal static class modTextFiles
    {
        /// <summary>
        /// This reads the datatext file in and returns the content. 
        /// </summary>
        /// <param name="strPath">The FileName Must Be Supplied With It's Path</param>
        /// <returns>Returns String Of The Calling Function/Sub</returns>
        internal static string ReadFile(string strPath)
        {
            // Returned unchanged when the read fails, so callers get an empty string for a missing
            // or unreadable file and cannot tell it apart from an empty file.
            string ReadFileRet = "";
            try
            {
                ReadFileRet = System.IO.File.ReadAllText(strPath);
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Any exception, not only a missing file, is reported to the user with this same
                // message and then swallowed.
                Interaction.MsgBox("File Not Found: " + strPath, MsgBoxStyle.OkOnly);
                ProjectData.ClearProjectError();
            }

            return ReadFileRet;
        }
    }
}
