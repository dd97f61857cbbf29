/*
 * Encrypts and decrypts buffers with XTEA, a block cipher working on 64-bit blocks with a 128-bit
 * key, chained in CBC mode through raw pointers. encipher and decipher each transform one block
 * held as two 32-bit words. XteaCbcEncr and XteaCbcDecr walk a buffer eight bytes at a time and
 * carry the chaining value from one block to the next.
 */
using System;

namespace Galtarix.PRINOLOR.ImportConnector.Config.tcoss.Licensing
{
    class Crypt
    {
        /// <summary>
        /// Runs 32 cycles over the two words at v and writes the result to w. The key is read as
        /// four 32-bit words, picked by the low two bits of a shifted or unshifted sum, so k must
        /// point to 16 readable bytes.
        /// </summary>
        unsafe private static void encipher(UInt32* v, UInt32* w, UInt32* k)
        {
            UInt32 y = v[0];
            UInt32 z = v[1];
            unchecked
            {
                UInt32 sum = (UInt32)0;
                UInt32 delta = (UInt32)0x9E3779B9;
                UInt32 n = (UInt32)32;

                while (n-- > 0)
                {
                    y += (((z << 4) ^ (z >> 5)) + z) ^ (sum + k[sum & 3]);
                    sum += delta;
                    z += (((y << 4) ^ (y >> 5)) + y) ^ (sum + k[(sum >> 11) & 3]);
                }

                w[0] = y;
                w[1] = z;
            }
        }

        unsafe private static void decipher(UInt32* v, UInt32* w, UInt32* k)
        {
            UInt32 y = v[0];
            UInt32 z = v[1];
            unchecked
            {
                // This is delta times 32, wrapped to 32 bits, which is the sum encipher ends with.
                // Each step then undoes one encipher step in reverse order.
                UInt32 sum = (UInt32)0xc6ef3720;
                UInt32 delta = (UInt32)0x9E3779B9;
                UInt32 n = (UInt32)32;

                while (n-- > 0)
                {
                    z -= (((y << 4) ^ (y >> 5)) + y) ^ (sum + k[(sum >> 11) & 3]);
                    sum -= delta;
                    y -= (((z << 4) ^ (z >> 5)) + z) ^ (sum + k[sum & 3]);
                }

                w[0] = y;
                w[1] = z;
            }
        }

        unsafe internal void XteaCbcEncr(void* pin, void* pout, int len, void* pkey)
        {
            // Only whole 8-byte blocks are processed. For example, len 20 gives 2 blocks, and the
            // last 4 bytes are neither read nor written.
            int nblks = (int)len / 8;
            UInt32* pIn = (UInt32*)pin;
            UInt32* pOut = (UInt32*)pout;
            unchecked
            {


                // The chaining value starts at zero, so the first plaintext block is enciphered
                // unchanged. Each ciphertext block then becomes the value XORed into the next
                // plaintext block.
                UInt32[] cv = new UInt32[2];
                UInt32[] temp = new UInt32[2];
                fixed (UInt32* pCV = &cv[0], pTemp = &temp[0])
                {
                    while (nblks-- > 0)
                    {
                        cv[0] = *pIn++ ^ cv[0];
                        cv[1] = *pIn++ ^ cv[1];
                        encipher(pCV, pTemp, (UInt32*)pkey);
                        *pOut++ = cv[0] = temp[0];
                        *pOut++ = cv[1] = temp[1];
                    }
                }
            }
        }

        unsafe internal void XteaCbcDecr(void* pin, void* pout, int len, void* pkey)
        {
            int nblks = len / 8;
            UInt32* pIn = (UInt32*)pin;
            UInt32* pOut = (UInt32*)pout;
            unchecked
            {
                UInt32[] temp = new UInt32[2];
                UInt32[] cv = new UInt32[2];
                // Holds the previous ciphertext block, which is zero before the first block. It is
                // XORed into each deciphered block. Because cv keeps a copy of the input block,
                // pin and pout may point to the same buffer.
                UInt32[] xes = new UInt32[2];
                fixed (UInt32* pTemp = &temp[0], pCV = &cv[0], pXes = &xes[0])
                {
                    while (nblks-- > 0)
                    {
                        cv[0] = *pIn++;
                        cv[1] = *pIn++;
                        decipher(pCV, pTemp, (UInt32*)pkey);
                        *pOut++ = temp[0] ^ xes[0];
                        *pOut++ = temp[1] ^ xes[1];
                        xes[0] = cv[0];
                        xes[1] = cv[1];
                    }
                }
            }
        }
    }

}
