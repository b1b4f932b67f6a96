/*
 * Stand-in for Windows' user32.dll (part of the host, Windows itself), with just the two calls
 * that Alarm_MouseDown makes to let Windows drag the borderless window. Mono has no user32:
 * stubs/run.sh builds this file and maps user32.dll to it with a <dllmap> line in the panel's
 * Alarm.exe.config. Each call returns success and moves nothing; dragging the window is
 * Windows' own and does nothing here.
 * gcc -shared -fPIC stubs/user32.c -o stubs/user32.so
 */

int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hwnd, unsigned int wMsg, unsigned int wParam, const char *lParam)
{
    return 1;
}
