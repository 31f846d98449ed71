/*
 * Lists three mail payload formats for barcode values: MAILTO, MATMSG and SMTP.
 */
namespace Telerik.WinForms.UI.Barcode
{
    public enum MailFormat
    {
        MAILTO,
        MATMSG,
        SMTP
    }
}
