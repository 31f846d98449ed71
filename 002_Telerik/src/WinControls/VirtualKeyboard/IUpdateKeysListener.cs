/*
 * Single-method callback asking an implementer to refresh its keys.
 */
namespace Telerik.WinControls.VirtualKeyboard
{
    public interface IUpdateKeysListener
    {
        void UpdateKeys();
    }
}
