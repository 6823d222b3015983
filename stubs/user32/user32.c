/*
 * Stand-in for Windows' user32.dll on Linux, built to libuser32.so beside the exe so that Mono
 * finds it for DllImport("user32.dll"). It accepts the hot key registrations; no hot key message
 * is ever sent.
 */
int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    return 1;
}
