using System;
using System.Web;
using System.Web.Mail;
using System.Management ;

namespace Graph_Magics
{
	/// <summary>
	/// Niestopowy hash iluś tam
	/// </summary>
	public class RegK
	{
		#region Md5

		/// <summary>
		/// Rejestracja opreg
		/// </summary>
		public static char[] opreg(string txtName, string txtKey, out UInt32 c)
		{
			// Both strings are upper-cased, so the key comparison ignores case. c reports the
			// result: 0 when Key equals the returned 16 characters, 1 otherwise.
			string Name = txtName.ToUpper();
			string Key = txtKey.ToUpper();
				int i,j;

				byte[] o;
				o=new byte[512];

				int k;

				byte[] work;

				UInt32[] t;

				UInt32 a, b, cc, d, a0, b0, c0, d0;

				byte[] temp;

				i=0;
				k=0;
				c=0;

				// o holds one bit per byte, 8 per character, most significant first, keeping only
				// the low 8 bits of each char. Since o has 512 entries, a name of 64 or more
				// characters overflows it and throws.
				for (i=0;i<=Name.Length-1;i++)
				{
					{
						///'convert to acsii to 8 bit
						c = (UInt32) ((Name.Substring(i, 1) )[0])  ;
						for (j=7;j>=0;j--)
						{
							o[k+j] = (byte)(c % 2);
							c = (UInt32)c / 2;
						}
						k = k + 8;
					}
				}
				//end for

				///'pad it
				o[k++] = 1;

				///'convert length to 64 bits
				k = 511;
				// The character count, not the bit count, goes in binary into the last entries,
				// ending at o[511].
				i = Name.Length;

				for (;i>0;)
				{
					o[k--] = (byte)(i % 2);
					i /= 2;
				}

				k = 512;

				///'initialize variable
				a = 0x3214567;
				b = 0x29ABCDEF;
				cc = 0xFEDCBA92;
				d = 0x76541230;

				t = new UInt32[65];

				// t[i] is floor(2^32 * |sin(i + 1)|) for i from 1 to 64; index 0 is unused. Since
				// |sin| < 1, each value fits in UInt32.
				for (i=1;i<=64;i++)
					///'mathematical function
					t[i] = (UInt32)(4294967296 * Math.Abs(Math.Sin((double)(i + 1))));

				///''array of temp
				temp = new byte[16];

				// The 512 bits are taken as 32 blocks of 16 entries; each entry added in the
				// rounds is a single 0 or 1.
				for(i=0;i<=31;i++)
				{
					c = 0;
					/// 'block 1
					for (j=0;j<16;j++)
						///'block every 16
						temp[j] = o[j+i*16];

					///'each block manipulate here
					a0 = a;
					b0 = b;
					c0 = cc;
					d0 = d;
					RoundF(ref a, b, cc, d, 0, 7, 1, ref temp, ref t);
					RoundF(ref d, a, b, cc, 1, 12, 2, ref temp, ref t);
					RoundF(ref cc, d, a, b, 2, 17, 3, ref temp, ref t);
					RoundF(ref b, cc, d, a, 3, 22, 4, ref temp, ref t);
					RoundF(ref a, b, cc, d, 4, 7, 5, ref temp, ref t);
					RoundF(ref d, a, b, cc, 5, 12, 6, ref temp, ref t);
					RoundF(ref cc, d, a, b, 6, 17, 7, ref temp, ref t);
					RoundF(ref b, cc, d, a, 7, 22, 8, ref temp, ref t);
					RoundF(ref a, b, cc, d, 8, 7, 9, ref temp, ref t);
					RoundF(ref d, a, b, cc, 9, 12, 10, ref temp, ref t);
					RoundF(ref cc, d, a, b, 10, 17, 11, ref temp, ref t);
					RoundF(ref b, cc, d, a, 11, 22, 12, ref temp, ref t);
					RoundF(ref a, b, cc, d, 12, 7, 13, ref temp, ref t);
					RoundF(ref d, a, b, cc, 13, 12, 14, ref temp, ref t);
					RoundF(ref cc, d, a, b, 14, 17, 15, ref temp, ref t);
					RoundF(ref b, cc, d, a, 15, 22, 16, ref temp, ref t);
					RoundG(ref a, b, cc, d, 1, 15, 17, ref temp, ref t);
					RoundG(ref d, a, b, cc, 6, 9, 18, ref temp, ref t);
					RoundG(ref cc, d, a, b, 11, 14, 19, ref temp, ref t);
					RoundG(ref b, cc, d, a, 0, 20, 20, ref temp, ref t);
					RoundG(ref a, b, cc, d, 5, 15, 21, ref temp, ref t);
					RoundG(ref d, a, b, cc, 10, 9, 22, ref temp, ref t);
					RoundG(ref cc, d, a, b, 15, 14, 23, ref temp, ref t);
					RoundG(ref b, cc, d, a, 4, 20, 24, ref temp, ref t);
					RoundG(ref a, b, cc, d, 9, 15, 25, ref temp, ref t);
					RoundG(ref d, a, b, cc, 14, 9, 26, ref temp, ref t);
					RoundG(ref cc, d, a, b, 3, 14, 27, ref temp, ref t);
					RoundG(ref b, cc, d, a, 8, 20, 28, ref temp, ref t);
					RoundG(ref a, b, cc, d, 13, 15, 29, ref temp, ref t);
					RoundG(ref d, a, b, cc, 2, 9, 30, ref temp, ref t);
					RoundG(ref cc, d, a, b, 7, 14, 31, ref temp, ref t);
					RoundG(ref b, cc, d, a, 12, 20, 32, ref temp, ref t);

					RoundH(ref a, b, cc, d, 5, 4, 33, ref temp, ref t);
					RoundH(ref d, a, b, cc, 8, 11, 34, ref temp, ref t);
					RoundH(ref cc, d, a, b, 11, 16, 35, ref temp, ref t);
					RoundH(ref b, cc, d, a, 14, 27, 36, ref temp, ref t);
					RoundH(ref a, b, cc, d, 1, 4, 37, ref temp, ref t);
					RoundH(ref d, a, b, cc, 4, 11, 38, ref temp, ref t);
					RoundH(ref cc, d, a, b, 7, 16, 39, ref temp, ref t);
					RoundH(ref b, cc, d, a, 10, 27, 40, ref temp, ref t);
					RoundH(ref a, b, cc, d, 13, 4, 41, ref temp, ref t);
					RoundH(ref d, a, b, cc, 0, 11, 42, ref temp, ref t);
					RoundH(ref cc, d, a, b, 3, 16, 45, ref temp, ref t);
					RoundH(ref b, cc, d, a, 6, 27, 44, ref temp, ref t);
					RoundH(ref a, b, cc, d, 9, 4, 45, ref temp, ref t);
					RoundH(ref d, a, b, cc, 12, 11, 46, ref temp, ref t);
					RoundH(ref cc, d, a, b, 15, 16, 47, ref temp, ref t);
					RoundH(ref b, cc, d, a, 2, 27, 48, ref temp, ref t);

					RoundI(ref a, b, cc, d, 0, 6, 49, ref temp, ref t);
					RoundI(ref d, a, b, cc, 7, 10, 50, ref temp, ref t);
					RoundI(ref cc, d, a, b, 14, 15, 51, ref temp, ref t);
					RoundI(ref b, cc, d, a, 5, 19, 52, ref temp, ref t);
					RoundI(ref a, b, cc, d, 12, 6, 53, ref temp, ref t);
					RoundI(ref d, a, b, cc, 3, 10, 54, ref temp, ref t);
					RoundI(ref cc, d, a, b, 10, 15, 55, ref temp, ref t);
					RoundI(ref b, cc, d, a, 1, 19, 56, ref temp, ref t);
					RoundI(ref a, b, cc, d, 8, 6, 57, ref temp, ref t);
					RoundI(ref d, a, b, cc, 15, 10, 58, ref temp, ref t);
					RoundI(ref cc, d, a, b, 6, 15, 59, ref temp, ref t);
					RoundI(ref b, cc, d, a, 13, 19, 60, ref temp, ref t);
					RoundI(ref a, b, cc, d, 4, 6, 61, ref temp, ref t);
					RoundI(ref d, a, b, cc, 11, 10, 62, ref temp, ref t);
					RoundI(ref cc, d, a, b, 2, 15, 63, ref temp, ref t);
					RoundI(ref b, cc, d, a, 9, 19, 64, ref temp, ref t);

					// Each block's result is added to the state from before it, wrapping modulo
					// 2^32.
					a += a0;
					b += b0;
					cc += c0;
					d += d0;
				}
			

			work = new byte[16];

			// The four state words are written big-endian into 16 bytes.
			for(i=0;i<4;i++)
			{
				switch(i)
				{
					case 0:
						c=a;
						break;
					case 1:
						c=b;
						break;
					case 2:
						c=cc;
						break;
					case 3:
						c=d;
						break;
				}

				for(j=3;j>=0;j--)
				{
					work[i*4+j] = (byte)(c % 256);
					c = (UInt32)c / 256;
				}
			}

			///' Convert Number to A to Z or 0 to 9

			for(i=0;i<16;i++)
				work[i] = (byte)(work[i] % 36);

			char[] myKey = new char[16];
			c = 0;
			// Each byte mod 36 becomes one character: 0-25 map to 'A'-'Z', 26-35 to '0'-'9', so 27
			// gives '1'.
			for (i=0;i<16;i++)
			{
				if(work[i]<26)
					myKey[i] = (char)(65+work[i]);
				else
					myKey[i] = (char)(48+work[i]-26);

				// A key shorter than 16 characters fails here; longer ones fail below.
				if(Key.Length<i+1 || !myKey[i].Equals(Key[i]))
				{
					c=1;
				}
			}
			if (Key.Length>16)
			{
				c=1;
			}

			return myKey;

		}

