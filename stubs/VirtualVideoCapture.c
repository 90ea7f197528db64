/* Stand-in for VirtualVideoCapture.dll, the virtual camera renderer. It renders nothing: it keeps
   the selected source and its pause state, writes one line to stderr for each source it is given
   (and for the watermark), and counts whole seconds since the source was selected, paused time
   left out. A video lasts STANDIN_LENGTH seconds and a Flash movie has STANDIN_LENGTH frames. */
#include <stdio.h>
#include <stdint.h>
#include <time.h>

#define VIDEO_SOURCE 2
#define FLASH_SOURCE 3
#define IMAGE_SOURCE 4
#define DESKTOP_SOURCE 5
#define STANDIN_LENGTH 30

typedef struct
{
    int type;
    void *hwnd;
    int x, y, width, height;
    int have_cusor;
} DESKTOP;

static unsigned source;
static double started;   /* when the source was selected, moved on by the time spent paused */
static double paused_at; /* 0 while playing */

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static int seconds(void)
{
    int s = (int)((paused_at ? paused_at : now()) - started);
    if (source == VIDEO_SOURCE && s > STANDIN_LENGTH)
        return STANDIN_LENGTH;
    if (source == FLASH_SOURCE && s > STANDIN_LENGTH - 1)
        return STANDIN_LENGTH - 1;
    return s;
}

/* The file names come as UTF-16; stderr gets them as UTF-8. */
static void put_utf16(const uint16_t *s)
{
    for (; *s; s++)
    {
        unsigned c = *s;
        if (c < 0x80)
            fputc(c, stderr);
        else if (c < 0x800)
            fprintf(stderr, "%c%c", 0xC0 | c >> 6, 0x80 | (c & 0x3F));
        else
            fprintf(stderr, "%c%c%c", 0xE0 | c >> 12, 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
    }
}

void VideoCaptureInit(void *hwndParent) {}
int VideoCaptureUninit(void) { return 0; }
void VideoCaptureSetMessageWindow(void *hwnd) {}

int VideoCaptureSelectSource(unsigned type, void *parameter)
{
    source = type;
    started = now();
    paused_at = 0;
    fprintf(stderr, "VideoCaptureSelectSource %u ", type);
    if (type == DESKTOP_SOURCE)
    {
        DESKTOP *d = parameter;
        fprintf(stderr, "area %d %d %d %d", d->x, d->y, d->width, d->height);
    }
    else if (parameter)
        put_utf16(parameter);
    fputc('\n', stderr);
    return 0;
}

void VideoCaptureVideoPause(void)
{
    if (!paused_at)
        paused_at = now();
}

void VideoCaptureVideoResume(void)
{
    if (paused_at)
    {
        started += now() - paused_at;
        paused_at = 0;
    }
}

double VideoCaptureGetVideoSampleTime(void) { return seconds(); }
double VideoCaptureGetVideoDuration(void) { return source == VIDEO_SOURCE ? STANDIN_LENGTH : 0; }
int VideoCaptureFlashGetTotalFrames(void) { return source == FLASH_SOURCE ? STANDIN_LENGTH : 0; }
int VideoCaptureFlashGetCurrentFrames(void) { return seconds(); }

int VideoCaptureFlashGotoFrames(int frames)
{
    started = (paused_at ? paused_at : now()) - frames;
    return 0;
}

void SetHaveWarterMark(int flags, void *bitmap, double x, double y, double width, double height)
{
    fprintf(stderr, "SetHaveWarterMark %d %g %g %g %g\n", flags, x, y, width, height);
}
