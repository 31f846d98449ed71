// Resources of the UI assembly that the fragments read. The pictures are not in the repository: each is a blank
// placeholder (an empty SVG document, or a blank bitmap of the size its name gives).
using System.Drawing;
using System.Text;

namespace Telerik.WinControls.UI.Properties
{
    internal static class Resources
    {
        private static byte[] Svg() { return Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"/>"); }
        private static Bitmap Blank(int size) { return new Bitmap(size, size); }
        internal static Bitmap Flat_Error16x16 { get { return Blank(16); } }
        internal static Bitmap Flat_Error26x26 { get { return Blank(26); } }
        internal static byte[] Flat_Error_Svg { get { return Svg(); } }
        internal static Bitmap Flat_Information16x16 { get { return Blank(16); } }
        internal static Bitmap Flat_Information26x26 { get { return Blank(26); } }
        internal static byte[] Flat_Information_Svg { get { return Svg(); } }
        internal static Bitmap Flat_No_Entry16x16 { get { return Blank(16); } }
        internal static Bitmap Flat_No_Entry26x26 { get { return Blank(26); } }
        internal static byte[] Flat_No_Entry_Svg { get { return Svg(); } }
        internal static Bitmap Flat_Shield16x16 { get { return Blank(16); } }
        internal static Bitmap Flat_Shield26x26 { get { return Blank(26); } }
        internal static Bitmap Flat_Shield_Error16x16 { get { return Blank(16); } }
        internal static Bitmap Flat_Shield_Error26x26 { get { return Blank(26); } }
        internal static byte[] Flat_Shield_Error_Svg { get { return Svg(); } }
        internal static Bitmap Flat_Shield_Question16x16 { get { return Blank(16); } }
        internal static Bitmap Flat_Shield_Question26x26 { get { return Blank(26); } }
        internal static byte[] Flat_Shield_Question_Svg { get { return Svg(); } }
        internal static Bitmap Flat_Shield_Success16x16 { get { return Blank(16); } }
        internal static Bitmap Flat_Shield_Success26x26 { get { return Blank(26); } }
        internal static byte[] Flat_Shield_Success_Svg { get { return Svg(); } }
        internal static byte[] Flat_Shield_Svg { get { return Svg(); } }
        internal static Bitmap Flat_Shield_Warning16x16 { get { return Blank(16); } }
        internal static Bitmap Flat_Shield_Warning26x26 { get { return Blank(26); } }
        internal static byte[] Flat_Shield_Warning_Svg { get { return Svg(); } }
        internal static Bitmap Flat_Stop16x16 { get { return Blank(16); } }
        internal static Bitmap Flat_Stop26x26 { get { return Blank(26); } }
        internal static byte[] Flat_Stop_Svg { get { return Svg(); } }
        internal static Bitmap Flat_Warning16x16 { get { return Blank(16); } }
        internal static Bitmap Flat_Warning26x26 { get { return Blank(26); } }
        internal static byte[] Flat_Warning_Svg { get { return Svg(); } }
        internal static Bitmap Gradient_Error16x16 { get { return Blank(16); } }
        internal static Bitmap Gradient_Error26x26 { get { return Blank(26); } }
        internal static byte[] Gradient_Error_Svg { get { return Svg(); } }
        internal static Bitmap Gradient_Information16x16 { get { return Blank(16); } }
        internal static Bitmap Gradient_Information26x26 { get { return Blank(26); } }
        internal static byte[] Gradient_Information_Svg { get { return Svg(); } }
        internal static Bitmap Gradient_No_Entry16x16 { get { return Blank(16); } }
        internal static Bitmap Gradient_No_Entry26x26 { get { return Blank(26); } }
        internal static byte[] Gradient_No_Entry_Svg { get { return Svg(); } }
        internal static Bitmap Gradient_Shield16x16 { get { return Blank(16); } }
        internal static Bitmap Gradient_Shield26x26 { get { return Blank(26); } }
        internal static Bitmap Gradient_Shield_Error16x16 { get { return Blank(16); } }
        internal static Bitmap Gradient_Shield_Error26x26 { get { return Blank(26); } }
        internal static byte[] Gradient_Shield_Error_Svg { get { return Svg(); } }
        internal static Bitmap Gradient_Shield_Question16x16 { get { return Blank(16); } }
        internal static Bitmap Gradient_Shield_Question26x26 { get { return Blank(26); } }
        internal static byte[] Gradient_Shield_Question_Svg { get { return Svg(); } }
        internal static Bitmap Gradient_Shield_Success16x16 { get { return Blank(16); } }
        internal static Bitmap Gradient_Shield_Success26x26 { get { return Blank(26); } }
        internal static byte[] Gradient_Shield_Success_Svg { get { return Svg(); } }
        internal static byte[] Gradient_Shield_Svg { get { return Svg(); } }
        internal static Bitmap Gradient_Shield_Warning16x16 { get { return Blank(16); } }
        internal static Bitmap Gradient_Shield_Warning26x26 { get { return Blank(26); } }
        internal static byte[] Gradient_Shield_Warning_Svg { get { return Svg(); } }
        internal static Bitmap Gradient_Stop16x16 { get { return Blank(16); } }
        internal static Bitmap Gradient_Stop26x26 { get { return Blank(26); } }
        internal static byte[] Gradient_Stop_Svg { get { return Svg(); } }
        internal static Bitmap Gradient_Warning16x16 { get { return Blank(16); } }
        internal static Bitmap Gradient_Warning26x26 { get { return Blank(26); } }
        internal static byte[] Gradient_Warning_Svg { get { return Svg(); } }
        internal static Bitmap White_Error16x16 { get { return Blank(16); } }
        internal static Bitmap White_Error26x26 { get { return Blank(26); } }
        internal static byte[] White_Error_Svg { get { return Svg(); } }
        internal static Bitmap White_Information16x16 { get { return Blank(16); } }
        internal static Bitmap White_Information26x26 { get { return Blank(26); } }
        internal static byte[] White_Information_Svg { get { return Svg(); } }
        internal static Bitmap White_No_Entry16x16 { get { return Blank(16); } }
        internal static Bitmap White_No_Entry26x26 { get { return Blank(26); } }
        internal static byte[] White_No_Entry_Svg { get { return Svg(); } }
        internal static Bitmap White_Shield16x16 { get { return Blank(16); } }
        internal static Bitmap White_Shield26x26 { get { return Blank(26); } }
        internal static Bitmap White_Shield_Error16x16 { get { return Blank(16); } }
        internal static Bitmap White_Shield_Error26x26 { get { return Blank(26); } }
        internal static byte[] White_Shield_Error_Svg { get { return Svg(); } }
        internal static Bitmap White_Shield_Question16x16 { get { return Blank(16); } }
        internal static Bitmap White_Shield_Question26x26 { get { return Blank(26); } }
        internal static byte[] White_Shield_Question_Svg { get { return Svg(); } }
        internal static Bitmap White_Shield_Success16x16 { get { return Blank(16); } }
        internal static Bitmap White_Shield_Success26x26 { get { return Blank(26); } }
        internal static byte[] White_Shield_Success_Svg { get { return Svg(); } }
        internal static byte[] White_Shield_Svg { get { return Svg(); } }
        internal static Bitmap White_Shield_Warning16x16 { get { return Blank(16); } }
        internal static Bitmap White_Shield_Warning26x26 { get { return Blank(26); } }
        internal static byte[] White_Shield_Warning_Svg { get { return Svg(); } }
        internal static Bitmap White_Stop16x16 { get { return Blank(16); } }
        internal static Bitmap White_Stop26x26 { get { return Blank(26); } }
        internal static byte[] White_Stop_Svg { get { return Svg(); } }
        internal static Bitmap White_Warning16x16 { get { return Blank(16); } }
        internal static Bitmap White_Warning26x26 { get { return Blank(26); } }
        internal static byte[] White_Warning_Svg { get { return Svg(); } }
        internal static byte[] clock_svg { get { return Svg(); } }
        internal static byte[] close_black_segoe_fluent_icons_svg { get { return Svg(); } }
        internal static byte[] close_svg { get { return Svg(); } }
        internal static byte[] close_white_segoe_fluent_icons_svg { get { return Svg(); } }
        internal static byte[] question_svg { get { return Svg(); } }
        internal static byte[] warning_svg { get { return Svg(); } }
        internal static byte[] watermark_invalid_dark_svg { get { return Svg(); } }
        internal static byte[] watermark_invalid_svg { get { return Svg(); } }
    }

    internal static class ResourcesSvg
    {
        private static byte[] Svg() { return Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"/>"); }
        internal static byte[] close_svg { get { return Svg(); } }
        internal static byte[] question_svg { get { return Svg(); } }
        internal static byte[] warning_svg { get { return Svg(); } }
    }

    internal static class al
    {
        private static byte[] Svg() { return Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"/>"); }
        internal static byte[] commands_view_icon_svg { get { return Svg(); } }
        internal static byte[] copy_icon_svg { get { return Svg(); } }
        internal static byte[] input_view_icon_svg { get { return Svg(); } }
        internal static byte[] output_view_icon_svg { get { return Svg(); } }
        internal static byte[] retry_icon_svg { get { return Svg(); } }
        internal static byte[] thumbs_down_svg { get { return Svg(); } }
        internal static byte[] thumbs_up_svg { get { return Svg(); } }
    }

}
