/* Stand-in for ST's cr95hf.dll (the CR95HF USB NFC reader's library), which is Windows-only.
 * It is not ST's code: it exports only the two functions LantaTo calls, written from those calls.
 * It emulates the reader with one ISO 15693 tag in its field, whose memory is the tag image file
 * named by the environment variable NFC_TAG (one block a line, 8 hex digits, byte 0 first; a
 * missing line reads as 00000000), shared with the FEIG stand-in (stubs/OBID). Without that file
 * no tag is in the field. src/LantaTo.csproj builds it with gcc into the program's folder. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define BLOCKS 128

static unsigned char memory[BLOCKS][4];

/* Loads the tag image; returns 0, or -1 when no tag is in the field. */
static int load_image(void)
{
    const char *path = getenv("NFC_TAG");
    char line[64];
    FILE *f;
    int block, i;
    unsigned int byte;

    if (path == NULL || (f = fopen(path, "r")) == NULL)
        return -1;
    memset(memory, 0, sizeof memory);
    for (block = 0; block < BLOCKS && fgets(line, sizeof line, f) != NULL; block++)
        for (i = 0; i < 4 && sscanf(line + 2 * i, "%2x", &byte) == 1; i++)
            memory[block][i] = (unsigned char)byte;
    fclose(f);
    return 0;
}

static int save_image(void)
{
    FILE *f = fopen(getenv("NFC_TAG"), "w");
    int block;

    if (f == NULL)
        return -1;
    for (block = 0; block < BLOCKS; block++)
        fprintf(f, "%02X%02X%02X%02X\n", memory[block][0], memory[block][1], memory[block][2], memory[block][3]);
    return fclose(f);
}

/* CRC of an ISO 15693 answer (CRC-16, reflected polynomial 0x8408, sent low byte first). */
static unsigned short crc15693(const unsigned char *data, int length)
{
    unsigned short crc = 0xFFFF;
    int i, bit;

    for (i = 0; i < length; i++)
    {
        crc ^= data[i];
        for (bit = 0; bit < 8; bit++)
            crc = (crc & 1) ? (crc >> 1) ^ 0x8408 : crc >> 1;
    }
    return (unsigned short)~crc;
}

int CR95HFDLL_USBconnect(void)
{
    return 0;
}

/* cmd: "01", a CR95HF command code, a length and its data, as hex text. The reply is hex text:
 * result code 80, a length, then for send/receive the tag's answer, its CRC and a status byte. */
int CR95HFDll_STCmd(const char *cmd, char *reply)
{
    unsigned char in[32], answer[16];
    unsigned int byte;
    unsigned short crc;
    int n = 0, length = 0, i, block;

    while (n < (int)sizeof in && sscanf(cmd + 2 * n, "%2x", &byte) == 1)
        in[n++] = (unsigned char)byte;
    if (n < 3 || in[0] != 0x01 || in[2] != n - 3 || load_image() != 0)
        return 1;
    if (in[1] == 0x02 && n == 5 && in[3] == 0x01)               /* protocol select: ISO 15693 */
    {
        strcpy(reply, "8000");
        return 0;
    }
    if (in[1] != 0x04 || n < 6 || in[5] >= BLOCKS)              /* send/receive to a block */
        return 1;
    block = in[5];
    answer[length++] = 0x00;                                    /* flags: no error */
    if (in[4] == 0x20 && n == 6)                                /* read single block */
    {
        memcpy(answer + length, memory[block], 4);
        length += 4;
    }
    else if (in[4] == 0x21 && n == 10)                          /* write single block */
    {
        memcpy(memory[block], in + 6, 4);
        if (save_image() != 0)
            return 1;
    }
    else
        return 1;
    crc = crc15693(answer, length);
    answer[length++] = (unsigned char)(crc & 0xFF);
    answer[length++] = (unsigned char)(crc >> 8);
    answer[length++] = 0x00;                                    /* status */
    sprintf(reply, "80%02X", length);
    for (i = 0; i < length; i++)
        sprintf(reply + 4 + 2 * i, "%02X", answer[i]);
    return 0;
}
