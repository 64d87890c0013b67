/* Stand-in for the acquisition server's remote-interface library (the maker's DLL, which is not to be
   had here). Built as SPT_RI.dll, a shared object under the name that Module1 loads; it exports the
   functions that Module1 binds by name, and nothing else.
   It is a TCP client of the server stand-in (stubs/spt_server.py), in a line protocol of its own:
     to the server:   SET <name> <index> <value> | IMAGE <record> <x> <y> <resolution> <bidirectional>
                      | POINT <record> | STOP | ANSWER <record no.> <answer>
     from the server: VERSION <text> | STATE <status> | RESULT <code> | REC <record no.> <name>=<value>
                      | END <record no.>
   A reader thread follows the state, hands each value of a record to the value callback and, at the
   record's end, sends the answer callback's answer back (0 continue, 1 finished, 2 user brk., 3 error).
   The log goes to the assigned file with timestamps; the "log window" is a plain stand-in: while it is
   shown, log lines are echoed to stderr. Text buffers handed in hold at least 256 chars. */
#define _GNU_SOURCE
#include <errno.h>
#include <netdb.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <time.h>
#include <unistd.h>

#define TEXT_LEN 256
#define REPLY_TIMEOUT_S 5

enum { STATUS_UNKNOWN, STATUS_IDLE, STATUS_RUNNING, STATUS_TERMINATING };
enum { RI_OK = 0, RI_ERR_NOT_CONNECTED = -1, RI_ERR_CONNECT = -2, RI_ERR_TIMEOUT = -3,
       RI_ERR_REFUSED = -4, RI_ERR_LOG_FILE = -5, RI_ERR_UNKNOWN_CODE = -6 };

static const char *apcStatusTexts[] = { "unknown", "idle", "measurement running", "measurement terminating" };
static const char *apcErrorTexts[] = { "no error", "not connected to the server", "cannot connect to the server",
    "the server did not answer in time", "refused by the server", "cannot open the log file", "unknown code" };
static const char *apcAnswerTexts[] = { "continue", "finished", "user brk.", "error" };

typedef void (*FeedbackValueCallback)(int iRecNo, const char *pcName, const char *pcValue);
typedef int (*FeedbackAnswerCallback)(int iRecNo);

static pthread_mutex_t mtx = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t cond = PTHREAD_COND_INITIALIZER;
static pthread_mutex_t mtxLog = PTHREAD_MUTEX_INITIALIZER;
static int iSocket = -1, bReader, iStatus = STATUS_UNKNOWN, bReplyPending, iReplyCode;
static pthread_t thrReader;
static char acServerVersion[TEXT_LEN];
static FILE *fLog;
static int bLogWindow;
static FeedbackValueCallback cbValue;
static FeedbackAnswerCallback cbAnswer;


static void log_line(const char *pcFormat, ...)
{
    char acLine[1024], acStamp[32];
    struct timeval tv;
    struct tm tm;
    va_list ap;

    va_start(ap, pcFormat);
    vsnprintf(acLine, sizeof acLine, pcFormat, ap);
    va_end(ap);
    gettimeofday(&tv, NULL);
    localtime_r(&tv.tv_sec, &tm);
    strftime(acStamp, sizeof acStamp, "%Y-%m-%d %H:%M:%S", &tm);

    pthread_mutex_lock(&mtxLog);
    if (fLog)
    {
        fprintf(fLog, "%s.%03d %s\n", acStamp, (int)(tv.tv_usec / 1000), acLine);
        fflush(fLog);
    }
    if (bLogWindow)
        fprintf(stderr, "[log window] %s.%03d %s\n", acStamp, (int)(tv.tv_usec / 1000), acLine);
    pthread_mutex_unlock(&mtxLog);
}

static const char *error_text(int iErrCode)
{
    return (iErrCode <= 0 && -iErrCode < (int)(sizeof apcErrorTexts / sizeof *apcErrorTexts))
        ? apcErrorTexts[-iErrCode] : NULL;
}

static void deadline(struct timespec *pts)
{
    clock_gettime(CLOCK_REALTIME, pts);
    pts->tv_sec += REPLY_TIMEOUT_S;
}

/* mtx held */
static int send_locked(const char *pcLine)
{
    char acLine[1100];
    int iLen = snprintf(acLine, sizeof acLine, "%s\n", pcLine);

    return (iSocket >= 0 && send(iSocket, acLine, iLen, MSG_NOSIGNAL) == iLen) ? RI_OK : RI_ERR_NOT_CONNECTED;
}

