/*
 * Stand-in for COM's class registry (ole32.dll) on machines without Windows COM; it is not the
 * real ole32. A server registers a class factory for its CLSID with CoRegisterClassObject, and
 * CoCreateInstance, which mono calls for `new` on a ComImport class, asks that factory for the
 * object. A CLSID with no registered factory answers REGDB_E_CLASSNOTREG, as COM does.
 * Built with gcc into libole32.so (-shared -fPIC -Wl,-soname,libole32.so).
 */
#include <stdint.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;

typedef struct IUnknown { const struct IUnknownVtbl *vtbl; } IUnknown;
struct IUnknownVtbl {
    HRESULT (*QueryInterface)(IUnknown *self, const GUID *iid, void **ppv);
    uint32_t (*AddRef)(IUnknown *self);
    uint32_t (*Release)(IUnknown *self);
};

typedef struct IClassFactory { const struct IClassFactoryVtbl *vtbl; } IClassFactory;
struct IClassFactoryVtbl {
    struct IUnknownVtbl unknown;
    HRESULT (*CreateInstance)(IClassFactory *self, IUnknown *outer, const GUID *iid, void **ppv);
};

#define S_OK ((HRESULT)0)
#define E_POINTER ((HRESULT)0x80004003)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

static const GUID IID_IClassFactory = { 0x00000001, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

#define MAX_SERVERS 32
static struct { GUID clsid; IUnknown *factory; } servers[MAX_SERVERS];
static int server_count;

/* A second registration of the same CLSID replaces the first. */
HRESULT CoRegisterClassObject(const GUID *clsid, IUnknown *factory, uint32_t context, uint32_t flags, uint32_t *cookie)
{
    int i;
    if (clsid == NULL || factory == NULL || cookie == NULL)
        return E_POINTER;
    for (i = 0; i < server_count && memcmp(&servers[i].clsid, clsid, sizeof(GUID)) != 0; i++)
        ;
    if (i == MAX_SERVERS)
        return E_OUTOFMEMORY;
    factory->vtbl->AddRef(factory);
    if (i < server_count)
        servers[i].factory->vtbl->Release(servers[i].factory);
    else
        server_count++;
    servers[i].clsid = *clsid;
    servers[i].factory = factory;
    *cookie = (uint32_t)i + 1;
    return S_OK;
}

HRESULT CoCreateInstance(const GUID *clsid, IUnknown *outer, uint32_t context, const GUID *iid, void **ppv)
{
    IClassFactory *factory;
    HRESULT hr;
    int i;
    if (ppv == NULL)
        return E_POINTER;
    *ppv = NULL;
    for (i = 0; i < server_count; i++) {
        if (memcmp(&servers[i].clsid, clsid, sizeof(GUID)) != 0)
            continue;
        hr = servers[i].factory->vtbl->QueryInterface(servers[i].factory, &IID_IClassFactory, (void **)&factory);
        if (hr < 0)
            return hr;
        hr = factory->vtbl->CreateInstance(factory, outer, iid, ppv);
        factory->vtbl->unknown.Release((IUnknown *)factory);
        return hr;
    }
    return REGDB_E_CLASSNOTREG;
}
