/*
 * Declares the native 8-byte, sequentially laid out Result, plus a helper that frees its string
 * member.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace obdera {
		[NativeCppClass]
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		public unsafe partial struct Result
		{
			/// <summary>
			/// Only m_pstr is freed, and only when it is non-null.
			/// </summary>
			public static void Destroy(Result* result) {
                if (result->m_pstr != null)  
					delete_string(result->m_pstr);
			}
  		};
}
