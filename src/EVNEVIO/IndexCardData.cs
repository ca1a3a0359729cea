/*
 * Holds one card lookup result from the inn's card index, with -1 meaning not found. Equality and
 * hashing use only that index.
 */
using CWIDatas;
using EVNEVIO.Card;

namespace EVNEVIO
{
	/// <summary>
	/// InnData.FindIndexedCardData の結果です。宿のカードインデックス中の位置（見つからなければ -1）と、
	/// その位置のインデックス情報・カードデータ・名前を変えたカード・手札カードを持ちます。
	/// 同じ位置を指す結果どうしは等しいものとして扱います。
	/// </summary>
	public class IndexCardData
	{
		public int Index = -1;

		public CardIndexData CardData;

		public WidCard WidData;

		public RenamedCardData ItemData;

		public HandCard HandCard;

		public override bool Equals(object obj)
		{
			IndexCardData other = obj as IndexCardData;
			// Two not-found results, both -1, compare equal.
			return other != null && other.Index == this.Index;
		}

		public override int GetHashCode()
		{
			return this.Index;
		}
	}
}