		#endregion

		#region Shiffr

		// niestopowy szyfr

		private static void ScrambleStep(ref int value, int a)
		{
			// With q = value / a and r = value % a, value becomes q*a + a - 1 - r, reversing it
			// inside its block of a. Values from 255 / a * a upward stay put. With a = 17, 0
			// becomes 16 and 255 is unchanged. The mapping stays within 0..255 and is its own
			// inverse.
			if (value < 255 / a * a) value = a * (value / a + 1) - value % a - 1;
		}
		private static void UnscrambleStep(ref int value, int a)
		{
			// Same reflection as ScrambleStep, so Unscramble undoes Scramble by applying the steps
			// in reverse order.
			if (value < 255 / a * a) value = value - value % a + (a - value % a - 1);
		}

		private static int Scramble(int value)
		{
			ScrambleStep(ref value, 17);
			ScrambleStep(ref value, 81);
			ScrambleStep(ref value, 19);
			ScrambleStep(ref value, 13);
			ScrambleStep(ref value, 121);
			return value;
		}
		private static int Unscramble(int value)
		{
			UnscrambleStep(ref value, 121);
			UnscrambleStep(ref value, 13);
			UnscrambleStep(ref value, 19);
			UnscrambleStep(ref value, 81);
			UnscrambleStep(ref value, 17);
			return value;
		}

