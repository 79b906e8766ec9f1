/*
 * Stand-in for the Windows API library user32.dll, of which 015 Burners.ScheduledTasks calls only
 * ShowWindow(hWnd, nCmdShow) (Program.cs, first line of Main: minimise its console window).
 * Built by 015's csproj into libuser32.so beside the exe; the exe's config maps user32.dll to it.
 *
 * On Linux the console window of a console program is the terminal it runs in, and Mono gives
 * no handle for it (Process.MainWindowHandle is 0). So the command goes to that terminal when
 * standard output is one: SW_HIDE / SW_MINIMIZE / SW_SHOWMINIMIZED / SW_SHOWMINNOACTIVE /
 * SW_FORCEMINIMIZE iconify it, the other show commands restore it (xterm window operations
 * CSI 2 t / CSI 1 t). Return value as in Windows: nonzero if the window was visible before the
 * call; with no terminal there is no window, and 0 is returned.
 */
#include <stdio.h>
#include <unistd.h>

int ShowWindow(void *hWnd, int nCmdShow)
{
	(void)hWnd;
	if (!isatty(STDOUT_FILENO))
		return 0;
	switch (nCmdShow) {
	case 0: case 2: case 6: case 7: case 11:
		fputs("\033[2t", stdout);
		break;
	default:
		fputs("\033[1t", stdout);
		break;
	}
	fflush(stdout);
	return 1;
}
