using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    /// <summary>
    /// Units for modMemoryUsage.ConvertBytes; the value is the power of 1024.
    /// </summary>
    public enum convTo
    {
        B = 0,
        KB = 1,
        MB = 2,
        GB = 3,
        TB = 4
    }

    public enum MemoryType
    {
        WorkingSet64,
        PagedMemorySize64,
        VirtualMemorySize64
    }

    /// <summary>
    /// Severity markers for ExceptionOf.
    /// </summary>
    public sealed class Critical
    {
    }

    public sealed class Warning
    {
    }

    /// <summary>
    /// An exception tagged with a severity marker type, e.g. ExceptionOf&lt;Critical&gt;.
    /// </summary>
    public class ExceptionOf<T> : Exception
    {
        public ExceptionOf(string message) : base(message)
        {
        }
    }

    internal static class FileHelper
    {
        /// <summary>
        /// Copies a file without blocking the caller; an existing target is overwritten.
        /// </summary>
        public static async Task CopyAsync(string sourceFile, string destinationFile)
        {
            using (FileStream sourceStream = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, true))
            {
                using (FileStream destinationStream = new FileStream(destinationFile, FileMode.Create, FileAccess.Write, FileShare.None, 4096, true))
                {
                    await sourceStream.CopyToAsync(destinationStream);
                }
            }
        }
    }

    public class QBBOdbc
    {
        private QBBDal m_QBBDal;

        public QBBOdbc(QBBDal oQBBDal)
        {
            m_QBBDal = oQBBDal;
        }

        /// <summary>
        /// Opens a company file in QuickBooks: with the QuickBooks.Program setting (a program in the
        /// program folder) that program gets the file; without it the file association opens it.
        /// </summary>
        public static System.Diagnostics.Process OpenCompanyFile(System.Diagnostics.ProcessStartInfo startInfo)
        {
            string program = System.Configuration.ConfigurationManager.AppSettings["QuickBooks.Program"];
            if (!string.IsNullOrEmpty(program))
            {
                startInfo.Arguments = "\"" + startInfo.FileName + "\"";
                startInfo.FileName = Path.Combine(Application.StartupPath, program);
                startInfo.UseShellExecute = false;
            }
            return System.Diagnostics.Process.Start(startInfo);
        }

        /// <summary>
        /// A company file is open when its .TLG file exists and cannot be opened for shared read.
        /// </summary>
        public static bool isDFQOpen(string dfq)
        {
            bool result = false;
            string tlgFilePath = dfq + ".TLG";
            if (File.Exists(tlgFilePath))
            {
                try
                {
                    using (FileStream fileStream = File.Open(tlgFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        fileStream.Close();
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    result = true;
                    ProjectData.ClearProjectError();
                }
            }
            return result;
        }
    }

    /// <summary>
    /// RichTextBox that can print its contents.
    /// </summary>
    public class myRichTextBoxEx : RichTextBox
    {
        public void PrintRichTextContents()
        {
            System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
            string[] lines = this.Lines;
            int lineIndex = 0;
            printDocument.PrintPage += (sender, e) =>
            {
                float y = e.MarginBounds.Top;
                float lineHeight = this.Font.GetHeight(e.Graphics);
                while (lineIndex < lines.Length && y + lineHeight <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lines[lineIndex], this.Font, System.Drawing.Brushes.Black, e.MarginBounds.Left, y);
                    y += lineHeight;
                    lineIndex++;
                }
                e.HasMorePages = lineIndex < lines.Length;
            };
            using (PrintDialog printDialog = new PrintDialog { Document = printDocument })
            {
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    printDocument.Print();
                }
            }
        }
    }

    /// <summary>
    /// Shows the VB source generated for a table.
    /// </summary>
    public class CodeViewer : Form
    {
        internal TextBox txtSourceCode;

        public CodeViewer()
        {
            txtSourceCode = new TextBox();
            txtSourceCode.Multiline = true;
            txtSourceCode.ScrollBars = ScrollBars.Both;
            txtSourceCode.WordWrap = false;
            txtSourceCode.Dock = DockStyle.Fill;
            txtSourceCode.Font = new System.Drawing.Font("Courier New", 9.75f);
            this.Controls.Add(txtSourceCode);
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Name = "CodeViewer";
            this.Text = "Code Viewer";
        }
    }
}

namespace SELVETIA.My
{
    internal sealed partial class MyProject
    {
        internal sealed partial class MyForms
        {
            /// <summary>
            /// Returns the existing form unless it is missing or disposed; otherwise creates it,
            /// refusing a form whose constructor asks for itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden]
            private static T Create__Instance__<T>(T Instance) where T : Form, new()
            {
                if (Instance == null || Instance.IsDisposed)
                {
                    if (m_FormBeingCreated != null)
                    {
                        if (m_FormBeingCreated.ContainsKey(typeof(T)))
                        {
                            throw new InvalidOperationException("The form referred to itself during construction from a default instance.");
                        }
                    }
                    else
                    {
                        m_FormBeingCreated = new System.Collections.Hashtable();
                    }
                    m_FormBeingCreated.Add(typeof(T), null);
                    try
                    {
                        return new T();
                    }
                    catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
                    {
                        throw new InvalidOperationException(ex.InnerException.Message, ex.InnerException);
                    }
                    finally
                    {
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                return Instance;
            }
        }
    }
}
