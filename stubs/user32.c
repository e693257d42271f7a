/* Stand-in for Windows' user32 (GetWindowLong, SetWindowLong), which Mono does not have.
 * It keeps each window's values in memory: SetWindowLong stores a value for a window and index
 * and returns the one stored before; GetWindowLong returns what is stored, 0 before that.
 * Nothing reaches a real window; it only lets FormFront's constructor run. */
#include <stdlib.h>

struct entry
{
    void *window;
    int index;
    int value;
    struct entry *next;
};

static struct entry *entries;

static struct entry *find(void *window, int index)
{
    struct entry *e;
    for (e = entries; e != NULL; e = e->next)
        if (e->window == window && e->index == index)
            return e;
    return NULL;
}

int GetWindowLong(void *window, int index)
{
    struct entry *e = find(window, index);
    return e != NULL ? e->value : 0;
}

int SetWindowLong(void *window, int index, int value)
{
    struct entry *e = find(window, index);
    int before;
    if (e == NULL)
    {
        e = calloc(1, sizeof *e);
        if (e == NULL)
            return 0;
        e->window = window;
        e->index = index;
        e->next = entries;
        entries = e;
    }
    before = e->value;
    e->value = value;
    return before;
}
