/* Stand-in for SiInterface_hsf.dll, the insurance center's native transport: BUSINESS_HANDLE
 * posts each envelope to the center at the http:// URL that DORDAVIK_CENTER_URL names and
 * returns the center's reply. */
#include <netdb.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define OUT_SIZE 40960

/* Splits http://host[:port]/path; 0 when the URL is not of that form. */
static int parseUrl(char *host, char *port, char *path)
{
    const char *url = getenv("DORDAVIK_CENTER_URL");
    if (url == NULL || strncmp(url, "http://", 7) != 0)
        return 0;
    url += 7;
    size_t n = strcspn(url, ":/");
    if (n == 0 || n >= 256)
        return 0;
    memcpy(host, url, n);
    host[n] = 0;
    url += n;
    strcpy(port, "80");
    if (*url == ':') {
        n = strcspn(++url, "/");
        if (n == 0 || n >= 8)
            return 0;
        memcpy(port, url, n);
        port[n] = 0;
        url += n;
    }
    snprintf(path, 1024, "%s", *url ? url : "/");
    return 1;
}

/* 0 when the center can be reached at the configured URL; otherwise -1 and the reason. */
int INIT(char *errMsg)
{
    char host[256], port[8], path[1024];
    if (!parseUrl(host, port, path)) {
        strcpy(errMsg, "医保中心地址DORDAVIK_CENTER_URL未配置或不是http地址");
        return -1;
    }
    *errMsg = 0;
    return 0;
}

static int fail(char *output, const char *reason)
{
    snprintf(output, OUT_SIZE, "{\"infcode\":-1,\"err_msg\":\"%s\"}", reason);
    return -1;
}

/* Posts input to the center; 0 with its reply in output, or -1 with an error envelope. */
int BUSINESS_HANDLE(const char *input, char *output)
{
    char host[256], port[8], path[1024];
    if (!parseUrl(host, port, path))
        return fail(output, "医保中心地址DORDAVIK_CENTER_URL未配置或不是http地址");
    struct addrinfo hints = { .ai_family = AF_UNSPEC, .ai_socktype = SOCK_STREAM }, *ai;
    if (getaddrinfo(host, port, &hints, &ai) != 0)
        return fail(output, "无法解析医保中心地址");
    int s = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
    if (s < 0 || connect(s, ai->ai_addr, ai->ai_addrlen) != 0) {
        freeaddrinfo(ai);
        if (s >= 0)
            close(s);
        return fail(output, "连接医保中心失败");
    }
    freeaddrinfo(ai);

    size_t len = strlen(input);
    char head[1536];
    int headLen = snprintf(head, sizeof head,
                           "POST %s HTTP/1.1\r\nHost: %s:%s\r\nContent-Type: application/json;charset=utf-8\r\n"
                           "Content-Length: %zu\r\nConnection: close\r\n\r\n", path, host, port, len);
    if (write(s, head, headLen) != headLen || write(s, input, len) != (ssize_t)len) {
        close(s);
        return fail(output, "发送医保中心请求失败");
    }

    static __thread char reply[OUT_SIZE + 2048];
    size_t got = 0;
    ssize_t r;
    while (got < sizeof reply - 1 && (r = read(s, reply + got, sizeof reply - 1 - got)) > 0)
        got += r;
    close(s);
    reply[got] = 0;
    char *body = strstr(reply, "\r\n\r\n");
    if (strncmp(reply, "HTTP/1.", 7) != 0 || body == NULL || strncmp(reply + 9, "200", 3) != 0)
        return fail(output, "医保中心应答异常");
    snprintf(output, OUT_SIZE, "%s", body + 4);
    return 0;
}
