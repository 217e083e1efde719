/*
 * Stand-in for Sequiter's CodeBase DLL (c4dll), native Windows code that can't be had here:
 * the calls that NorleRio.CodeBase declares, handing the dBASE work on to shapelib's DBF
 * functions. Built into libc4dll.so beside CommService.exe, where Mono's DllImport finds it.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <shapefil.h>

#define r4bof 2
#define r4eof 3
#define e4open -60
#define e4fieldName -210
#define e4write -70

typedef struct
{
    int errorCode;
    int errOff;
} CODE4;

struct DATA4;

typedef struct
{
    struct DATA4 *data;
    int index;
    int offset;
    int width;
    char text[256];
} FIELD4;

typedef struct DATA4
{
    CODE4 *cb;
    DBFHandle dbf;
    char path[1024];
    int record;
    FIELD4 *fields;
} DATA4;

CODE4 *code4initP(void)
{
    return calloc(1, sizeof(CODE4));
}

int code4initUndoP(CODE4 *cb)
{
    free(cb);
    return 0;
}

int code4errOff(CODE4 *cb, int value)
{
    int before = cb->errOff;
    cb->errOff = value;
    return before;
}

int code4errorCode(CODE4 *cb, int value)
{
    int before = cb->errorCode;
    cb->errorCode = value;
    return before;
}

/* Field offsets and widths within a record, after the deleted flag. */
static void d4layout(DATA4 *d4)
{
    int count = DBFGetFieldCount(d4->dbf), offset = 1, i;
    free(d4->fields);
    d4->fields = calloc(count > 0 ? count : 1, sizeof(FIELD4));
    for (i = 0; i < count; i++)
    {
        int decimals;
        DBFGetFieldInfo(d4->dbf, i, NULL, &d4->fields[i].width, &decimals);
        d4->fields[i].data = d4;
        d4->fields[i].index = i;
        d4->fields[i].offset = offset;
        offset += d4->fields[i].width;
    }
}

/* Opens "<name>.dbf"; the code's backslashes read as slashes. */
DATA4 *d4open(CODE4 *cb, const char *name)
{
    DATA4 *d4 = calloc(1, sizeof(DATA4));
    char *p;
    snprintf(d4->path, sizeof(d4->path), "%s", name);
    for (p = d4->path; *p; p++)
    {
        if (*p == '\\')
        {
            *p = '/';
        }
    }
    p = strrchr(d4->path, '/');
    if (strchr(p ? p : d4->path, '.') == NULL)
    {
        strncat(d4->path, ".dbf", sizeof(d4->path) - strlen(d4->path) - 1);
    }
    d4->dbf = DBFOpen(d4->path, "rb+");
    if (d4->dbf == NULL)
    {
        free(d4);
        cb->errorCode = e4open;
        return NULL;
    }
    d4->cb = cb;
    d4layout(d4);
    return d4;
}

long long d4recCountDo(DATA4 *d4)
{
    return DBFGetRecordCount(d4->dbf);
}

int d4top(DATA4 *d4)
{
    d4->record = 0;
    return DBFGetRecordCount(d4->dbf) > 0 ? 0 : r4eof;
}

int d4skip(DATA4 *d4, int count)
{
    int records = DBFGetRecordCount(d4->dbf);
    d4->record += count;
    if (d4->record < 0)
    {
        d4->record = 0;
        return r4bof;
    }
    if (d4->record >= records)
    {
        d4->record = records;
        return r4eof;
    }
    return 0;
}

int d4close(DATA4 *d4)
{
    DBFClose(d4->dbf);
    free(d4->fields);
    free(d4);
    return 0;
}

int d4lockFile(DATA4 *d4)
{
    return 0;
}

int d4appendBlank(DATA4 *d4)
{
    int record = DBFGetRecordCount(d4->dbf);
    if (DBFGetFieldCount(d4->dbf) == 0 || !DBFWriteAttributeDirectly(d4->dbf, record, 0, ""))
    {
        d4->cb->errorCode = e4write;
        return e4write;
    }
    d4->record = record;
    return 0;
}

/* Removes records start to end (1-based) by copying the others to a new file. */
int d4zap(DATA4 *d4, long long start, long long end)
{
    char temp[1040];
    DBFHandle copy;
    int records = DBFGetRecordCount(d4->dbf), kept = 0, i;
    snprintf(temp, sizeof(temp), "%.*s_zap.dbf", (int)(strrchr(d4->path, '.') - d4->path), d4->path);
    copy = DBFCloneEmpty(d4->dbf, temp);
    if (copy == NULL)
    {
        d4->cb->errorCode = e4write;
        return e4write;
    }
    for (i = 0; i < records; i++)
    {
        if (i + 1 < start || i + 1 > end)
        {
            DBFWriteTuple(copy, kept++, (void *)DBFReadTuple(d4->dbf, i));
        }
    }
    DBFClose(copy);
    DBFClose(d4->dbf);
    rename(temp, d4->path);
    d4->dbf = DBFOpen(d4->path, "rb+");
    d4->record = 0;
    return 0;
}

/* Finds a field by name, any case. */
FIELD4 *d4field(DATA4 *d4, const char *name)
{
    int index = DBFGetFieldIndex(d4->dbf, name);
    if (index < 0)
    {
        d4->cb->errorCode = e4fieldName;
        return NULL;
    }
    return &d4->fields[index];
}

/* The field's text in the current record, as stored. */
const char *f4str(FIELD4 *f4)
{
    const char *record;
    if (f4 == NULL)
    {
        return "";
    }
    f4->text[0] = '\0';
    if (f4->data->record < DBFGetRecordCount(f4->data->dbf))
    {
        record = DBFReadTuple(f4->data->dbf, f4->data->record);
        snprintf(f4->text, sizeof(f4->text), "%.*s", f4->width, record + f4->offset);
    }
    return f4->text;
}

int f4int(FIELD4 *f4)
{
    return atoi(f4str(f4));
}

double f4double(FIELD4 *f4)
{
    return atof(f4str(f4));
}

/* A null text (a null string from .NET) blanks the field. */
int f4assign(FIELD4 *f4, const char *data)
{
    if (f4 == NULL || !DBFWriteAttributeDirectly(f4->data->dbf, f4->data->record, f4->index, (void *)(data ? data : "")))
    {
        return e4write;
    }
    return 0;
}

int f4assignInt(FIELD4 *f4, int data)
{
    if (f4 == NULL || !DBFWriteIntegerAttribute(f4->data->dbf, f4->data->record, f4->index, data))
    {
        return e4write;
    }
    return 0;
}

int f4assignDouble(FIELD4 *f4, double data)
{
    if (f4 == NULL || !DBFWriteDoubleAttribute(f4->data->dbf, f4->data->record, f4->index, data))
    {
        return e4write;
    }
    return 0;
}
