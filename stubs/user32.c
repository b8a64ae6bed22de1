/* Stand-in for the four Windows user32 calls GraphUI makes (GetWindowLong, SetWindowLong,
 * SetLayeredWindowAttributes, SendMessageA). It is not user32: it keeps, per window handle, the
 * window longs, the layered-window attributes and the edit rectangle (EM_SETRECT / EM_GETRECT)
 * that it was given, and hands them back. Built to libuser32.so beside every output. */
#include <stdint.h>
#include <string.h>

#define EM_GETRECT 178
#define EM_SETRECT 179
#define SLOTS 256

typedef struct { int x, y, width, height; } Rect;

typedef struct {
    void *hwnd;
    int32_t style, exstyle;
    int32_t key, alpha, flags;
    Rect rect;
} Window;

static Window windows[SLOTS];

static Window *find(void *hwnd)
{
    Window *free_slot = 0;
    for (int i = 0; i < SLOTS; i++) {
        if (windows[i].hwnd == hwnd) return &windows[i];
        if (!windows[i].hwnd && !free_slot) free_slot = &windows[i];
    }
    if (!free_slot) free_slot = &windows[(uintptr_t)hwnd % SLOTS];
    memset(free_slot, 0, sizeof *free_slot);
    free_slot->hwnd = hwnd;
    return free_slot;
}

static int32_t *window_long(void *hwnd, int index)
{
    Window *w = find(hwnd);
    return index == -20 ? &w->exstyle : &w->style;   /* GWL_EXSTYLE, else GWL_STYLE */
}

uint32_t GetWindowLong(void *hwnd, int index)
{
    return (uint32_t)*window_long(hwnd, index);
}

/* Returns the value it replaces. */
uint32_t SetWindowLong(void *hwnd, int index, uint32_t value)
{
    int32_t *slot = window_long(hwnd, index);
    uint32_t old = (uint32_t)*slot;
    *slot = (int32_t)value;
    return old;
}

int SetLayeredWindowAttributes(void *hwnd, int key, int alpha, int flags)
{
    Window *w = find(hwnd);
    w->key = key;
    w->alpha = alpha;
    w->flags = flags;
    return 1;
}

int SendMessageA(void *hwnd, int msg, void *wparam, void *lparam)
{
    Window *w = find(hwnd);
    if (msg == EM_SETRECT && lparam) {
        memcpy(&w->rect, lparam, sizeof(Rect));
        return 0;
    }
    if (msg == EM_GETRECT && lparam) {
        memcpy(lparam, &w->rect, sizeof(Rect));
        return 0;
    }
    return 0;
}
