/* Stand-in for IPLConverter.dll, the native converter the IPL printers' Font.ConvertToFile calls
   (ConvertFile(fontnode, filename)) to turn a font into the file IPLPrinter sends the printer on the
   next write (CreateSetupWriteFonts: the text of the file, "<STX>", "<ESC>" and "<ETX>" standing
   for the control characters). It rasterises nothing: the file it writes stores font wLoc in
   program mode and carries the font node's values as they are,
       <STX><ESC>P<ETX><STX>T<loc>,<description>;<ETX>
       <STX><access>,<type>,<storage>,<charset>,<size option>,<points>,<width>,<height>,<name>,<path>;<ETX><STX>R<ETX>
   (on one line). The file name is the program's, whose backslashes Mono (MONO_IOMAP) reads as
   slashes; they are taken so here too. Returns 1 when the file is written, 0 when it can't be.
   Written from the program's calls; not the maker's code. Mono finds it as libIPLConverter.dll.so
   beside the program. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* As Font.cs marshals its fontnode class (sequential, ANSI strings). */
struct fontnode
{
	short wFontAccess;
	const char *szFontPath;
	const char *szFontName;
	short wFontType;
	const char *szAppDescr;
	short wLoc;
	short wStorageOpt;
	short wCharset;
	short wSizeOpt;
	short wPtSize;
	float fWidth;
	float fHeight;
};

static const char *text(const char *s)
{
	return s ? s : "";
}

int ConvertFile(struct fontnode *node, const char *filename)
{
	char *name;
	char *c;
	FILE *f;

	if (!node || !filename)
		return 0;
	name = strdup(filename);
	for (c = name; *c; c++)
		if (*c == '\\')
			*c = '/';
	f = fopen(name, "w");
	free(name);
	if (!f)
		return 0;
	fprintf(f, "<STX><ESC>P<ETX><STX>T%d,%s;<ETX>", node->wLoc, text(node->szAppDescr));
	fprintf(f, "<STX>%d,%d,%d,%d,%d,%d,%g,%g,%s,%s;<ETX><STX>R<ETX>", node->wFontAccess, node->wFontType,
		node->wStorageOpt, node->wCharset, node->wSizeOpt, node->wPtSize, node->fWidth, node->fHeight,
		text(node->szFontName), text(node->szFontPath));
	fclose(f);
	return 1;
}
