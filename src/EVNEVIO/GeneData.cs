/*
 * Keeps a ten-bit flag set in a BitVector32 and converts it to and from a gene coupon string made
 * of GENE_HEADER followed by ten '0'/'1' digits, with BIT1 written first, which is the reverse of
 * normal binary order. The other methods change the bits in place: ten-bit rotations, inversion,
 * setting a random bit, and setting or toggling one bit per type name. XorGenes combines two
 * instances into a new one, and the counting methods report how many flags are set. BIT11 serves
 * only as the exclusive upper bound of the ten-bit range.
 */
using System;
using System.Collections.Specialized;


namespace EVNEVIO
{
	/// <summary>
	/// 遺伝子データ。
	/// </summary>
	public class GeneData
	{

		/// <summary>
		/// These are masks, not bit positions; the BitVector32 indexer with an int argument tests
		/// or sets the bits in the mask.
		/// </summary>
		public static readonly int BIT1 = 0x1;
		public static readonly int BIT2 = 0x2;
		public static readonly int BIT3 = 0x4;
		public static readonly int BIT4 = 0x8;
		public static readonly int BIT5 = 0x10;
		public static readonly int BIT6 = 0x20;
		public static readonly int BIT7 = 0x40;
		public static readonly int BIT8 = 0x80;
		public static readonly int BIT9 = 0x100;
		public static readonly int BIT10 = 0x200;
		public static readonly int BIT11 = 0x400;

		public BitVector32 Field { get { return this.field; } set { this.field = value; } }
		private BitVector32 field = new BitVector32(0);

		#region コンストラクタ、プロパティ



		/// <summary>
		/// 空データが初期値の遺伝子データを作成する。
		/// </summary>
		public GeneData()
		{

		}

		/// <summary>
		/// 指定した初期値の遺伝子データを作成する。
		/// </summary>
		/// <param name="initValue">初期値</param>
		public GeneData(int initValue)
		{
			this.field = new BitVector32(initValue);
		}

		/// <summary>
		/// 指定した遺伝子ストリング文字列から遺伝子データを作成する。
		/// </summary>
		/// <param name="geneString">遺伝子ストリング文字列</param>
		public GeneData(string geneString)
		{
			this.field = new BitVector32(0);
			this.SetGeneString(geneString);
		}
		#endregion

		/// <summary>
		/// 遺伝子クーポンを読み込む。
		/// </summary>
		/// <param name="geneString">遺伝子クーポンの文字列</param>
		public void SetGeneString(string geneString)
		{
			try
			{
				// Trim strips the header's characters from both ends, and the remainder must be
				// exactly 10 characters. It is reversed and parsed as base 2, so "1000000000"
				// becomes 1, which is BIT1.
				if (geneString.StartsWith(CWIDatas.CWData.GENE_HEADER) && geneString.Trim(CWIDatas.CWData.GENE_HEADER.ToCharArray()).Length == 10)
				{
					this.field = new BitVector32(Convert.ToInt32(Util1.StringReverse(geneString.Trim(CWIDatas.CWData.GENE_HEADER.ToCharArray())), 2));
				}
				else
				{
					// A string without the header or with the wrong length clears every bit.
					this.field = new BitVector32(0);
				}
			}
			catch (Exception)
			{
				// A non-binary digit throws during parsing; the error is reported and the field
				// keeps its previous value, which is 0 when called from the string constructor.
				PartyMaker.EVNEVIOErrorMessage("遺伝子クーポンが間違っています(GeneData)");
			}
		}

		public string GetGeneString()
		{
			// Pads to 10 binary digits and reverses them, so Data 3 gives "1100000000". A value of
			// 1024 or more produces more than ten digits.
			return CWIDatas.CWData.GENE_HEADER + Util1.StringReverse(Convert.ToString(this.field.Data, 2).PadLeft(10,'0'));
		}


		/// <summary>
		/// Moves each bit up one place, to the right in the reversed string form, and wraps BIT10
		/// round to BIT1: 0x201 becomes (0x402 % 0x400) + 1 = 3.
		/// </summary>
		public void RotateRight()
		{
			if (this.field[BIT10])
			{
				this.field = new BitVector32(((this.field.Data * 2) % BIT11) + BIT1);
			}
			else
			{
				this.field = new BitVector32(this.field.Data * 2);
			}
		}

		/// <summary>
		/// Moves each bit down one place, to the left in the string form, and wraps BIT1 round to
		/// BIT10: 3 becomes 1 + 0x200 = 0x201.
		/// </summary>
		public void RotateLeft()
		{
			if (this.field[BIT1])
			{
				this.field = new BitVector32(this.field.Data / 2 + BIT10);
			}
			else
			{
				this.field = new BitVector32(this.field.Data / 2);
			}
		}