static void *reader(void *pArg)
{
    FILE *fIn = fdopen(dup(iSocket), "r");
    char acLine[1024], acAnswer[64], *pcEq;
    int iRecNo, iPos, iAnswer;

    while (fIn && fgets(acLine, sizeof acLine, fIn))
    {
        acLine[strcspn(acLine, "\r\n")] = 0;

        pthread_mutex_lock(&mtx);
        if (!strncmp(acLine, "VERSION ", 8))
            snprintf(acServerVersion, TEXT_LEN, "%.255s", acLine + 8);
        else if (!strncmp(acLine, "STATE ", 6))
            iStatus = atoi(acLine + 6);
        else if (!strncmp(acLine, "RESULT ", 7))
        {
            iReplyCode = atoi(acLine + 7);
            bReplyPending = 0;
        }
        pthread_cond_broadcast(&cond);
        pthread_mutex_unlock(&mtx);

        if (sscanf(acLine, "REC %d %n", &iRecNo, &iPos) == 1 && (pcEq = strchr(acLine + iPos, '=')) != NULL)
        {
            *pcEq = 0;
            log_line("record %d: %s = %s", iRecNo, acLine + iPos, pcEq + 1);
            if (cbValue)
                cbValue(iRecNo, acLine + iPos, pcEq + 1);
        }
        else if (sscanf(acLine, "END %d", &iRecNo) == 1)
        {
            iAnswer = cbAnswer ? cbAnswer(iRecNo) : 0;
            if (iAnswer < 0 || iAnswer > 3)
                iAnswer = 0;
            log_line("answer to record %d: %s", iRecNo, apcAnswerTexts[iAnswer]);
            snprintf(acAnswer, sizeof acAnswer, "ANSWER %d %d", iRecNo, iAnswer);
            pthread_mutex_lock(&mtx);
            send_locked(acAnswer);
            pthread_mutex_unlock(&mtx);
        }
    }
    if (fIn)
        fclose(fIn);

    pthread_mutex_lock(&mtx);
    iStatus = STATUS_UNKNOWN;
    pthread_cond_broadcast(&cond);
    pthread_mutex_unlock(&mtx);
    log_line("connection closed");
    return pArg;
}

static void disconnect(void)
{
    if (iSocket < 0)
        return;
    shutdown(iSocket, SHUT_RDWR);
    if (bReader)
        pthread_join(thrReader, NULL);
    bReader = 0;
    close(iSocket);
    iSocket = -1;
}

/* sends one request and waits for the server's result code */
static int request(const char *pcFormat, ...)
{
    char acLine[1024];
    struct timespec ts;
    va_list ap;
    int iResult = RI_OK;

    va_start(ap, pcFormat);
    vsnprintf(acLine, sizeof acLine, pcFormat, ap);
    va_end(ap);

    pthread_mutex_lock(&mtx);
    if (iStatus == STATUS_UNKNOWN)
        iResult = RI_ERR_NOT_CONNECTED;
    else
    {
        bReplyPending = 1;
        iResult = send_locked(acLine);
        deadline(&ts);
        while (iResult == RI_OK && bReplyPending && iStatus != STATUS_UNKNOWN)
            if (pthread_cond_timedwait(&cond, &mtx, &ts) == ETIMEDOUT)
                iResult = RI_ERR_TIMEOUT;
        if (iResult == RI_OK)
            iResult = bReplyPending ? RI_ERR_NOT_CONNECTED : iReplyCode;
        bReplyPending = 0;
    }
    pthread_mutex_unlock(&mtx);

    log_line("request %s: %s", acLine, error_text(iResult) ? error_text(iResult) : "?");
    return iResult;
}


int SPT_RI_GetLibraryVersion(char *pcVersion)
{
    snprintf(pcVersion, TEXT_LEN, "%s", "1.0 (stand-in)");
    return RI_OK;
}

int SPT_RI_GetStatusText(int iStatusCode, char *pcText)
{
    if (iStatusCode < STATUS_UNKNOWN || iStatusCode > STATUS_TERMINATING)
    {
        snprintf(pcText, TEXT_LEN, "%s", error_text(RI_ERR_UNKNOWN_CODE));
        return RI_ERR_UNKNOWN_CODE;
    }
    snprintf(pcText, TEXT_LEN, "%s", apcStatusTexts[iStatusCode]);
    return RI_OK;
}

int SPT_RI_GetState(char *pcStateText)
{
    int iNow;

    pthread_mutex_lock(&mtx);
    iNow = iStatus;
    pthread_mutex_unlock(&mtx);
    return SPT_RI_GetStatusText(iNow, pcStateText);
}

int SPT_RI_GetErrorText(int iErrCode, char *pcText)
{
    if (!error_text(iErrCode))
    {
        snprintf(pcText, TEXT_LEN, "%s %d", error_text(RI_ERR_UNKNOWN_CODE), iErrCode);
        return RI_ERR_UNKNOWN_CODE;
    }
    snprintf(pcText, TEXT_LEN, "%s", error_text(iErrCode));
    return RI_OK;
}

int SPT_RI_AssignLogFile(const char *pcFileName)
{
    FILE *fNew = fopen(pcFileName, "a");

    if (!fNew)
        return RI_ERR_LOG_FILE;
    pthread_mutex_lock(&mtxLog);
    if (fLog)
        fclose(fLog);
    fLog = fNew;
    pthread_mutex_unlock(&mtxLog);
    log_line("log file assigned: %s", pcFileName);
    return RI_OK;
}

