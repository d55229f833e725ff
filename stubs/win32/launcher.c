/*
 * Stand-in for starting SELNEFEN.exe as its own Windows process: runs it under Mono (mono_main of
 * libmonosgen-2.0) in a process whose executable is named SELNEFEN. Mono names another process
 * after its executable file (mono-sgen when started as "mono SELNEFEN.exe"), so only this way does
 * StartUp.ShowPrevProcess find a copy already running.
 */
#include <stdio.h>
#include <unistd.h>

int mono_main(int argc, char *argv[]);

int main(int argc, char *argv[])
{
	char self[4096];
	char exe[4096 + 4];
	ssize_t n = readlink("/proc/self/exe", self, sizeof(self) - 1);
	char *args[] = { argv[0], exe, NULL };

	self[n > 0 ? n : 0] = '\0';
	snprintf(exe, sizeof(exe), "%s.exe", self);
	return mono_main(2, args);
}
