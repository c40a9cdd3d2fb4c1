/*
 * Stand-in for the Win32 low-level keyboard hook, which Mono cannot install. It filters the key
 * presses of this program's own windows instead: each key-down is handed to the installed
 * callback as a HookStruct, and a key the callback marks as handled is swallowed.
 */
using System.Windows.Forms;

namespace Win32
{
    public class KeyboardHookLib : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        public struct HookStruct
        {
            public int vkCode;
        }

        public delegate void ProcessKeyHandle(HookStruct param, out bool handle);

        private ProcessKeyHandle callback;

        public void InstallHook(ProcessKeyHandle clientMethod)
        {
            callback = clientMethod;
            Application.AddMessageFilter(this);
        }

        public void UninstallHook()
        {
            Application.RemoveMessageFilter(this);
            callback = null;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (callback == null || (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN))
                return false;
            HookStruct hookStruct = new HookStruct();
            hookStruct.vkCode = (int)(long)m.WParam;
            bool handle;
            callback(hookStruct, out handle);
            return handle;
        }
    }
}