int SPT_RI_AddToLog(const char *pcLine)
{
    log_line("%s", pcLine);
    return RI_OK;
}

int SPT_RI_ShowLogWindow(void)
{
    bLogWindow = 1;
    log_line("log window shown");
    return RI_OK;
}

int SPT_RI_HideLogWindow(void)
{
    log_line("log window hidden");
    bLogWindow = 0;
    return RI_OK;
}

int SPT_RI_Initialize(const char *pcHost, int iPort, char *pcServerVersion)
{
    struct addrinfo hints, *pAddr = NULL;
    struct timeval tvConnect = { 3, 0 };
    struct timespec ts;
    char acPort[16];
    int iResult = RI_OK;

    disconnect();
    pcServerVersion[0] = 0;
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_INET;
    hints.ai_socktype = SOCK_STREAM;
    snprintf(acPort, sizeof acPort, "%d", iPort);

    if (getaddrinfo(pcHost, acPort, &hints, &pAddr) != 0)
        iResult = RI_ERR_CONNECT;
    else
    {
        iSocket = socket(pAddr->ai_family, pAddr->ai_socktype, pAddr->ai_protocol);
        setsockopt(iSocket, SOL_SOCKET, SO_SNDTIMEO, &tvConnect, sizeof tvConnect);
        if (connect(iSocket, pAddr->ai_addr, pAddr->ai_addrlen) != 0)
        {
            close(iSocket);
            iSocket = -1;
            iResult = RI_ERR_CONNECT;
        }
        freeaddrinfo(pAddr);
    }

    if (iResult == RI_OK)
    {
        pthread_mutex_lock(&mtx);
        iStatus = STATUS_UNKNOWN;
        acServerVersion[0] = 0;
        bReader = (pthread_create(&thrReader, NULL, reader, NULL) == 0);
        deadline(&ts);
        while (iResult == RI_OK && (iStatus == STATUS_UNKNOWN || !acServerVersion[0]))
            if (pthread_cond_timedwait(&cond, &mtx, &ts) == ETIMEDOUT)
                iResult = RI_ERR_TIMEOUT;
        snprintf(pcServerVersion, TEXT_LEN, "%s", acServerVersion);
        pthread_mutex_unlock(&mtx);
    }

    log_line("Initialize %s:%d: %s, server version \"%s\"", pcHost, iPort, error_text(iResult), pcServerVersion);
    return iResult;
}

int SPT_RI_SetOptionalInt(const char *pcName, int iIndex, int iValue)
{
    return request("SET %s %d %d", pcName, iIndex, iValue);
}

int SPT_RI_SetOptionalFloat(const char *pcName, int iIndex, double dValue)
{
    return request("SET %s %d %.15g", pcName, iIndex, dValue);
}

/* line breaks and backslashes of the value are sent escaped (\n, \\) */
int SPT_RI_SetOptionalString(const char *pcName, const char *pcValue)
{
    char acValue[800];
    size_t iLen = 0;

    for (; *pcValue && iLen < sizeof acValue - 3; pcValue++)
    {
        if (*pcValue == '\r')
            continue;
        if (*pcValue == '\n' || *pcValue == '\\')
            acValue[iLen++] = '\\';
        acValue[iLen++] = (*pcValue == '\n') ? 'n' : *pcValue;
    }
    acValue[iLen] = 0;
    return request("SET %s -1 %s", pcName, acValue);
}

int SPT_RI_RequestImageScan(int bRecord, int iPixX, int iPixY, double dResolution, int bBidirectional,
                            FeedbackValueCallback cbOnValue, FeedbackAnswerCallback cbOnAnswer)
{
    cbValue = cbOnValue;
    cbAnswer = cbOnAnswer;
    return request("IMAGE %d %d %d %.15g %d", bRecord, iPixX, iPixY, dResolution, bBidirectional);
}

int SPT_RI_RequestPointMeas(int bRecord, FeedbackValueCallback cbOnValue, FeedbackAnswerCallback cbOnAnswer)
{
    cbValue = cbOnValue;
    cbAnswer = cbOnAnswer;
    return request("POINT %d", bRecord);
}

/* returns once the server reports idle again */
int SPT_RI_StopMeasurement(void)
{
    struct timespec ts;
    int iResult = request("STOP");

    pthread_mutex_lock(&mtx);
    deadline(&ts);
    while (iResult == RI_OK && iStatus != STATUS_IDLE)
    {
        if (iStatus == STATUS_UNKNOWN)
            iResult = RI_ERR_NOT_CONNECTED;
        else if (pthread_cond_timedwait(&cond, &mtx, &ts) == ETIMEDOUT)
            iResult = RI_ERR_TIMEOUT;
    }
    pthread_mutex_unlock(&mtx);
    return iResult;
}

/* on unload (FreeLibrary): the connection and its reader thread end before the code goes */
__attribute__((destructor)) static void unload(void)
{
    disconnect();
    if (fLog)
        fclose(fLog);
}
