/* A stand-in for the native PortMidi library: one input and one output device, looped back, so
 * what is written to the open output can be read from the open input. */
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>

typedef enum
{
  pmNoError = 0,
  pmGotData = 1,
  pmInvalidDeviceId = -9999,
  pmBufferOverflow = -9996,
  pmBadPtr = -9995
} PmError;

typedef struct
{
  int structVersion;
  const char *interf;
  char *name;
  int input;
  int output;
  int opened;
} PmDeviceInfo;

typedef struct
{
  int32_t message;
  int32_t timestamp;
} PmEvent;

typedef int32_t (*PmTimeProcPtr)(void *time_info);

/* A stream is a pointer to its device's entry, valid while the device is open. */
static PmDeviceInfo devices[] = {
  { 1, "Loopback", "Loopback In", 1, 0, 0 },
  { 1, "Loopback", "Loopback Out", 0, 1, 0 },
};

#define DEVICE_COUNT ((int)(sizeof(devices) / sizeof(devices[0])))
#define QUEUE_SIZE 1024

static PmEvent queue[QUEUE_SIZE];
static int queue_head, queue_count;
static pthread_mutex_t queue_lock = PTHREAD_MUTEX_INITIALIZER;

PmError Pm_Initialize(void)
{
  return pmNoError;
}

PmError Pm_Terminate(void)
{
  return pmNoError;
}

int Pm_CountDevices(void)
{
  return DEVICE_COUNT;
}

const PmDeviceInfo *Pm_GetDeviceInfo(int id)
{
  return id >= 0 && id < DEVICE_COUNT ? &devices[id] : NULL;
}

int Pm_GetDefaultInputDeviceID(void)
{
  return 0;
}

int Pm_GetDefaultOutputDeviceID(void)
{
  return 1;
}

static PmError open_device(void **stream, int id, int input)
{
  PmError result = pmInvalidDeviceId;
  pthread_mutex_lock(&queue_lock);
  if (id >= 0 && id < DEVICE_COUNT && !devices[id].opened && (input ? devices[id].input : devices[id].output))
  {
    devices[id].opened = 1;
    /* Nothing is buffered for an input before it is opened. */
    if (input)
    {
      queue_count = 0;
    }
    *stream = &devices[id];
    result = pmNoError;
  }
  pthread_mutex_unlock(&queue_lock);
  return result;
}

PmError Pm_OpenInput(void **stream, int id, void *driver_info, int32_t buffer_size, PmTimeProcPtr time_proc,
                     void *time_info)
{
  return open_device(stream, id, 1);
}

PmError Pm_OpenOutput(void **stream, int id, void *driver_info, int32_t buffer_size, PmTimeProcPtr time_proc,
                      void *time_info, int32_t latency)
{
  return open_device(stream, id, 0);
}

/* Returns the open device of the stream, or NULL; call with the lock held. */
static PmDeviceInfo *open_stream(void *stream, int input)
{
  PmDeviceInfo *device = stream;
  if (device != &devices[0] && device != &devices[1])
  {
    return NULL;
  }
  return device->opened && device->input == input ? device : NULL;
}

static PmError push(int32_t message, int32_t when)
{
  if (!devices[0].opened)
  {
    return pmNoError; /* nobody listens: the message is lost, as on a cable */
  }
  if (queue_count == QUEUE_SIZE)
  {
    return pmBufferOverflow;
  }
  queue[(queue_head + queue_count++) % QUEUE_SIZE] = (PmEvent){ message, when };
  return pmNoError;
}

PmError Pm_Abort(void *stream)
{
  PmError result;
  pthread_mutex_lock(&queue_lock);
  result = open_stream(stream, 0) ? pmNoError : pmBadPtr;
  pthread_mutex_unlock(&queue_lock);
  return result;
}

PmError Pm_Close(void *stream)
{
  PmDeviceInfo *device;
  pthread_mutex_lock(&queue_lock);
  device = open_stream(stream, 1);
  if (!device)
  {
    device = open_stream(stream, 0);
  }
  if (device)
  {
    device->opened = 0;
  }
  pthread_mutex_unlock(&queue_lock);
  return device ? pmNoError : pmBadPtr;
}

PmError Pm_Poll(void *stream)
{
  PmError result;
  pthread_mutex_lock(&queue_lock);
  result = !open_stream(stream, 1) ? pmBadPtr : queue_count > 0 ? pmGotData : pmNoError;
  pthread_mutex_unlock(&queue_lock);
  return result;
}

int Pm_Read(void *stream, PmEvent *buffer, int32_t length)
{
  int count = 0;
  pthread_mutex_lock(&queue_lock);
  if (!open_stream(stream, 1))
  {
    count = pmBadPtr;
  }
  else
  {
    for (; count < length && queue_count > 0; count++, queue_count--)
    {
      buffer[count] = queue[queue_head];
      queue_head = (queue_head + 1) % QUEUE_SIZE;
    }
  }
  pthread_mutex_unlock(&queue_lock);
  return count;
}

PmError Pm_WriteShort(void *stream, int32_t when, int32_t message)
{
  PmError result;
  pthread_mutex_lock(&queue_lock);
  result = open_stream(stream, 0) ? push(message, when) : pmBadPtr;
  pthread_mutex_unlock(&queue_lock);
  return result;
}

/* Packs the bytes four to an event, least significant first, up to and including the closing 0xF7. */
PmError Pm_WriteSysEx(void *stream, int32_t when, const unsigned char *msg)
{
  PmError result = pmNoError;
  uint32_t word = 0;
  int shift = 0, done = 0;
  pthread_mutex_lock(&queue_lock);
  if (!open_stream(stream, 0))
  {
    result = pmBadPtr;
  }
  while (result == pmNoError && !done)
  {
    done = *msg == 0xF7;
    word |= (uint32_t)*msg++ << shift;
    shift += 8;
    if (shift == 32 || done)
    {
      result = push((int32_t)word, when);
      word = 0;
      shift = 0;
    }
  }
  pthread_mutex_unlock(&queue_lock);
  return result;
}
