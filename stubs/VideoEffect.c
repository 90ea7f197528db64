/* Stand-in for VideoEffect.dll, the effect engine. It renders nothing: it holds a few built-in
   templates in three kinds, each with a blank picture in effects/ beside this library, the user
   templates saved while the program runs, and the chain of applied effect instances. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>
#include <string.h>

#define MAX_ITEMS 256

typedef struct
{
    unsigned char m_ClsID[16];
    unsigned m_ClassID;
    char m_Name[64];
    char m_ClassName[64];
    int m_bDialogbox;
    int m_bUser;
    char m_Thumbnail[260];
} Template;

static Template templates[MAX_ITEMS];
static int template_count = -1;
static Template chain[MAX_ITEMS];
static int chain_count;

static void add_builtin(unsigned char id, unsigned class_id, const char *name, const char *class_name, const char *dir)
{
    Template *t = &templates[template_count++];
    memset(t, 0, sizeof *t);
    t->m_ClsID[0] = id;
    t->m_ClassID = class_id;
    t->m_bDialogbox = 1;
    snprintf(t->m_Name, sizeof t->m_Name, "%s", name);
    snprintf(t->m_ClassName, sizeof t->m_ClassName, "%s", class_name);
    snprintf(t->m_Thumbnail, sizeof t->m_Thumbnail, "%s/effects/%s.png", dir, name);
}

static void load(void)
{
    Dl_info info;
    char path[260];
    if (template_count >= 0)
        return;
    template_count = 0;
    dladdr((void *)load, &info);
    snprintf(path, sizeof path, "%s", info.dli_fname);
    add_builtin(1, 1, "Gray", "Color", dirname(path));
    add_builtin(2, 1, "Sepia", "Color", path);
    add_builtin(3, 2, "Film", "Frame", path);
    add_builtin(4, 3, "Flip", "Mirror", path);
}

static int find(const unsigned char *id)
{
    int i;
    load();
    for (i = 0; i < template_count; i++)
        if (memcmp(templates[i].m_ClsID, id, 16) == 0)
            return i;
    return -1;
}

int VideoEffectTemplateCount(void)
{
    load();
    return template_count;
}

int VideoEffectTemplateGet(int index, Template *t)
{
    load();
    if (index < 0 || index >= template_count)
        return 1;
    *t = templates[index];
    return 0;
}

int VideoEffectClassAdd(const unsigned char *id)
{
    int i = find(id);
    if (i < 0 || chain_count == MAX_ITEMS)
        return 1;
    chain[chain_count++] = templates[i];
    return 0;
}

int VideoEffectClassRemove(unsigned index)
{
    if (index >= (unsigned)chain_count)
        return 1;
    memmove(&chain[index], &chain[index + 1], (chain_count - index - 1) * sizeof(Template));
    chain_count--;
    return 0;
}

int VideoEffectClassDialog(unsigned index, void *parent)
{
    return 0;
}

int VideoEffectTemplateSave(unsigned index, const unsigned char *id, const char *thumbnail)
{
    Template *t;
    load();
    if (index >= (unsigned)chain_count || template_count == MAX_ITEMS)
        return 1;
    t = &templates[template_count++];
    *t = chain[index];
    memcpy(t->m_ClsID, id, 16);
    t->m_bUser = 1;
    snprintf(t->m_Thumbnail, sizeof t->m_Thumbnail, "%s", thumbnail);
    return 0;
}

int VideoEffectTemplateDelete(const unsigned char *id)
{
    int i = find(id);
    if (i < 0 || !templates[i].m_bUser)
        return 1;
    memmove(&templates[i], &templates[i + 1], (template_count - i - 1) * sizeof(Template));
    template_count--;
    return 0;
}
