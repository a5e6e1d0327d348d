/*
 * Stand-in for the Windows host's user32.dll, comctl32.dll and uxtheme.dll, which Mono on Linux
 * lacks. Built three times by Midero.WinForms.csproj into libuser32.so (-DUSER32),
 * libcomctl32.so (-DCOMCTL32) and libuxtheme.so (-DUXTHEME), beside the assemblies that call
 * them. Only the entry points that the code calls; each answers as Windows would on success.
 * The list view's header keeps the format that HDM_SETITEM stored, so HDM_GETITEM gives it back.
 */
#include <stdint.h>
#include <string.h>

typedef intptr_t LRESULT;
typedef void *HWND;

#ifdef USER32
#define SM_CXICON 11
#define SM_CYICON 12
#define SM_CXSMICON 49
#define SM_CYSMICON 50
#define LVM_GETHEADER 0x101F
#define TVM_GETNEXTITEM 0x110A
#define HDM_GETITEM 0x120B
#define HDM_SETITEM 0x120C
#define HDI_FORMAT 0x4
#define HEADER_TAG 0x4800000

/* The fields of HDITEM up to fmt, as the managed struct lays them out. */
typedef struct { uint32_t mask; int32_t cxy; void *pszText; void *hbm; int32_t cchTextMax; int32_t fmt; } HDITEM;

#define MAX_ITEMS 256
static struct { HWND header; intptr_t item; int32_t fmt; } formats[MAX_ITEMS];
static int count;

static int32_t *format_of(HWND header, intptr_t item)
{
    for (int i = 0; i < count; i++)
        if (formats[i].header == header && formats[i].item == item)
            return &formats[i].fmt;
    if (count == MAX_ITEMS)
        return 0;
    formats[count].header = header;
    formats[count].item = item;
    formats[count].fmt = 0;
    return &formats[count++].fmt;
}

int GetSystemMetrics(int index)
{
    switch (index)
    {
    case SM_CXICON: case SM_CYICON: return 32;
    case SM_CXSMICON: case SM_CYSMICON: return 16;
    }
    return 0;
}

LRESULT SendMessage(HWND hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam)
{
    HDITEM *hdi = (HDITEM *)lparam;
    int32_t *fmt;
    switch (msg)
    {
    case LVM_GETHEADER:
        return (intptr_t)hwnd ^ HEADER_TAG;
    case TVM_GETNEXTITEM:
        return 0; /* no item is drop-highlighted */
    case HDM_GETITEM:
    case HDM_SETITEM:
        if (!hdi || !(fmt = format_of(hwnd, wparam)))
            return 0;
        if (hdi->mask & HDI_FORMAT)
        {
            if (msg == HDM_GETITEM)
                hdi->fmt = *fmt;
            else
                *fmt = hdi->fmt;
        }
        return 1;
    }
    return 1;
}

LRESULT SendMessageA(HWND h, uint32_t m, intptr_t w, intptr_t l) { return SendMessage(h, m, w, l); }
LRESULT SendMessageW(HWND h, uint32_t m, intptr_t w, intptr_t l) { return SendMessage(h, m, w, l); }

int MessageBeep(uint32_t type) { return 1; }
int SetWindowPlacement(HWND hwnd, const void *placement) { return 1; }

/* No window is activated through the stand-in, so the hook is set but never called. */
void *SetWindowsHookEx(int id, void *proc, void *module, uint32_t thread) { return (void *)1; }
int UnhookWindowsHookEx(void *hook) { return 1; }
LRESULT CallNextHookEx(void *hook, int code, intptr_t wparam, intptr_t lparam) { return 0; }
#endif

#ifdef COMCTL32
int ImageList_SetOverlayImage(void *himl, int image, int overlay) { return 1; }
#endif

#ifdef UXTHEME
int32_t SetWindowTheme(HWND hwnd, const void *app, const void *idlist) { return 0; }
#endif
