/*
 * Stand-in for the five Windows functions that TorteRo.Common's EventWait calls through
 * P/Invoke (kernel32: CreateEvent, SetEvent, ResetEvent, CloseHandle; user32:
 * MsgWaitForMultipleObjects). Linux has no kernel32/user32; TorteRo.Common.dll.config maps both
 * names to this library. Events are pthread-backed auto- or manual-reset flags; there is no
 * message queue, so a wait ends only on a signalled event or on its timeout.
 */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <time.h>

#define WAIT_OBJECT_0 0u
#define WAIT_TIMEOUT 258u
#define WAIT_FAILED 0xffffffffu
#define INFINITE_WAIT (-1)

typedef struct {
    int manual_reset;
    int signalled;
} event_t;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t changed = PTHREAD_COND_INITIALIZER;

void *CreateEvent(void *attributes, int manual_reset, int initial_state, void *name)
{
    event_t *event = calloc(1, sizeof(event_t));
    (void)attributes;
    (void)name;
    if (event != NULL) {
        event->manual_reset = manual_reset;
        event->signalled = initial_state;
    }
    return event;
}

static int set_state(void *handle, int signalled)
{
    if (handle == NULL)
        return 0;
    pthread_mutex_lock(&lock);
    ((event_t *)handle)->signalled = signalled;
    pthread_cond_broadcast(&changed);
    pthread_mutex_unlock(&lock);
    return 1;
}

int SetEvent(void *handle)
{
    return set_state(handle, 1);
}

int ResetEvent(void *handle)
{
    return set_state(handle, 0);
}

int CloseHandle(void *handle)
{
    if (handle == NULL)
        return 0;
    pthread_mutex_lock(&lock);
    free(handle);
    pthread_mutex_unlock(&lock);
    return 1;
}

uint32_t MsgWaitForMultipleObjects(uint32_t count, void **handles, int wait_all, int32_t milliseconds, uint32_t wake_mask)
{
    struct timespec deadline;
    uint32_t i;
    (void)wait_all;
    (void)wake_mask;
    for (i = 0; i < count; i++)
        if (handles[i] == NULL)
            return WAIT_FAILED;
    clock_gettime(CLOCK_REALTIME, &deadline);
    if (milliseconds != INFINITE_WAIT) {
        deadline.tv_sec += milliseconds / 1000;
        deadline.tv_nsec += (long)(milliseconds % 1000) * 1000000L;
        if (deadline.tv_nsec >= 1000000000L) {
            deadline.tv_sec++;
            deadline.tv_nsec -= 1000000000L;
        }
    }
    pthread_mutex_lock(&lock);
    for (;;) {
        for (i = 0; i < count; i++) {
            event_t *event = handles[i];
            if (event->signalled) {
                if (!event->manual_reset)
                    event->signalled = 0;
                pthread_mutex_unlock(&lock);
                return WAIT_OBJECT_0 + i;
            }
        }
        if (milliseconds == INFINITE_WAIT) {
            pthread_cond_wait(&changed, &lock);
        } else if (pthread_cond_timedwait(&changed, &lock, &deadline) == ETIMEDOUT) {
            pthread_mutex_unlock(&lock);
            return WAIT_TIMEOUT;
        }
    }
}
