/* Stands in for the native VRScmd5 image processing library (VRS) called by the connector's configuration (009
 * VRSProcessor) and service (008 Program): initcmd2, OpenVRS, ProcessImage, termcmd, CloseVRS. ProcessImage
 * copies the input image to the output path as it is and reports its pages (the pages of a TIFF, else one) in
 * the result XML: <vrs><page id="1"/>...</vrs>, or a page with errinfo/errtext on failure. Return codes are
 * those of VRSProcessor.ErrorCode. */
#include <stdio.h>
#include <string.h>

#define KER_OK 0
#define KER_WRITEFAIL -13
#define KER_BADPARAM -24
#define KER_BADSEQUENCE -110
#define KER_FILENOTFOUND -135

static int initialised, opened;

int initcmd2(const char *serverID, const char *inits)
{
    if (serverID == NULL || inits == NULL || *serverID == 0 || *inits == 0)
        return KER_BADPARAM;
    initialised = 1;
    return KER_OK;
}

int OpenVRS(void) { opened = 1; return KER_OK; }
void CloseVRS(void) { opened = 0; }
void termcmd(void) { initialised = 0; }

static unsigned long get(const unsigned char *p, int n, int big)
{
    unsigned long v = 0;
    int i;
    for (i = 0; i < n; i++)
        v |= (unsigned long)p[big ? i : n - 1 - i] << (8 * (n - 1 - i));
    return v;
}

/* Number of IFDs of a TIFF file, 1 for anything else. */
static int pages(FILE *f)
{
    unsigned char b[8];
    int big, count = 0;
    unsigned long ifd;
    if (fseek(f, 0, SEEK_SET) != 0 || fread(b, 1, 8, f) != 8)
        return 1;
    if (!((b[0] == 'I' && b[1] == 'I' && b[2] == 42 && b[3] == 0) || (b[0] == 'M' && b[1] == 'M' && b[2] == 0 && b[3] == 42)))
        return 1;
    big = b[0] == 'M';
    ifd = get(b + 4, 4, big);
    while (ifd != 0 && count < 10000 && fseek(f, (long)ifd, SEEK_SET) == 0 && fread(b, 1, 2, f) == 2)
    {
        count++;
        if (fseek(f, (long)(ifd + 2 + 12 * get(b, 2, big)), SEEK_SET) != 0 || fread(b, 1, 4, f) != 4)
            break;
        ifd = get(b, 4, big);
    }
    return count > 0 ? count : 1;
}

static int fail(char *results, int size, int code, const char *text)
{
    if (results != NULL && size > 0)
        snprintf(results, (size_t)size, "<vrs><page id=\"1\"><errinfo><errcode>%d</errcode><errtext>%s</errtext></errinfo></page></vrs>", code, text);
    return code;
}

int ProcessImage(const char *inputPath, const char *context, const char *outputPath, char *results, int size)
{
    FILE *in, *out;
    char buffer[65536];
    size_t n;
    int i, count, used;
    (void)context;
    if (results != NULL && size > 0)
        results[0] = 0;
    if (inputPath == NULL)
        return KER_OK; /* a call without an image only clears the result buffer */
    if (!initialised)
        return fail(results, size, KER_BADSEQUENCE, "Sequencing error");
    if (outputPath == NULL)
        return fail(results, size, KER_BADPARAM, "bad parameter");
    in = fopen(inputPath, "rb");
    if (in == NULL)
        return fail(results, size, KER_FILENOTFOUND, "File was not found");
    out = fopen(outputPath, "wb");
    if (out == NULL)
    {
        fclose(in);
        return fail(results, size, KER_WRITEFAIL, "file write error occurred");
    }
    while ((n = fread(buffer, 1, sizeof buffer, in)) > 0)
    {
        if (fwrite(buffer, 1, n, out) != n)
        {
            fclose(in);
            fclose(out);
            return fail(results, size, KER_WRITEFAIL, "file write error occurred");
        }
    }
    count = pages(in);
    fclose(in);
    if (fclose(out) != 0)
        return fail(results, size, KER_WRITEFAIL, "file write error occurred");
    if (results != NULL && size > 0)
    {
        used = snprintf(results, (size_t)size, "<vrs>");
        for (i = 1; i <= count && used < size; i++)
            used += snprintf(results + used, (size_t)(size - used), "<page id=\"%d\"/>", i);
        if (used < size)
            snprintf(results + used, (size_t)(size - used), "</vrs>");
    }
    return KER_OK;
}
