/* STAND-IN for the Windows system calls that Mono lacks (kernel32, winmm, shell32): a small
 * native library that the Linux build compiles with gcc next to each exe, named to Mono by the
 * <dllmap> lines of the configs in stubs/. */

/* kernel32 AttachConsole: under Mono the program already writes to the terminal it was started
 * from, so attaching to the parent's console always succeeds. */
int AttachConsole(int dwProcessId)
{
    (void)dwProcessId;
    return 1;
}

/* winmm joyGetPosEx: the joystick's buttons are read from the text file named by the
 * environment variable NORDEREN_JOYSTICK, holding the button bits as a number (1: button 1
 * down, 2: button 2 down, 3: both, 0: none). With the variable unset the joystick is
 * unplugged. */
#include <stdio.h>
#include <stdlib.h>

#define JOYERR_NOERROR 0
#define JOYERR_PARMS 165
#define JOYERR_UNPLUGGED 167
#define JOY_CENTER 32767

typedef struct {
    unsigned int dwSize, dwFlags, dwXpos, dwYpos, dwZpos, dwRpos, dwUpos, dwVpos;
    unsigned int dwButtons, dwButtonNumber, dwPOV, dwReserved1, dwReserved2;
} JOYINFOEX;

int joyGetPosEx(unsigned int uJoyID, JOYINFOEX *pji)
{
    const char *file = getenv("NORDEREN_JOYSTICK");
    FILE *f;
    unsigned int buttons = 0, count = 0, bit;

    if (pji == NULL || pji->dwSize != sizeof(JOYINFOEX))
        return JOYERR_PARMS;
    if (uJoyID != 0 || file == NULL || *file == '\0' || (f = fopen(file, "r")) == NULL)
        return JOYERR_UNPLUGGED;
    if (fscanf(f, "%u", &buttons) != 1)
        buttons = 0;
    fclose(f);

    pji->dwXpos = pji->dwYpos = pji->dwZpos = pji->dwRpos = pji->dwUpos = pji->dwVpos = JOY_CENTER;
    pji->dwButtons = buttons;
    for (bit = buttons; bit != 0; bit >>= 1)
        count += bit & 1;
    pji->dwButtonNumber = count;
    pji->dwPOV = 0xFFFF;
    return JOYERR_NOERROR;
}

/* shell32 SHGetKnownFolderPath: FOLDERID_Downloads is the folder Downloads under $HOME (which
 * may not exist, as on Windows). The path is returned in UTF-16, allocated with malloc, which is
 * what Mono's Marshal.FreeCoTaskMem frees. Any other folder is not known here. */
#include <iconv.h>
#include <string.h>

#define S_OK 0
#define E_FAIL ((int)0x80004005)

typedef struct {
    unsigned int Data1;
    unsigned short Data2, Data3;
    unsigned char Data4[8];
} GUID;

static const GUID FOLDERID_Downloads =
    { 0x374DE290, 0x123F, 0x4565, { 0x91, 0x64, 0x39, 0xC4, 0x92, 0x5E, 0x46, 0x7B } };

int SHGetKnownFolderPath(const GUID *rfid, unsigned int dwFlags, void *hToken, unsigned short **ppszPath)
{
    const char *home = getenv("HOME");
    char path[4096];
    char *in = path, *out;
    size_t inleft, outleft, size;
    iconv_t cd;

    (void)dwFlags;
    (void)hToken;
    *ppszPath = NULL;
    if (rfid == NULL || memcmp(rfid, &FOLDERID_Downloads, sizeof(GUID)) != 0 || home == NULL)
        return E_FAIL;
    if (snprintf(path, sizeof(path), "%s/Downloads", home) >= (int)sizeof(path))
        return E_FAIL;

    inleft = strlen(path);
    size = outleft = (inleft + 1) * 4;
    out = malloc(size);
    if (out == NULL)
        return E_FAIL;
    *ppszPath = (unsigned short *)out;
    cd = iconv_open("UTF-16LE", "UTF-8");
    if (cd == (iconv_t)-1 || iconv(cd, &in, &inleft, &out, &outleft) == (size_t)-1) {
        if (cd != (iconv_t)-1)
            iconv_close(cd);
        free(*ppszPath);
        *ppszPath = NULL;
        return E_FAIL;
    }
    iconv_close(cd);
    out[0] = out[1] = 0;
    return S_OK;
}
