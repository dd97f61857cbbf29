/*
 * Encrypts and decrypts raw memory in 8-byte blocks: each pair of 32-bit words goes through 32
 * rounds mixing in a four-word key, and blocks are chained so each ciphertext block feeds the
 * next. Callers supply pointers to the input, output and 16-byte key.
 */
using System;
using System.Security.Cryptography;

namespace Galtarix.PRINOLOR.ImportConnector.Config.tcoss.Licensing
{
	internal class Crypt
	{
		private static unsafe void encipher(UInt32* v, UInt32* w, UInt32* k)
		{
			UInt32 y = v[0], z= v[1], sum=0, delta = 0x9e3779b9;
			UInt32 n = 32; 

				while (n-- > 0) {
					y += (z << 4 ^ z>>5) + z ^ sum + k[sum&3];
					sum += delta;
					z += (y << 4 ^ y>>5) + y ^ sum + k[sum>>11 &3];
				};
			w[0]=y; 
			w[1]=z;
		}
		private static unsafe void decipher(UInt32* v, UInt32* w, uint* k)
		{
			UInt32 y = v[0], z= v[1], sum=0xC6EF3720, delta = 0x9e3779b9;
			UInt32 n=32;

			while (n-- > 0) {
				z -= (y << 4 ^ y>>5) + y ^ sum + k[sum>>11 &3];
				sum -= delta;
				y -= (z << 4 ^ z>>5) + z ^ sum + k[sum&3];
			};
			w[0]=y; 
			w[1]=z;
		}
		
		/// <summary>
		/// Each plaintext block is XORed with the previous ciphertext, starting from zero; with len
		/// 20, n is 2, so 16 bytes are written and the last 4 are ignored.
		/// </summary>
		internal unsafe void XteaCbcEncr(void* pin, void* pout, int len, void* pkey)
		{
			int n= len/ 8;
			UInt32* u = (UInt32*)pin;
			UInt32* p = (UInt32*)pout;
			UInt32* key = (UInt32*) pkey;
			UInt32[] v = new UInt32[2], xor = new UInt32[2];

			fixed (UInt32* pv = &v[0], pxor = &xor[0]) {
				while (n-- > 0) {
					v[0] = *u++ ^ xor[0];
					v[1] = *u++ ^ xor[1];
					encipher(pv,pxor,key);
					*p++ = xor[0];
					*p++ = xor[1];
				}
			}
		}
		internal unsafe void XteaCbcDecr(void* pin, void* pout, int len,void* pkey)
		{
			int n= len/ 8;

			UInt32* u = (UInt32*)pin;
			UInt32* p = (UInt32*)pout;
			UInt32* key = (UInt32*) pkey;
			UInt32[] w = new UInt32[2], e = new UInt32[2], xor = new UInt32[2];
			fixed (UInt32* pw = &w[0], pe = &e[0]) {
				while (n-- > 0) {
					e[0] = *u++;
					e[1] = *u++;
					decipher(pe,pw,key);
					*p++ = w[0] ^ xor[0];
					*p++ = w[1] ^ xor[1];
					// The ciphertext block just read becomes the chaining value for the next
					// block.
					xor[0] = e[0];
					xor[1] = e[1];
				}
			}
		}
	
	}
}
