/* Stand-in for the meter at the far end of the RS-232C cable: reads command lines from stdin and
 * writes each reply followed by CR LF to stdout. Run on a pty by socat:
 *   socat PTY,link=/dev/ttyUSB0,raw,echo=0 EXEC:"stubs/meter/meter stubs/meter/meter.txt"  */
#include <stdio.h>
#include <string.h>

#include "meter.h"

int main(int argc, char **argv)
{
	char line[1024], reply[2048];
	const char *path = argc > 1 ? argv[1] : "meter.txt";

	if (meter_load(path) != 0) {
		perror(path);
		return 1;
	}
	while (fgets(line, sizeof line, stdin)) {
		line[strcspn(line, "\r\n")] = '\0';
		if (line[0] == '\0')
			continue;
		meter_reply(line, reply, sizeof reply);
		printf("%s\r\n", reply);
		fflush(stdout);
	}
	return 0;
}