		public static void cript(ref byte[] text)
		{
			// The last byte gives how many leading bytes to scramble and must not exceed
			// text.Length - 1; it is then replaced by its scrambled value plus 10.
			int length = text[text.Length-1];
			int i;
			for (i=0;i<length;i++)
			{
				text[i]=(byte)Scramble(text[i]);
			}
			text[text.Length-1]=(byte)(Scramble(length)+10);
		}

		public static void decript(ref byte[] text)
		{
			try
			{
				int i;
				int length=text[text.Length-1];
				// A zero marker means every byte before it is decoded. Any exception is swallowed,
				// leaving text possibly only partly decoded.
				if (length==0) length=text.Length-1;
				else length = Unscramble(length-10);
				// The restored length is written back, so the buffer returns to the form cript
				// took.
				text[text.Length-1]=(byte)length;
				for (i=0;i<Math.Min(length, text.Length-1);i++)
				{
					text[i]=(byte)Unscramble(text[i]);
				}
			}
			catch{}
		}

		#endregion

		private static UInt32 F(UInt32 x, UInt32 y, UInt32 z)
		{
			// Takes bits of y where x is set and bits of z where it is not.
			return (x & y) | ((UInt32.MaxValue ^ x) & z);
		}
		private static UInt32 G(UInt32 x, UInt32 y, UInt32 z)
		{
			return (y & z) | (y & (UInt32.MaxValue ^ z));
		}
		private static UInt32 H(UInt32 x, UInt32 y, UInt32 z)
		{
			return x ^ y ^ z;
		}
		private static UInt32 I(UInt32 x, UInt32 y, UInt32 z)
		{
			return y ^ (x | (UInt32.MaxValue ^ z));
		}

