/*
 * Wraps a ushort for reading and writing inclusive bit ranges and testing masks; only the ushort
 * conversion and the range setter replace its value.
 */
namespace ValdaLor.Controls
{
	using System;

	public struct BitVector16
	{
		// Fields
		ushort data;
				
		public static implicit operator ushort(BitVector16 bt) {return bt.Data;}
		public static implicit operator BitVector16(ushort bt) {return new BitVector16(){Data  = bt};}
		
		public ushort Data
		{
			get{return data;}
			private set{data = value;}
		}		
		
		/// <summary>
		/// Covers bits start..end inclusive, each in 0–15 with start ≤ end. For start 4, end 7 the
		/// mask is 0xffff &gt;&gt; 12 = 0xF, so 0x1234 reads 3 and writing 0xA gives 0x12A4. A
		/// value too wide for the range throws InvalidOperationException.
		/// </summary>
		public ushort this[int start, int end]
		{
			get
			{
				if(start > end || start > 15 || start < 0 || end > 15 || end < 0)
				{
					throw new ArgumentException();
				}

				return (ushort)((this.Data >> start) & ((0xffff) >> 15 - end + start));
			}			

			set
			{
				if(start > end || start > 15 || start < 0 || end > 15 || end < 0)
				{
					throw new ArgumentException();
				}
				
				if (value > (0xffff) >> 15 - end + start) 
					throw new InvalidOperationException();

				this.Data = (ushort)((this.Data & ((0xffff)<<(end + 1) | (0xffff)>>(16 - start))) | value << start);
			}
		} 
		public ushort ApplyMask(ushort mask)
		{
			return (ushort)(this.Data & mask);
		}
		public bool HasRank(ushort mask)
		{
			return (this.Data & mask) > 0;
		}
	}
}
