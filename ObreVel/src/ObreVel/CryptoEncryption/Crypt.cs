/*
 * Encrypts and decrypts memory in 8-byte blocks, each read as two 32-bit words, using a 32-cycle
 * Feistel block function keyed by four 32-bit words and chained CBC-style from an all-zero
 * starting value. The two CBC methods walk raw pointers block by block and call the private block
 * functions, which read v and write w.
 */
namespace ObreVel.CryptoEncryption
{
    class Crypt
    {
        /// <summary>
        /// Each cycle mixes z into y, advances sum, then mixes y into z; key words come from sum
        /// &amp; 3 or (sum &gt;&gt; 11) &amp; 3, so only k[0..3] are read, and uint arithmetic
        /// wraps.
        /// </summary>
        private static unsafe void encipher(uint* v, uint* w, uint* k)
        {
            uint y = v[0], z = v[1], sum = 0,
            n = 32;
            uint delta = 0x9e3779b9;
            while (n-- > 0)
            { /* basic cycle start */
                y += (((z << 4) ^ (z >> 5)) + z) ^ (sum + k[sum & 3]);
                sum += delta;
                z += (((y << 4) ^ (y >> 5)) + y) ^ (sum + k[(sum >> 11) & 3]);
                /* end cycle */
            }
            w[0] = y;
            w[1] = z;
        }

        /// <summary>
        /// Undoes encipher by running the same steps in reverse with subtraction, so both must keep
        /// the same cycle count, constant and key indexing.
        /// </summary>
        private static unsafe void decipher(uint* v, uint* w, uint* k)
        {
            uint y = v[0], z = v[1], sum = 0xC6EF3720,
            n = 32;
            uint delta = 0x9e3779b9;
            /* sum = delta<<5, in general sum = delta * n */

            while (n-- > 0)
            { /* basic cycle start */
                z -= (((y << 4) ^ (y >> 5)) + y) ^ (sum + k[(sum >> 11) & 3]);
                sum -= delta;
                y -= (((z << 4) ^ (z >> 5)) + z) ^ (sum + k[sum & 3]);
                /* end cycle */
            }
            w[0] = y;
            w[1] = z;
        }

        /// <summary>
        /// Handles len / 8 whole blocks, so len 20 touches only 16 bytes; each plaintext block is
        /// XORed with the previous ciphertext still held in w, which starts as zeros.
        /// </summary>
        internal unsafe void XteaCbcEncr(void* pin, void* pout, int len, void* pkey)
        {
            int nblk = len / 8;
            uint* poutword = (uint*)pout;
            uint* pinword = (uint*)pin;
            uint[] v = new uint[2];
            uint[] w = new uint[2];
            fixed (uint* p = &v[0], q = &w[0])
            {
                while (nblk-- > 0)
                {
                    v[0] = *pinword++ ^ w[0];
                    v[1] = *pinword++ ^ w[1];
                    encipher(p, q, (uint*)pkey);
                    *poutword++ = w[0];
                    *poutword++ = w[1];
                }
            }
        }

        internal unsafe void XteaCbcDecr(void* pin, void* pout, int len, void* pkey)
        {
            int nblk = len / 8;
            uint* poutword = (uint*)pout;
            uint* pinword = (uint*)pin;
            uint[] v = new uint[2];
            uint[] w = new uint[2];
            uint[] lastcipher = new uint[2];
            fixed (uint* p = &w[0], q = &v[0])
            {
                while (nblk-- > 0)
                {
                    v[0] = *pinword++;
                    v[1] = *pinword++;
                    decipher(q, p, (uint*)pkey);
                    *poutword++ = w[0] ^ lastcipher[0];
                    *poutword++ = w[1] ^ lastcipher[1];
                    // Saved ciphertext becomes the XOR value for the next block; the first block
                    // uses zeros.
                    lastcipher[0] = v[0];
                    lastcipher[1] = v[1];
                }
            }
        }
    }
}
