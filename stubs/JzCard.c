/* Stand-in for JzCard.dll, the RF card reader's driver, not the real one: one reader with
   one card in its field, in memory; 16 sectors of 4 blocks of 16 bytes, each with the key FF FF FF FF FF FF. */
#include <stdio.h>
#include <string.h>

typedef unsigned char byte;
static int handle, speed, authed = -1;
static byte blocks[16][4][16];
static const byte serial[4] = { 0x4A, 0x5A, 0x01, 0x23 };
static const byte newkey[6] = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

static int isopen(int h)
{
    return h > 0 && h == handle;
}

/* NULL when the reader is not open, the sector not authenticated or the block out of range */
static byte *block(int h, byte s, byte b)
{
    return isopen(h) && s == authed && b < 4 ? blocks[s][b] : NULL;
}

static byte copy(int h, byte s, byte b, byte *data, int n, int write)
{
    byte *p = block(h, s, b);
    if (!p)
        return 1;
    memcpy(write ? p : data, write ? data : p, n);
    return 0;
}

static byte add(int h, byte s, byte b, byte *data, int sign)
{
    byte *p = block(h, s, b);
    unsigned int v, d;
    if (!p)
        return 1;
    memcpy(&v, p, 4);
    memcpy(&d, data, 4);
    v += sign * d;
    memcpy(p, &v, 4);
    return 0;
}

unsigned int GetReaderVersion(byte *data)
{
    strcpy((char *)data, "JzCard stand-in 1.0");
    return 0;
}

unsigned int GetCardReaderVersion(int h, byte *data)
{
    if (!isopen(h))
        return 1;
    sprintf((char *)data, "JzCard reader stand-in, %d baud", speed);
    return 0;
}

int OpenCardReader(int nPort, int nSpeed)
{
    if (nPort < 1)
        return -1;
    speed = nSpeed;
    authed = -1;
    return handle = nPort;
}

int SetReaderBaud(int h, int nSpeed)
{
    if (!isopen(h))
        return 1;
    speed = nSpeed;
    return 0;
}

void CloseCardReader(int h, int nSpeed)
{
    if (isopen(h))
        handle = 0;
}

void RFReaderBeep(int h)
{
    if (isopen(h))
        fprintf(stderr, "JzCard reader %d: beep\n", h);
}

void RFReaderLed(int h, int nLedIndex, int nLedStatus)
{
    if (isopen(h))
        fprintf(stderr, "JzCard reader %d: LED %d %s\n", h, nLedIndex, nLedStatus ? "on" : "off");
}

byte QueryRFCard(int h, byte nMode, byte *data)
{
    if (!isopen(h))
        return 1;
    memcpy(data, serial, 4);
    return 0;
}

byte AuthenRFCard(int h, byte nKeyType, byte s, byte *key)
{
    authed = isopen(h) && s < 16 && !memcmp(key, newkey, 6) ? s : -1;
    return authed < 0;
}

byte ReadRFCard(int h, byte s, byte b, byte *data)
{
    return copy(h, s, b, data, 16, 0);
}

byte WriteRFCard(int h, byte s, byte b, byte *data)
{
    return copy(h, s, b, data, 16, 1);
}

byte ReadRFValue(int h, byte s, byte b, byte *data)
{
    return copy(h, s, b, data, 4, 0);
}

byte InitRFValue(int h, byte s, byte b, byte *data)
{
    return copy(h, s, b, data, 4, 1);
}

byte IncrmentRFValue(int h, byte s, byte b, byte *data)
{
    return add(h, s, b, data, 1);
}

byte DecrmentRFValue(int h, byte s, byte b, byte *data)
{
    return add(h, s, b, data, -1);
}