		private static UInt32 RotateLeft(UInt32 value, UInt32 count)
		{
			int i;
			for (i=0; i < count; i++)
			{
				// value / 2^31 is the top bit; adding it to value << 1 rotates left by one, so
				// 0x80000001 becomes 0x00000003. This repeats count times.
				value = (UInt32)(value / 2147483648) + (value << 1);
			}
			return value;
		}

		private static void RoundF(ref UInt32 value, UInt32 x, UInt32 y, UInt32 z, UInt32 index, UInt32 shift, UInt32 step, ref byte[] block, ref UInt32[] table)
		{
			value= x + RotateLeft(value + F(x, y, z) + block[index] + table[(int)step], shift);
		}
		private static void RoundG(ref UInt32 value, UInt32 x, UInt32 y, UInt32 z, UInt32 index, UInt32 shift, UInt32 step, ref byte[] block, ref UInt32[] table)
		{
			value= x + RotateLeft(value + G(x, y, z) + block[index] + table[(int)step], shift);
		}
		private static void RoundH(ref UInt32 value, UInt32 x, UInt32 y, UInt32 z, UInt32 index, UInt32 shift, UInt32 step, ref byte[] block, ref UInt32[] table)
		{
			value= x + RotateLeft(value + H(x, y, z) + block[index] + table[(int)step], shift);
		}
		private static void RoundI(ref UInt32 value, UInt32 x, UInt32 y, UInt32 z, UInt32 index, UInt32 shift, UInt32 step, ref byte[] block, ref UInt32[] table)
		{
			value= x + RotateLeft(value + I(x, y, z) + block[index] + table[(int)step], shift);
		}

		private static int DateScramble(int value)
		{
			ScrambleStep(ref value, 8);
			ScrambleStep(ref value, 69);
			ScrambleStep(ref value, 40);
			ScrambleStep(ref value, 116);
			ScrambleStep(ref value, 23);
			return value;
		}
		private static int DateUnscramble(int value)
		{
			UnscrambleStep(ref value, 23);
			UnscrambleStep(ref value, 116);
			UnscrambleStep(ref value, 40);
			UnscrambleStep(ref value, 69);
			UnscrambleStep(ref value, 8);
			return value;
		}

		/// <summary>
		/// Kodowanie daty (wersji)
		/// </summary>
		public static byte[] date_cript(long date)
		{
			int i;
			byte[] result=new byte[8];
			// Bytes are stored most significant first, then each goes through DateScramble;
			// date_decript returns any non-negative date unchanged.
			for(i=7;i>=0;i--)
			{
				result[i]=(byte)(date % 256);
				date /= 256;
			}
			for(i=0;i<8;i++)
				result[i]=(byte)DateScramble(result[i]);
			return result;
		}
		/// <summary>
		/// Dekodowanie daty (wersji)
		/// </summary>
		public static long date_decript(byte[] date)
		{
			int i;
			long result=0;
			// The passed array is unscrambled in place and must hold at least 8 bytes.
			for(i=0;i<8;i++)
				date[i]=(byte)DateUnscramble(date[i]);
			for(i=0;i<8;i++)
				result=result*256 + date[i];
			return result;
		}
	}

}
