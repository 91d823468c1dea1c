/*
 * Wraps a ulong as a 64-bit set that can be read by single bit or by inclusive range and tested
 * against masks; only the ulong conversion and the indexer setters change its value.
 */
namespace ValdaLor.Controls
{
	using System;

	public struct BitVector64
	{
		// Fields
		ulong data;
				
		public static implicit operator ulong(BitVector64 bt) {return bt.Data;}
		public static implicit operator BitVector64(ulong bt) {return new BitVector64(){Data  = bt};}
		
		public ulong Data
		{
			get{return data;}
			private set{data = value;}
		}	
		
		/// <summary>
		/// bit is not range-checked; ulong shift counts use their low six bits, so bit 64 reads bit
		/// 0.
		/// </summary>
		public bool this[int bit]
		{
			get
			{
				return ((this.Data & (1UL << bit))!= 0);
			}			
			set
			{
				if (value == true)
					this.Data |= (1UL << bit);
				else 
					this.Data &= ~(1UL << bit);
			}
		}		

		public ulong this[int start, int end]
		{
			get
			{
				if (start > end || start > 63 || start < 0 || end > 63 || end < 0)
				{
					throw new ArgumentException();
				}

				// A range of width end-start+1 is masked by shifting all ones right by 64 minus
				// that width; start 0, end 63 shifts by 0 and returns the whole value.
				return ((this.Data >> start)
					& (0xffffffffffffffff >> 63 - end + start)
					);
			}

			set
			{
				if (start > end || start > 63 || start < 0 || end > 63 || end < 0)
				{
					throw new ArgumentException();
				}

				if (value > (0xffffffffffffffff >> 63 - end + start) )
					throw new InvalidOperationException();

				unchecked
				{
					// A ulong shift by 64 acts as a shift by 0, so the end == 63 and start == 0
					// cases substitute an empty mask part.
					this.Data = ((this.Data & ((end == 63 ? 0UL : 0xffffffffffffffff << (end + 1)) 
						| (start == 0 ? 0UL : 0xffffffffffffffff >> 64 - start)))
						| (value << start));
				}
			}
		} 
		public ulong ApplyMask(ulong mask)
		{
			return (this.Data & mask);
		}
		public bool HasRank(ulong mask)
		{
			return ((this.Data & mask) != 0);
		}
	}
}
