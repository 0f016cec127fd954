/*
 * Stand-in for Windows' user32 SendInput: the keyboard and mouse that the overlay drives.
 * Built to stubs/libuser32.so (gcc -shared -fPIC); Mono loads it for [DllImport("user32.dll")]
 * from LD_LIBRARY_PATH. It prints one line per input, so a run shows what reached the "device",
 * and appends the same lines to the file named by USER32_STUB_LOG when that is set.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

typedef struct { int32_t dx, dy; uint32_t mouseData, dwFlags, time; uintptr_t dwExtraInfo; } MOUSEINPUT;
typedef struct { uint16_t wVk, wScan; uint32_t dwFlags, time; uintptr_t dwExtraInfo; } KEYBDINPUT;
typedef struct { int32_t type; union { MOUSEINPUT mi; KEYBDINPUT ki; } u; } INPUT;

static void describe(const INPUT *input, char *line, size_t size)
{
	static const char *buttons[] = { "left", "right", "middle", "x" };
	if (input->type == 1) {
		snprintf(line, size, "key %s %u", (input->u.ki.dwFlags & 2) ? "up" : "down", input->u.ki.wVk);
		return;
	}
	const MOUSEINPUT *mi = &input->u.mi;
	int written = 0;
	line[0] = 0;
	/* an absolute move spans the screen from 0 to 65535 in both directions */
	if (mi->dwFlags & 0x0001)
		written += snprintf(line + written, size - written, (mi->dwFlags & 0x8000) ? "mouse move to %d %d of 65535 " : "mouse move %d %d ", mi->dx, mi->dy);
	/* down flags are 0x02, 0x08, 0x20, 0x80; each up flag is its down flag shifted left by one */
	for (int b = 0; b < 4; b++) {
		uint32_t down = 0x02u << (2 * b);
		if (mi->dwFlags & (down | down << 1))
			written += snprintf(line + written, size - written, "mouse %s%s %s ", buttons[b],
				b == 3 ? (mi->mouseData == 2 ? "2" : "1") : "", (mi->dwFlags & down) ? "down" : "up");
	}
	if (mi->dwFlags & 0x0800)
		written += snprintf(line + written, size - written, "mouse wheel %d ", (int32_t)mi->mouseData);
	if (written > 0)
		line[written - 1] = 0;
}

unsigned int SendInput(unsigned int count, const INPUT *inputs, int size)
{
	const char *logName = getenv("USER32_STUB_LOG");
	FILE *log = logName ? fopen(logName, "a") : NULL;
	for (unsigned int i = 0; i < count; i++) {
		char line[160];
		describe(&inputs[i], line, sizeof line);
		printf("user32: %s\n", line);
		if (log)
			fprintf(log, "%s\n", line);
	}
	fflush(stdout);
	if (log)
		fclose(log);
	return size == (int)sizeof(INPUT) ? count : 0;
}
