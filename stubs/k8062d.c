/*
 * Stand-in for k8062d.dll, the Velleman K8062 driver, and its device (Mono loads it as
 * libk8062d.so). When the environment variable DMX_DEVICE_FILE names a file, what the device is
 * told goes there, one line a call, in order; starting the device starts the file afresh. With
 * the variable unset it does nothing.
 */
#include <stdio.h>
#include <stdlib.h>

static void record(const char *mode, const char *format, int a, int b)
{
    const char *path = getenv("DMX_DEVICE_FILE");
    FILE *device;

    if (path == NULL || *path == '\0' || (device = fopen(path, mode)) == NULL)
        return;
    fprintf(device, format, a, b);
    fclose(device);
}

void StartDevice(void) { record("w", "started\n", 0, 0); }
void StopDevice(void) { record("a", "stopped\n", 0, 0); }
void SetChannelCount(int count) { record("a", "channels %d\n", count, 0); }
void SetData(int channel, int data) { record("a", "channel %d value %d\n", channel, data); }
