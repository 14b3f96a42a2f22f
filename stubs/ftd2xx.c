/*
 * Stand-in for FTD2XX.dll, the FTDI D2XX driver, and the device behind it (Mono loads it as
 * libFTD2XX.so). The device is present when the environment variable DMX_DEVICE_FILE names a file:
 * what the device would receive is written there as it is. A break starts a new DMX frame, and the
 * file starts afresh there, so it holds the latest frame. With the variable unset there is no device.
 * Only the calls that the output plug-ins make are here.
 */
#include <fcntl.h>
#include <pthread.h>
#include <stdlib.h>
#include <unistd.h>

#define FT_OK 0
#define FT_INVALID_HANDLE 1
#define FT_DEVICE_NOT_FOUND 2
#define FT_IO_ERROR 4

static int device = -1;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

int FT_Open(unsigned int port, unsigned int *handle)
{
    const char *path = getenv("DMX_DEVICE_FILE");
    int status = FT_DEVICE_NOT_FOUND;

    pthread_mutex_lock(&lock);
    if (path != NULL && *path != '\0' && port == 0) {
        if (device < 0)
            device = open(path, O_WRONLY | O_CREAT | O_APPEND, 0644);
        if (device >= 0) {
            *handle = 1;
            status = FT_OK;
        }
    }
    pthread_mutex_unlock(&lock);
    return status;
}

int FT_Close(unsigned int handle)
{
    pthread_mutex_lock(&lock);
    if (device >= 0)
        close(device);
    device = -1;
    pthread_mutex_unlock(&lock);
    return FT_OK;
}

int FT_Write(unsigned int handle, const void *buffer, unsigned int count, unsigned int *written)
{
    int status = FT_INVALID_HANDLE;

    pthread_mutex_lock(&lock);
    *written = 0;
    if (device >= 0) {
        status = write(device, buffer, count) == (ssize_t)count ? FT_OK : FT_IO_ERROR;
        if (status == FT_OK)
            *written = count;
    }
    pthread_mutex_unlock(&lock);
    return status;
}

int FT_SetBreakOn(unsigned int handle)
{
    pthread_mutex_lock(&lock);
    if (device >= 0) {
        ftruncate(device, 0);
        lseek(device, 0, SEEK_SET);
    }
    pthread_mutex_unlock(&lock);
    return FT_OK;
}

int FT_GetModemStatus(unsigned int handle, unsigned int *status)
{
    *status = 0; /* no jumpers fitted */
    return FT_OK;
}

/* Line settings change nothing in what the file receives. */
int FT_SetBreakOff(unsigned int handle) { return FT_OK; }
int FT_SetBaudRate(unsigned int handle, unsigned int baudRate) { return FT_OK; }
int FT_ResetDevice(unsigned int handle) { return FT_OK; }
int FT_SetDivisor(unsigned int handle, unsigned short divisor) { return FT_OK; }
int FT_SetDataCharacteristics(unsigned int handle, unsigned char wordLength, unsigned char stopBits, unsigned char parity) { return FT_OK; }
int FT_SetFlowControl(unsigned int handle, unsigned short flowControl, unsigned char xon, unsigned char xoff) { return FT_OK; }
int FT_ClrRts(unsigned int handle) { return FT_OK; }
int FT_Purge(unsigned int handle, unsigned int mask) { return FT_OK; }
int FT_SetTimeouts(unsigned int handle, unsigned int readTimeout, unsigned int writeTimeout) { return FT_OK; }
