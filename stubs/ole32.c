/* Stand-in for COM class activation in ole32, which Linux lacks: keeps one class factory per
   CLSID and creates objects through it. On Windows the system's ole32 serves these calls. */
#include <string.h>

typedef struct { unsigned char bytes[16]; } GUID;
typedef struct Unknown { struct UnknownVtbl *vtbl; } Unknown;
typedef struct UnknownVtbl {
    int (*QueryInterface)(Unknown *self, const GUID *iid, void **object);
    unsigned (*AddRef)(Unknown *self);
    unsigned (*Release)(Unknown *self);
    int (*CreateInstance)(Unknown *self, Unknown *outer, const GUID *iid, void **object);
} UnknownVtbl;

#define REGDB_E_CLASSNOTREG ((int)0x80040154)
static const GUID IID_IClassFactory = {{1, 0, 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static struct { GUID clsid; Unknown *factory; } classes[64];
static int count;

int CoRegisterClassObject(const GUID *clsid, Unknown *unknown, unsigned context, unsigned flags,
                          unsigned *cookie)
{
    Unknown *factory;
    int i, hr = unknown->vtbl->QueryInterface(unknown, &IID_IClassFactory, (void **)&factory);
    if (hr < 0)
        return hr;
    for (i = 0; i < count && memcmp(&classes[i].clsid, clsid, sizeof(GUID)); i++)
        ;
    if (i == count) {
        if (count == 64)
            return (int)0x8007000E; /* E_OUTOFMEMORY */
        classes[count++].clsid = *clsid;
    } else
        classes[i].factory->vtbl->Release(classes[i].factory);
    classes[i].factory = factory;
    *cookie = i + 1;
    return 0;
}

int CoCreateInstance(const GUID *clsid, Unknown *outer, unsigned context, const GUID *iid,
                     void **object)
{
    int i;
    *object = 0;
    for (i = 0; i < count; i++)
        if (!memcmp(&classes[i].clsid, clsid, sizeof(GUID)))
            return classes[i].factory->vtbl->CreateInstance(classes[i].factory, outer, iid, object);
    return REGDB_E_CLASSNOTREG;
}
