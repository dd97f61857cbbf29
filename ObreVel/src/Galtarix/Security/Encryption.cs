using System;
using System.Security;

namespace Galtarix.Security
{
	/// <summary>
	/// Provides encryption and decryption services.
	/// </summary>
	internal class Encryption
	{
		[Flags]
		public enum ConvFlags
		{
			READ_STD				= 0x01,
			READ_STD_W				= 0x02,
			READ_BF   				= 0x04,
			NO_AES					= 0x08,
			NO_UPGRADE				= 0x10,	// do not upgrade the provider
			CREATE_DEF				= 0x20,	// write files in default format
			EMPTY_VALUE				= 0x40,	// empty is a valid value
			SHORT_CIPHER			= 0x80,	// encrypt only 3 words
			WRITE_NEVER				= 0x100,	// file is read-only
			WRITE_AMBIG				= 0x200,
			SHORT_PREFIX			= 0x400,	// write short prefixes
			DETECT_PREFIX			= 0x800,	// detect short prefixes
		}

		[Flags]
		public enum ResultFlags
		{
			ERROR					= 0x01,	// error occured (but still data were decrypted)
			WRITE_PREVENTED			= 0x02,	// we are not allowed to write the file (but still data were decrypted)
			AMBIGUOUS				= 0x04,	// ambiguity detected (but still data were decrypted)
			FALLBACK_TO_COMMON		= 0x10,	// failed to read primary location; common location used instead
			FALLBACK_TO_HKLM		= 0x20,	// failed to read user side location; machine side loaction used instead
			FALLBACK_TO_DEFAULT		= 0x100,	// failed to read primary location; default provider version used
		}

		// --------------------------------------------
		// Encrypt()
		// --------------------------------------------

		public static Encryption.ResultFlags EncryptString( string s_decrypted, out string s_encrypted, ConvFlags flags = ConvFlags.SHORT_PREFIX )
		{
			// Builds the authentication block on first use, since the native call below receives
			// it; the 64 passed with it matches the block's 16 uints of 4 bytes each.
			ClientAuthentication();

			// The buffer is sized by asking the native library first, so the encrypted text fits
			// the StringBuilder capacity.
			uint len = Tclib32.GetEncryptionBufSizeW( s_decrypted, (int) flags );
			System.Text.StringBuilder buf_decrypted = new System.Text.StringBuilder( (int) len );
			int flg = Tclib32.EncryptStringExW( "", s_decrypted, buf_decrypted, len, M_cauth_blk, 64, (int) flags, 0 );
			s_encrypted = buf_decrypted.ToString();
			return (ResultFlags) flg;
		}

		// --------------------------------------------
		// Decrypt()
		// --------------------------------------------

		public static Encryption.ResultFlags DecryptAsCharArray( string s_encrypted, out char[] arr_decrypted, ConvFlags flags = ConvFlags.SHORT_PREFIX )
		{
			ClientAuthentication();

			uint len = Tclib32.GetDecryptionBufSizeW( s_encrypted, (int) flags );
			char[] buf_decrypted = new char[(int)len];
			int flg = Tclib32.DecryptStringExW( "", s_encrypted, buf_decrypted, len, M_cauth_blk, 64, (int) flags );
			// where is the delimiter?
			int i;
			// Keeps the characters before the first NUL, or all len characters if there is none;
			// with len 10 and a NUL at index 6, 6 characters are copied.
			for( i = 0; i < len && buf_decrypted[i] != 0; ++i );
			arr_decrypted = new char[i];
			Array.Copy( buf_decrypted, arr_decrypted, i );
			// Wipes the whole native-sized buffer so the plaintext is held only in the trimmed
			// copy.
			Array.Clear( buf_decrypted, 0, buf_decrypted.Length );
			return (ResultFlags) flg;
		}

		public static Encryption.ResultFlags DecryptAsSecureString( string s_encrypted, out SecureString s_decrypted, ConvFlags flags = ConvFlags.SHORT_PREFIX )
		{
			char[] buf_decrypted;
			ResultFlags result;
			result = DecryptAsCharArray( s_encrypted, out buf_decrypted, flags );
			s_decrypted = new SecureString();
			foreach( char c in buf_decrypted )
				s_decrypted.AppendChar( c );
			// The intermediate plaintext array is cleared once its characters are in the
			// SecureString.
			Array.Clear( buf_decrypted, 0, buf_decrypted.Length );
			return result;
		}

		public static Encryption.ResultFlags DecryptAsString( string s_encrypted, out string s_decrypted, ConvFlags flags = ConvFlags.SHORT_PREFIX )
		{
			char[] buf_decrypted;
			ResultFlags result;
			result = DecryptAsCharArray( s_encrypted, out buf_decrypted, flags );
			// Only the array is wiped; the returned string keeps the plaintext in managed memory.
			s_decrypted = new String( buf_decrypted );
			Array.Clear( buf_decrypted, 0, buf_decrypted.Length );
			return result;
		}

		public static void ClientAuthentication()
		{
			// Runs once per process; after this M_cauth_set stays true and the block is reused.
			if( !M_cauth_set )
			{
				// placeholder client authentication block
				uint[] str = new uint[] {
					0x00000000, 0x00000000, 0x00000000, 0x00000000,
					0x00000000, 0x00000000, 0x00000000, 0x00000000,
					0x00000000, 0x00000000, 0x00000000, 0x00000000,
					0x00000000, 0x00000000, 0x00000000, 0x00000000
				};
				uint[] key = new uint[8];
				// Only the low 8 bits of the helper's result become the round count, so 0 to 255
				// rounds; 0 leaves the block unchanged.
				int i = Tclib32.tcLibHelper1( 0x100, key, 32 );
				EncryptCauth( str, key, i & 0xFF );
				M_cauth_blk = str;
				M_cauth_set = true;
			}
		}

		// --------------------------------------------
		// private
		// --------------------------------------------

		private	static uint[] M_cauth_blk = new uint[16];
		private static bool M_cauth_set = false;

		/* TEA adapted to byte sequence cipher stream using o-CFB. */
		/* data[] and key[] are arrays of 32/16 bits for encryption and decryption.*/
		private static void EncryptCauth( uint[] data, uint[] key, int rounds )
		{
			const uint DELTA = 0x9e3779b9;
			/* encoding uses o-CFB algorithm */
			uint sum = 0; 
			while( rounds-- > 0 )
			{
				sum += DELTA;
				// Chaining starts from the last word, so word 0 of each round depends on word 15
				// of the previous one.
				uint out_y = data[15];
				for( int i = 0; i < 16; i++ )
				{
					// Addition binds tighter than XOR here; (sum+i)&7 picks one of 8 key words, so
					// key needs at least 8 entries.
					out_y = data[i] + (((out_y<<4) ^ (out_y>>5)) + out_y ^ (sum + key[(sum+i)&7]));
					data[i] = out_y;
				}
			}
		}    
	}
}
