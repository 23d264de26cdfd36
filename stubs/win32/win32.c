/* Stand-in for the Windows API functions the program P/Invokes (user32, shell32, wininet), for Mono on Linux
   (mapped with <dllmap> in Foton3.exe.config and reg.dll.config): there is no clipboard viewer chain, no
   connection state to ask (reported as not connected) and no shell to notify. */
#include <stdint.h>

/* user32: joining the clipboard viewer chain gives no next viewer */
int SetClipboardViewer(int hWndNewViewer) { return 0; }

/* user32: not in a chain, nothing to remove (FALSE) */
int ChangeClipboardChain(void *hWndRemove, void *hWndNewNext) { return 0; }
int ChangeClipboardChainW(void *hWndRemove, void *hWndNewNext) __attribute__((alias("ChangeClipboardChain")));
int ChangeClipboardChainA(void *hWndRemove, void *hWndNewNext) __attribute__((alias("ChangeClipboardChain")));

/* user32: no window receives the message */
intptr_t SendMessage(void *hwnd, int wMsg, void *wParam, void *lParam) { return 0; }
intptr_t SendMessageW(void *hwnd, int wMsg, void *wParam, void *lParam) __attribute__((alias("SendMessage")));
intptr_t SendMessageA(void *hwnd, int wMsg, void *wParam, void *lParam) __attribute__((alias("SendMessage")));

/* shell32: no shell to notify */
void SHChangeNotify(uint32_t wEventId, uint32_t uFlags, void *dwItem1, void *dwItem2) { }
void SHChangeNotifyW(uint32_t wEventId, uint32_t uFlags, void *dwItem1, void *dwItem2) __attribute__((alias("SHChangeNotify")));
void SHChangeNotifyA(uint32_t wEventId, uint32_t uFlags, void *dwItem1, void *dwItem2) __attribute__((alias("SHChangeNotify")));

/* wininet: not connected */
int InternetGetConnectedState(int *lpdwFlags, int dwReserved)
{
    if (lpdwFlags) *lpdwFlags = 0;
    return 0;
}
