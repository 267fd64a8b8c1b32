/* Stand-in for NationECCode.dll, the electronic voucher (电子凭证) reader: NationEcTrans answers
 * the voucher "scanned" as the file that DORDAVIK_VOUCHER names, one line
 * ecToken|userName|idType|idNo. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define OUT_SIZE 1024

static void put(char *out, const char *text)
{
    snprintf(out, OUT_SIZE, "%s", text);
}

/* Returns "0000" with {code, message, data{ecToken,userName,idType,idNo}} in out, or an error
 * code with the reason in out. */
const char *NationEcTrans(const char *url, const char *in, char *out)
{
    (void)url;
    if (in == NULL || strstr(in, "\"ec.query\"") == NULL) {
        put(out, "{\"code\":\"1\",\"message\":\"不支持的交易类型\"}");
        return "0000";
    }
    const char *path = getenv("DORDAVIK_VOUCHER");
    FILE *f = path && *path ? fopen(path, "r") : NULL;
    char line[512] = "";
    if (f == NULL || fgets(line, sizeof line, f) == NULL) {
        if (f)
            fclose(f);
        put(out, "未扫描到医保电子凭证");
        return "-1";
    }
    fclose(f);
    line[strcspn(line, "\r\n")] = 0;
    char *field[4] = { "", "", "", "" };
    char *rest = line;
    for (int i = 0; i < 4 && rest; i++) {
        field[i] = rest;
        rest = strchr(rest, '|');
        if (rest)
            *rest++ = 0;
    }
    if (*field[0] == 0) {
        put(out, "{\"code\":\"2\",\"message\":\"电子凭证无效\"}");
        return "0000";
    }
    snprintf(out, OUT_SIZE,
             "{\"code\":\"0\",\"message\":\"成功\",\"data\":{\"ecToken\":\"%s\",\"userName\":\"%s\",\"idType\":\"%s\",\"idNo\":\"%s\"}}",
             field[0], field[1], field[2], field[3]);
    return "0000";
}
