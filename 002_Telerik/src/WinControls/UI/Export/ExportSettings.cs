/*
 * Holds the options for a PDF export: page size and margins, how fonts are handled, document
 * metadata and a list of keywords. The nested PDF class is a property bag in which each accessor
 * reads or writes one backing field, with no validation or conversion. The four permission flags
 * have no backing fields: they return fixed values and discard whatever is assigned. The keyword
 * list is created on first use by either the Keywords getter or AddKeyword, so the two can be
 * called in any order and share one instance.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;


using Telerik.Apoc.Render.Pdf;

namespace Telerik.WinControls.UI.Export
{
    /// <summary>
    /// The outer class declares no members of its own and only serves as the container for the
    /// nested settings type, which is reached as ExportSettings.PDF.
    /// </summary>
    public class ExportSettings
    {
        #region Nested Types

        /// <summary>
        /// A new instance starts as an A4 portrait page in millimetres (210 by 297), with 10 mm
        /// left and right margins and zero top, bottom, header and footer margins.
        /// </summary>
        public class PDF
        {
            #region Fields

            /// <summary>
            /// Width and height are stored as given, so a caller can swap them for landscape or set
            /// zero or negative values with nothing here rejecting them.
            /// </summary>
            private int _pageWidth = 210;
            private int _pageHeight = 297;
            /// <summary>
            /// Margins are plain integers with no unit conversion and no check that they fit the
            /// page; with the defaults, the left and right margins of 10 leave 190 of the 210
            /// width.
            /// </summary>
            private int _pageTopMargin = 0;
            private int _pageBottomMargin = 0;
            private int _pageLeftMargin = 10;
            private int _pageRightMargin = 10;
            private int _pageHeaderMargin = 0;
            private int _pageFooterMargin = 0;
            /// <summary>
            /// Fonts default to being embedded in the output unless a caller picks another FontType
            /// value.
            /// </summary>
            private FontType _pdfFontType = FontType.Embed;
            /// <summary>
            /// The metadata strings start as null, and nothing in this class turns null into an
            /// empty string.
            /// </summary>
            private string _pdfAuthor;
            private string _pdfTitle;
            private string _pdfSubject;
            private string _pdfCreator;
            private string _pdfProducer;
            /// <summary>
            /// This field stays null until the Keywords getter or AddKeyword first touches it.
            /// </summary>
            private System.Collections.Specialized.StringCollection _pdfKeywords;

            #endregion

            #region Properties

            /// <summary>
            /// Gets or sets the width of the pdf page. The supported dimentions are in mm. 
            /// </summary>
            /// <example>
            /// <code>
            /// PDF.PageWidth = 210;
            /// PDF.PageHeight = 297;
            /// </code>
            /// </example>
            public int PageWidth
            {
                get
                {
                    return this._pageWidth;
                }
                set
                {
                    this._pageWidth = value;
                }
            }

            /// <summary>
            /// Gets or sets the height of the pdf page. The supported dimentions are in mm. 
            /// </summary>
            /// <example>
            /// <code>
            /// PDF.PageWidth = 210;
            /// PDF.PageHeight = 297;
            /// </code>
            /// </example>
            public int PageHeight
            {
                get
                {
                    return this._pageHeight;
                }
                set
                {
                    this._pageHeight = value;
                }
            }

            public int PageTopMargin
            {
                get
                {
                    return this._pageTopMargin;
                }
                set
                {
                    // The setter accepts any integer, so a top margin larger than the page height
                    // is stored unchanged.
                    this._pageTopMargin = value;
                }
            }

            public int PageBottomMargin
            {
                get
                {
                    return this._pageBottomMargin;
                }
                set
                {
                    this._pageBottomMargin = value;
                }
            }

            public int PageLeftMargin
            {
                get
                {
                    return this._pageLeftMargin;
                }
                set
                {
                    this._pageLeftMargin = value;
                }
            }

            public int PageRightMargin
            {
                get
                {
                    return this._pageRightMargin;
                }
                set
                {
                    this._pageRightMargin = value;
                }
            }

            public int PageHeaderMargin
            {
                get
                {
                    return this._pageHeaderMargin;
                }
                set
                {
                    this._pageHeaderMargin = value;
                }
            }

            public int PageFooterMargin
            {
                get
                {
                    return this._pageFooterMargin;
                }
                set
                {
                    this._pageFooterMargin = value;
                }
            }

            /// <summary>
            /// Gets or sets the type of the font used for the text elements.
            /// </summary>
            public FontType FontType
            {
                get
                {
                    return this._pdfFontType;
                }
                set
                {
                    this._pdfFontType = value;
                }
            }

            /// <summary>
            /// Hidden from the designer property grid and from IntelliSense, and flagged obsolete
            /// so that code using it gets a compiler warning.
            /// </summary>
            [BrowsableAttribute(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete("This property will no longer be available, due to security improvements in the codebase of the PDF export library.")]
            public bool EnableAdd
            {
                get
                {
                    // The value is fixed, so reading this property after setting it to true still
                    // returns false.
                    return false;
                }
                // The empty setter lets existing code that assigns this property keep compiling
                // while the assigned value is discarded.
                set
                {
                }
            }

            [BrowsableAttribute(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete("This property will no longer be available, due to security improvements in the codebase of the PDF export library.")]
            public bool EnableCopy
            {
                get
                {
                    // Copying is always reported as allowed, whatever was assigned.
                    return true;
                }
                set
                {
                }
            }

            [BrowsableAttribute(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete("This property will no longer be available, due to security improvements in the codebase of the PDF export library.")]
            public bool EnableModify
            {
                get
                {
                    // Modification is always reported as not allowed, whatever was assigned.
                    return false;
                }
                set
                {
                }
            }

            [BrowsableAttribute(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Obsolete("This property will no longer be available, due to security improvements in the codebase of the PDF export library.")]
            public bool EnablePrinting
            {
                get
                {
                    // Printing is always reported as allowed, and like the other flags this value
                    // never reaches a field.
                    return true;
                }
                set
                {
                }
            }

            /// <summary>
            /// Gets or sets the Author PDF metadata property.
            /// </summary>
            public string Author
            {
                get
                {
                    // Returns null until a value has been assigned.
                    return this._pdfAuthor;
                }
                set
                {
                    this._pdfAuthor = value;
                }
            }

            /// <summary>
            /// Gets or sets the Title PDF metadata property.
            /// </summary>
            public string Title
            {
                get
                {
                    return this._pdfTitle;
                }
                set
                {
                    this._pdfTitle = value;
                }
            }

            /// <summary>
            /// Gets or sets the Subject PDF metadata property.
            /// </summary>
            public string Subject
            {
                get
                {
                    return this._pdfSubject;
                }
                set
                {
                    this._pdfSubject = value;
                }
            }

            /// <summary>
            /// Gets or sets the Creator PDF metadata property.
            /// </summary>
            public string Creator
            {
                get
                {
                    return this._pdfCreator;
                }
                set
                {
                    this._pdfCreator = value;
                }
            }

            /// <summary>
            /// Gets or sets the Producer PDF metadata property.
            /// </summary>
            public string Producer
            {
                get
                {
                    return this._pdfProducer;
                }
                set
                {
                    this._pdfProducer = value;
                }
            }

            /// <summary>
            /// Gets the collection of keywords in the Keywords PDF metadata property.
            /// </summary>
            public StringCollection Keywords
            {
                // There is no setter, so callers change the keywords by editing the returned
                // collection, and every read returns that same instance.
                get
                {
                    // Creating the collection here means a caller never gets null back, even when
                    // no keyword was ever added.
                    if (this._pdfKeywords == null)
                    {
                        this._pdfKeywords = new StringCollection();
                    }
                    return this._pdfKeywords;
                }
            }

            /// <summary>
            /// Adds a value in the Keywords collection.
            /// </summary>
            public void AddKeyword(string keyword)
            {
                // This null check repeats the one in the Keywords getter, so calling AddKeyword
                // before any read of Keywords does not fail.
                if (this._pdfKeywords == null)
                {
                    this._pdfKeywords = new System.Collections.Specialized.StringCollection();
                }
                // StringCollection accepts duplicates and null, so adding the same keyword twice
                // stores two entries.
                this._pdfKeywords.Add(keyword);
            }

            #endregion
        }

        #endregion
    }
}
