/* Stand-in for COM's class activation (ole32's CoCreateInstance), which this machine lacks.
 * Only Acrobat Reader's PDF control can be created: its stand-in registers a creator here, and
 * CoCreateInstance hands back the IUnknown that the creator gives. Any other class is not
 * registered. Built as libole32.so with the soname ole32.dll, so that Mono finds it. */
#include <string.h>

typedef struct { unsigned int Data1; unsigned short Data2, Data3; unsigned char Data4[8]; } GUID;
typedef void *(*Creator)(void);

static const GUID PdfClsid = { 0xCA8A9780, 0x280D, 0x11CF, { 0xA2, 0x4D, 0x44, 0x45, 0x53, 0x54, 0x00, 0x00 } };
static Creator PdfCreator;

void RegisterPdfCreator(Creator creator)
{
	PdfCreator = creator;
}

int CoCreateInstance(const GUID *clsid, void *outer, unsigned int context, const GUID *iid, void **unknown)
{
	*unknown = 0;
	if (PdfCreator == 0 || memcmp(clsid, &PdfClsid, sizeof PdfClsid) != 0)
		return 0x80040154; /* REGDB_E_CLASSNOTREG */
	*unknown = PdfCreator();
	return 0;
}
