/* Stand-in for the water-quality meter's command interpreter (the device itself), shared by the
 * USB library (usbaccess.c) and the RS-232C pty program (main.c). */
#ifndef METER_H
#define METER_H

#include <stddef.h>

/* Reads the input file (format: see meter.txt); returns 0 on success, -1 if it can't be read. */
int meter_load(const char *path);

/* Answers one command line (without CR LF) with one reply line (without CR LF). */
void meter_reply(const char *cmd, char *out, size_t outsz);

#endif
