/* Stand-in for HeaSecReadInfo.dll, the social-security card reader: ReadCardBas reads the card
 * "inserted" as the file that DORDAVIK_CARD names: line 1 the basic info
 * (area|ID number|card number|card SN|name|...), line 2 the business info. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static int handle;

/* Returns the driver handle (> 0) for a non-empty parameter set, 0 otherwise. */
int Init(const char *initInfo, const char *user)
{
    (void)user;
    handle = initInfo != NULL && *initInfo ? 1 : 0;
    return handle;
}

static void readLine(FILE *f, char *buf, int size)
{
    if (fgets(buf, size, f) == NULL)
        *buf = 0;
    buf[strcspn(buf, "\r\n")] = 0;
}

/* 0 with the card's two parts; otherwise the reason in cardInfo: -1 not initialised, 1 no card. */
int ReadCardBas(char *cardInfo, char *busiCardInfo)
{
    if (!handle) {
        strcpy(cardInfo, "读卡器未初始化");
        return -1;
    }
    const char *path = getenv("DORDAVIK_CARD");
    FILE *f = path && *path ? fopen(path, "r") : NULL;
    if (f == NULL) {
        strcpy(cardInfo, "未插卡");
        return 1;
    }
    readLine(f, cardInfo, 2048);
    readLine(f, busiCardInfo, 8192);
    fclose(f);
    return 0;
}
