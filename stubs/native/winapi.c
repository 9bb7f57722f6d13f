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
