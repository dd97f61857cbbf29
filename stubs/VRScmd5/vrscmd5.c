/* Stands in for the native VRScmd5 image processing library (VRS) called by the connector's configuration (009
 * VRSProcessor) and service (008): initcmd2, OpenVRS, ProcessImage, termcmd, CloseVRS. The engine starts only
 * with its key, which the code holds as a placeholder: this stand-in has no key to check it against and refuses
 * every init, so ProcessImage only clears the result buffer or reports the sequencing error the engine gives
 * before a successful init. Return codes are those of VRSProcessor.ErrorCode. */
#include <stdio.h>

#define KER_OK 0
#define KER_FAIL -1
#define KER_BADPARAM -24
#define KER_BADSEQUENCE -110

int initcmd2(const char *serverID, const char *inits)
{
    if (serverID == NULL || inits == NULL || *serverID == 0 || *inits == 0)
        return KER_BADPARAM;
    return KER_FAIL;
}

int OpenVRS(void) { return KER_OK; }
void CloseVRS(void) { }
void termcmd(void) { }

int ProcessImage(const char *inputPath, const char *context, const char *outputPath, char *results, int size)
{
    (void)context;
    (void)outputPath;
    if (results != NULL && size > 0)
        results[0] = 0;
    if (inputPath == NULL)
        return KER_OK; /* a call without an image only clears the result buffer */
    if (results != NULL && size > 0)
        snprintf(results, (size_t)size, "<vrs><page id=\"1\"><errinfo><errcode>%d</errcode><errtext>%s</errtext></errinfo></page></vrs>",
                 KER_BADSEQUENCE, "Sequencing error");
    return KER_BADSEQUENCE;
}
