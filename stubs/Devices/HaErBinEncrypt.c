/* Stand-in for HaErBinEncrypt.dll: EncryptBySM3HASH, the SM3 hash of a NUL-terminated text as
 * lower-case hex, computed by OpenSSL's libcrypto. */
#include <string.h>
#include <openssl/evp.h>

const char *EncryptBySM3HASH(const char *plain)
{
    static __thread char hex[2 * EVP_MAX_MD_SIZE + 1];
    unsigned char md[EVP_MAX_MD_SIZE];
    unsigned int len = 0;
    if (!EVP_Digest(plain, strlen(plain), md, &len, EVP_sm3(), NULL))
        return "";
    for (unsigned int i = 0; i < len; i++) {
        hex[2 * i] = "0123456789abcdef"[md[i] >> 4];
        hex[2 * i + 1] = "0123456789abcdef"[md[i] & 15];
    }
    hex[2 * len] = 0;
    return hex;
}
