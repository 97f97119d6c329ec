/*
 * Stand-in for the two USER32.DLL calls CloudForm.NativeCalls makes (ReleaseCapture and
 * SendMessage), so that a mouse press on a CloudForm runs under Mono on Linux. Built as
 * libUSER32.DLL.so beside CloudToolkitN6.dll, where Mono's DllImport finds it. Both calls
 * return 0: the window manager's own move and size loop is not rebuilt here.
 */

int ReleaseCapture(void *hwnd)
{
    (void)hwnd;
    return 0;
}

int SendMessage(void *hWnd, int msg, int wParam, int *lParam)
{
    (void)hWnd;
    (void)msg;
    (void)wParam;
    (void)lParam;
    return 0;
}
