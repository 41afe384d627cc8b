/*
 * Stand-in for Windows' dwmapi.dll (Desktop Window Manager), which does not exist outside Windows.
 * Only the three calls that CMainForm makes; each accepts its arguments and returns S_OK (0).
 * The build compiles it to libdwmapi.so beside the program.
 */
int DwmSetWindowAttribute(void *hwnd, int attr, int *value, int size)
{
    return 0;
}

int DwmInvalidateIconicBitmaps(void *hwnd)
{
    return 0;
}

int DwmSetIconicThumbnail(void *hwnd, void *hbitmap, int flags)
{
    return 0;
}
