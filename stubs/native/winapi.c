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
