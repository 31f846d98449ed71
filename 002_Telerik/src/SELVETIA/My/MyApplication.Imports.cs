using Microsoft.VisualBasic;

using Microsoft.VisualBasic.ApplicationServices;

using Microsoft.VisualBasic.CompilerServices;

using Microsoft.VisualBasic.MyServices;



namespace SELVETIA.My
{
    internal partial class MyApplication
    {
    }
}
