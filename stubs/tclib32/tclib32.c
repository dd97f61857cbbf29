/*
 * Stand-in for the native tclib32.dll (string encryption library) called through DllImport by
 * Galtarix.Security.Tclib32. Built by tclib32.targets into libtclib32.so; Mono maps "tclib32.dll" to it.
 * Strings are UTF-16 (uint16_t), sizes in UTF-16 units with the terminator.
 * Cipher format of this stand-in: "tc1:" + 16 hex digits nonce + hex of the UTF-16LE text
 * XORed with an XTEA counter-mode key stream. The client authentication block and flags are not used.
 */
#include <stdint.h>
#include <stdio.h>
#include <time.h>

#define RES_OK 0
#define RES_ERROR 1

static const uint32_t lib_key[4] = { 0x7463316Cu, 0x69623332u, 0x5374616Eu, 0x64496E21u };
static const char prefix[] = "tc1:";
static const char hexdig[] = "0123456789abcdef";

static void xtea(uint32_t v[2])
{
	uint32_t v0 = v[0], v1 = v[1], sum = 0;
	for (int i = 0; i < 32; i++) {
		v0 += (((v1 << 4) ^ (v1 >> 5)) + v1) ^ (sum + lib_key[sum & 3]);
		sum += 0x9E3779B9u;
		v1 += (((v0 << 4) ^ (v0 >> 5)) + v0) ^ (sum + lib_key[(sum >> 11) & 3]);
	}
	v[0] = v0; v[1] = v1;
}

/* key stream byte i for the given nonce */
static uint8_t stream_byte(const uint32_t nonce[2], uint32_t i)
{
	uint32_t v[2] = { nonce[0], nonce[1] ^ (i / 8) };
	xtea(v);
	return (uint8_t)(v[(i % 8) / 4] >> (8 * (i % 4)));
}

static uint32_t u16len(const uint16_t *s)
{
	uint32_t n = 0;
	while (s && s[n]) n++;
	return n;
}

static int hexval(uint16_t c)
{
	if (c >= '0' && c <= '9') return c - '0';
	if (c >= 'a' && c <= 'f') return c - 'a' + 10;
	if (c >= 'A' && c <= 'F') return c - 'A' + 10;
	return -1;
}

static void random_words(uint32_t *w, uint32_t count)
{
	FILE *f = fopen("/dev/urandom", "rb");
	if (!f || fread(w, 4, count, f) != count)
		for (uint32_t i = 0; i < count; i++) w[i] = (uint32_t)time(NULL) * 2654435761u + i;
	if (f) fclose(f);
}

/* reads the cipher's byte at index i (after prefix and nonce); -1 if not hex */
static int cipher_byte(const uint16_t *in, uint32_t i)
{
	int hi = hexval(in[4 + 16 + 2 * i]), lo = hexval(in[4 + 16 + 2 * i + 1]);
	return (hi < 0 || lo < 0) ? -1 : hi * 16 + lo;
}

/* plain length in UTF-16 units of a well-formed cipher, else -1 */
static int64_t plain_length(const uint16_t *in, uint32_t nonce[2])
{
	uint32_t n = u16len(in);
	if (n < 20 || (n - 20) % 4 != 0) return -1;
	for (int i = 0; i < 4; i++) if (in[i] != (uint16_t)prefix[i]) return -1;
	nonce[0] = nonce[1] = 0;
	for (int i = 0; i < 16; i++) {
		int h = hexval(in[4 + i]);
		if (h < 0) return -1;
		nonce[i / 8] = (nonce[i / 8] << 4) | (uint32_t)h;
	}
	for (uint32_t i = 0; i < (n - 20) / 2; i++) if (cipher_byte(in, i) < 0) return -1;
	return (n - 20) / 4;
}

int tcLibHelper1(int32_t flags, uint32_t *sess_key, uint32_t key_bytes)
{
	random_words(sess_key, key_bytes / 4);
	return (flags & ~0xFF) | 32;
}

uint32_t tcLibHelper6(const uint16_t *in, int32_t enc_flags)
{
	return 4 + 16 + 4 * u16len(in) + 1;
}

uint32_t tcLibHelper7(const uint16_t *in, int32_t enc_flags)
{
	uint32_t nonce[2];
	int64_t n = plain_length(in, nonce);
	return n < 0 ? 1 : (uint32_t)n + 1;
}

int tcLibHelper4(const uint16_t *path, const uint16_t *in, uint16_t *out, uint32_t out_size,
                 uint32_t *cauth_blk, uint32_t cauth_bytes, int32_t enc_flags, int32_t read_res_flags)
{
	uint32_t n = u16len(in), nonce[2], o = 0;
	if (!out || out_size < tcLibHelper6(in, enc_flags)) {
		if (out && out_size) out[0] = 0;
		return RES_ERROR;
	}
	random_words(nonce, 2);
	for (int i = 0; i < 4; i++) out[o++] = (uint16_t)prefix[i];
	for (int i = 0; i < 16; i++) out[o++] = (uint16_t)hexdig[(nonce[i / 8] >> (28 - 4 * (i % 8))) & 0xF];
	for (uint32_t i = 0; i < 2 * n; i++) {
		uint8_t b = (uint8_t)(in[i / 2] >> (8 * (i % 2))) ^ stream_byte(nonce, i);
		out[o++] = (uint16_t)hexdig[b >> 4];
		out[o++] = (uint16_t)hexdig[b & 0xF];
	}
	out[o] = 0;
	return RES_OK;
}

int tcLibHelper5(const uint16_t *path, const uint16_t *in, uint16_t *out, uint32_t out_size,
                 uint32_t *cauth_blk, uint32_t cauth_bytes, int32_t enc_flags)
{
	uint32_t nonce[2];
	int64_t n = plain_length(in, nonce);
	if (out && out_size) out[0] = 0;
	if (n < 0 || !out || out_size < (uint64_t)n + 1) return RES_ERROR;
	for (uint32_t i = 0; i < (uint32_t)n; i++)
		out[i] = (uint16_t)((cipher_byte(in, 2 * i) ^ stream_byte(nonce, 2 * i))
		                  | ((cipher_byte(in, 2 * i + 1) ^ stream_byte(nonce, 2 * i + 1)) << 8));
	out[n] = 0;
	return RES_OK;
}