		/// <summary>
		/// 自分も相手と同じ遺伝子変化をさせる。
		/// </summary>
		/// <param name="pairGene">相手の遺伝子</param>
		public GeneData XorGenes(GeneData pairGene)
		{
			// Neither input is modified; the result is a new instance.
			int s = this.field.Data;
			int p = pairGene.field.Data;
			return new GeneData(s ^ p);
		}

		/// <summary>
		/// ランダムで１ビットたてる
		/// </summary>
		public void SetRandomBit()
		{
			// Values 0 to 9 map to BIT1 through BIT10, and any other value leaves the bits alone.
			// Picking a bit that is already set changes nothing.
			switch (DiceRoll.RandomInt(10))
			{
				case 0:
					this.field[BIT1] = true;
					break;
				case 1:
					this.field[BIT2] = true;
					break;
				case 2:
					this.field[BIT3] = true;
					break;
				case 3:
					this.field[BIT4] = true;
					break;
				case 4:
					this.field[BIT5] = true;
					break;
				case 5:
					this.field[BIT6] = true;
					break;
				case 6:
					this.field[BIT7] = true;
					break;
				case 7:
					this.field[BIT8] = true;
					break;
				case 8:
					this.field[BIT9] = true;
					break;
				case 9:
					this.field[BIT10] = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// ビットを反転させる
		/// </summary>
		public void ReverseBit()
		{
			// XOR with BIT11 - 1 (0x3FF) flips only the ten low bits, so 1 becomes 1022.
			this.field = new BitVector32(this.field.Data ^ (BIT11 - 1));
		}


		public void TypeFlagReverse(string typeString)
		{
			// Each type name toggles one bit, not in bit order (BRAVE is BIT3, RESOURCEFUL is
			// BIT5, ORDINARY is BIT7). An unknown name changes nothing.
			if (typeString == CWIDatas.CWData.TYPE_NORMAL)
			{
				this.field[BIT1] = !this.field[BIT1];
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_ALLMIGHTY)
			{
				this.field[BIT2] = !this.field[BIT2];
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_RESOURCEFUL)
			{
				this.field[BIT5] = !this.field[BIT5];
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_BRAVE)
			{
				this.field[BIT3] = !this.field[BIT3];
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_DARING)
			{
				this.field[BIT4] = !this.field[BIT4];
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_TACTIC)
			{
				this.field[BIT6] = !this.field[BIT6];
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_MATCHLESS)
			{
				this.field[BIT9] = !this.field[BIT9];
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_GENIUS)
			{
				this.field[BIT10] = !this.field[BIT10];
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_BRILLIANT)
			{
				this.field[BIT8] = !this.field[BIT8];
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_ORDINARY)
			{
				this.field[BIT7] = !this.field[BIT7];
				return;
			}
		}

		/// <summary>
		/// フラグを指定したタイプにセットする
		/// </summary>
		/// <param name="typeString">属性文字列</param>
		public void SetTypeFlag(string typeString)
		{
			// Uses the same name-to-bit mapping as TypeFlagReverse but only sets bits, never
			// clears them.
			if (typeString == CWIDatas.CWData.TYPE_NORMAL)
			{
				this.field[BIT1] = true;
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_ALLMIGHTY)
			{
				this.field[BIT2] = true;
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_RESOURCEFUL)
			{
				this.field[BIT5] = true;
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_BRAVE)
			{
				this.field[BIT3] = true;
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_DARING)
			{
				this.field[BIT4] = true;
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_TACTIC)
			{
				this.field[BIT6] = true;
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_MATCHLESS)
			{
				this.field[BIT9] = true;
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_GENIUS)
			{
				this.field[BIT10] = true;
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_BRILLIANT)
			{
				this.field[BIT8] = true;
				return;
			}
			if (typeString == CWIDatas.CWData.TYPE_ORDINARY)
			{
				this.field[BIT7] = true;
				return;
			}
		}


		/// <summary>
		/// チェックされているビットの数を数える
		/// </summary>
		public int CountBits()
		{
			int resultCount = 0;
			// i runs 1, 2, 4 … 512, so exactly the ten bits BIT1 to BIT10 are tested.
			for (int i = 1; i < BIT11; i *= 2)
			{
				if (this.field[i])
					resultCount++;
			}
			return resultCount;
		}

		/// <summary>
		/// チェックされている種類のビットの数を数える（1～7）
		/// </summary>
		public int CountBaseBits()
		{
			int resultCount = 0;
			// Stops before BIT8, so only BIT1 to BIT7 are counted.
			for (int i = 1; i < BIT8; i *= 2)
			{
				if (this.field[i])
					resultCount++;
			}
			return resultCount;
		}
	}
}
