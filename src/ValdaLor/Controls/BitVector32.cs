/*
 * Wraps a uint as a 32-bit set that can be read by single bit or by inclusive range and tested
 * against masks; only the uint conversion and the indexer setters change its value.
 */
namespace ValdaLor.Controls
{
	using System;

	public struct BitVector32
	{
		// Fields
		uint data;
				
		public static implicit operator uint(BitVector32 bt) {return bt.Data;}
		public static implicit operator BitVector32(uint bt) {return new BitVector32(){Data  = bt};}
		
		public uint Data
		{
			get{return data;}
			private set{data = value;}
		}	

		/// <summary>
		/// bit is not range-checked; C# masks an int shift count to its low five bits, so bit 33
		/// addresses bit 1.
		/// </summary>
		public bool this[int bit]
		{
			get
			{
				return ((this.Data & (1 << bit))!= 0);
			}			
			set
			{
				if (value == true)
					this.Data |= (uint)(1 << bit);
				else 
					this.Data &= (uint) ~(1 << bit);
			}
		}		

		public uint this[int start, int end]
		{
			get
			{
				if (start > end || start > 31 || start < 0 || end > 31 || end < 0)
				{
					throw new ArgumentException();
				}

				return ((this.Data >> start)
					& (0xffffffff >> 31 - end + start)
					);
			}

			set
			{
				if (start > end || start > 31 || start < 0 || end > 31 || end < 0)
				{
					throw new ArgumentException();
				}

				if (value > (0xffffffff >> 31 - end + start) )
					throw new InvalidOperationException();

				unchecked
				{
					// A uint shift by 32 acts as a shift by 0, so the end == 31 and start == 0
					// cases use 0 explicitly. For start 8, end 15 the kept mask is 0xFFFF00FF, and
					// writing 0xAB into 0x12345678 gives 0x1234AB78.
					this.Data = ((this.Data & ((end == 31 ? 0u : 0xffffffff << (end + 1)) 
						| (start == 0 ? 0u : 0xffffffff >> 32 - start)))
						| (value << start));
				}
			}
		} 
		public uint ApplyMask(uint mask)
		{
			return (this.Data & mask);
		}
		public bool HasRank(uint mask)
		{
			return ((this.Data & mask) != 0);
		}
	}
}
