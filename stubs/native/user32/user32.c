/* Stand-in for the window calls of user32.dll that CommonFunc makes on a program that is already
 * running (plain stand-in): this machine has no such windows, so FindWindow finds none (0); the
 * others succeed and do nothing. */

void *FindWindow(const void *lpClassName, const void *lpWindowName)
{
    (void)lpClassName; (void)lpWindowName;
    return 0;
}

int IsWindowVisible(void *hWnd)
{
    (void)hWnd;
    return 1;
}

int SetForegroundWindow(void *hWnd)
{
    (void)hWnd;
    return 1;
}

int ShowWindow(void *hWnd, int iState)
{
    (void)hWnd; (void)iState;
    return 1;
}
