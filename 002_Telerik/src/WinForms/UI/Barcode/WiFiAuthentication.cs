/*
 * Lists three Wi-Fi authentication kinds for barcode values: WEP, WPA and nopass.
 */
namespace Telerik.WinForms.UI.Barcode
{
    public enum WiFiAuthentication
    {
        WEP,
        WPA,
        nopass
    }
}
