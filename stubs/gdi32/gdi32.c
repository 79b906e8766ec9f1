/*
 * Stand-in for the Windows API library gdi32.dll, for the calls ZedGraph 5.2.1 makes in
 * ReversibleFrame.Draw (the rubber-band frame of a chart's zoom drag): CreatePen, SetROP2,
 * GetStockObject, SelectObject, SetBkColor, Rectangle, DeleteObject. Mono maps gdi32.dll to
 * libgdiplus, which has none of them, so the first drag threw EntryPointNotFoundException.
 * Built by 014's csproj into libgdi32.so beside the dll; build/ZedGraph.dll.config maps these
 * entry points of ZedGraph.dll to it.
 *
 * The device context is the Graphics handle Mono gives (GdipGetDC), which has no raster
 * operations: the XOR frame is not drawn (Rectangle draws nothing and succeeds), the zoom
 * itself goes on. Pens are made and freed; the DC's selected pen and brush, draw mode and
 * background colour are kept for the DC last used, and each setter returns the previous value
 * as Windows does (Windows' defaults for a fresh DC: black pen, white brush, R2_COPYPEN, white).
 */
#include <stdlib.h>

struct gdiobj { int kind; };	/* kind 1: pen, 2: brush */

/* Windows' stock objects 0-8: five brushes, the null brush, white, black and null pens */
static struct gdiobj stock[] = { { 2 }, { 2 }, { 2 }, { 2 }, { 2 }, { 2 }, { 1 }, { 1 }, { 1 } };

static struct {
	void *hdc;
	struct gdiobj *pen, *brush;
	int rop2, bkcolor;
} dc;

static void use(void *hdc)
{
	if (dc.hdc == hdc)
		return;
	dc.hdc = hdc;
	dc.pen = &stock[7];
	dc.brush = &stock[0];
	dc.rop2 = 13;
	dc.bkcolor = 0xFFFFFF;
}

void *CreatePen(int style, int width, int color)
{
	struct gdiobj *pen = malloc(sizeof *pen);
	(void)style; (void)width; (void)color;
	if (pen)
		pen->kind = 1;
	return pen;
}

void *GetStockObject(int index)
{
	return index >= 0 && index < (int)(sizeof stock / sizeof stock[0]) ? &stock[index] : NULL;
}

void *SelectObject(void *hdc, struct gdiobj *obj)
{
	struct gdiobj *old;
	if (!hdc || !obj)
		return NULL;
	use(hdc);
	if (obj->kind == 1) {
		old = dc.pen;
		dc.pen = obj;
	} else {
		old = dc.brush;
		dc.brush = obj;
	}
	return old;
}

int SetROP2(void *hdc, int mode)
{
	int old;
	if (!hdc)
		return 0;
	use(hdc);
	old = dc.rop2;
	dc.rop2 = mode;
	return old;
}

int SetBkColor(void *hdc, int color)
{
	int old;
	if (!hdc)
		return -1;	/* CLR_INVALID */
	use(hdc);
	old = dc.bkcolor;
	dc.bkcolor = color;
	return old;
}

int Rectangle(void *hdc, int left, int top, int right, int bottom)
{
	(void)left; (void)top; (void)right; (void)bottom;
	return hdc != NULL;
}

int DeleteObject(struct gdiobj *obj)
{
	if (!obj)
		return 0;
	if (obj < stock || obj >= stock + sizeof stock / sizeof stock[0]) {
		if (obj == dc.pen)
			dc.pen = &stock[7];
		free(obj);
	}
	return 1;
}
