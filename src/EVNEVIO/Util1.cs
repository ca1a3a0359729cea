/*
 * Answers questions about coupons and cards for one party or the whole inn, removes a single
 * matching card, builds index records for parties and characters, and works out level figures.
 * Card lookups match on kind, name and expression together. Inn-wide checks look at the inn's card
 * index first, then at every character's hand through AllCharacters. DeleteCardOne stops at the
 * first card it removes and writes the change back through the inn, the party file or the
 * character file, depending on where the card was. The level figures sum the points of coupons
 * that do not start with ＠.
 */
using System;
using System.Collections.Generic;
using CWIDatas;

namespace EVNEVIO
{
	/// <summary>
	/// パーティ・宿全体のクーポンやカードの判定と、インデックスデータの作成などの小物。
	/// </summary>
	public static class Util1
	{
		/// <summary>
		/// 金額の後ろにつける通貨単位。
		/// </summary>
		public const string MoneyUnit = " sp";

		/// <summary>
		/// メンバーの誰かがクーポンを持っていればtrue。
		/// </summary>
		public static bool CheckCoupon(PartyData party, string coupon)
		{
			// An empty party gives false.
			return party.Characters.Exists(cd => cd.CheckCoupon(coupon));
		}

		/// <summary>
		/// メンバー全員がクーポンを持っていればtrue。
		/// </summary>
		public static bool CheckCouponAll(PartyData party, string coupon)
		{
			// An empty party gives true, because TrueForAll holds vacuously.
			return party.Characters.TrueForAll(cd => cd.CheckCoupon(coupon));
		}

		/// <summary>
		/// メンバー全員にクーポンを与える（持っていれば得点を変える）。
		/// </summary>
		public static void SetCouponAll(PartyData party, string coupon, int value)
		{
			foreach (CharacterData cd in party.Characters) cd.SetCoupon(coupon, value);
		}

		/// <summary>
		/// メンバー全員からクーポンを取り除く。
		/// </summary>
		public static void RemoveCouponAll(PartyData party, string coupon)
		{
			foreach (CharacterData cd in party.Characters) cd.RemoveCoupon(coupon);
		}

		/// <summary>
		/// メンバーの誰かが名前と説明文の一致する技能カードを手札に持っていればtrue。
		/// </summary>
		public static bool CheckSkill(PartyData party, string name, string expression)
		{
			return party.Characters.Exists(cd => FindHandCard(cd, CardIndexData.Kind.skill, name, expression) != null);
		}

		/// <summary>
		/// 名前と説明文の一致するアイテムカードを手札に持つメンバーの番号。いなければ-1。
		/// </summary>
		public static int CheckItem(PartyData party, string name, string expression)
		{
			// The result is an index into party.Characters, so it is only meaningful for that same
			// list order.
			return party.Characters.FindIndex(cd => FindHandCard(cd, CardIndexData.Kind.item, name, expression) != null);
		}

		/// <summary>
		/// 宿のどこか（カード置場・荷物袋・待機PCと全パーティーの手札）に技能カードがあればtrue。
		/// </summary>
		public static bool CheckSkillAll(InnData inn, string name, string expression)
		{
			return CheckCardAll(inn, CardIndexData.Kind.skill, name, expression);
		}

		/// <summary>
		/// 宿のどこか（カード置場・荷物袋・待機PCと全パーティーの手札）にアイテムカードがあればtrue。
		/// </summary>
		public static bool CheckItemAll(InnData inn, string name, string expression)
		{
			return CheckCardAll(inn, CardIndexData.Kind.item, name, expression);
		}

		/// <summary>
		/// Only the index lookup covers storage and bags; hands are searched separately, first for
		/// waiting PCs and then for each party's members.
		/// </summary>
		private static bool CheckCardAll(InnData inn, CardIndexData.Kind kind, string name, string expression)
		{
			// カード置場と荷物袋のカードは宿のカードインデックスに数えられている
			if (inn.CardIndexDatas.Exists(c => c.CardKind == kind && c.Name == name && c.Expression == expression)) return true;
			foreach (CharacterData cd in AllCharacters(inn))
			{
				if (FindHandCard(cd, kind, name, expression) != null) return true;
			}
			return false;
		}

		/// <summary>
		/// 宿の中から一致するカードを一枚だけ削除する。カード置場、荷物袋、手札の順に探す。
		/// 作成中以外のパーティーと待機PCは、変更をTempのファイルに書き戻す。
		/// </summary>
		/// <returns>削除できればtrue</returns>
		public static bool DeleteCardOne(InnData inn, CardIndexData.Kind kind, string name, string expression)
		{
			// The index entry is found by kind, name and expression, and the stored card is then
			// found by RenamedName. If that RenamedName is in neither storage nor any bag, the
			// search falls through to the hands.
			CardIndexData index = inn.CardIndexDatas.Find(c => c.CardKind == kind && c.Name == name && c.Expression == expression);
			if (index != null)
			{
				RenamedCardData rcard = inn.BankBoxCards.Find(r => r.RenamedName == index.RenamedName);
				if (rcard != null)
				{
					// Storage removal goes only through the inn and writes no party file.
					inn.DeleteRenamedCardData(inn.BankBoxCards, rcard);
					return true;
				}
				foreach (PartyData party in inn.Parties)
				{
					rcard = party.BagCards.Find(r => r.RenamedName == index.RenamedName);
					if (rcard != null)
					{
						inn.DeleteRenamedCardData(party.BagCards, rcard);
						// The party owning the bag has changed, so its file is rewritten unless it
						// is the current party.
						SaveOtherParty(inn, party);
						return true;
					}
				}
			}
			// Party members are searched in Parties order, and the first hit ends the search.
			foreach (PartyData party in inn.Parties)
			{
				foreach (CharacterData cd in party.Characters)
				{
					if (RemoveHandCard(cd, kind, name, expression))
					{
						SaveOtherParty(inn, party);
						return true;
					}
				}
			}
			// Waiting characters come last, and the changed one is passed to AddCharacterFile.
			foreach (CharacterData cd in inn.Characters)
			{
				if (RemoveHandCard(cd, kind, name, expression))
				{
					inn.AddCharacterFile(cd);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Lazily yields waiting characters first, then each party's members.
		/// </summary>
		private static IEnumerable<CharacterData> AllCharacters(InnData inn)
		{
			foreach (CharacterData cd in inn.Characters) yield return cd;
			foreach (PartyData party in inn.Parties)
			{
				foreach (CharacterData cd in party.Characters) yield return cd;
			}
		}

		/// <summary>
		/// Any kind other than skill or item uses the Beasts list.
		/// </summary>
		private static List<WidCard> HandCards(CharacterData cd, CardIndexData.Kind kind)
		{
			switch (kind)
			{
				case CardIndexData.Kind.skill: return cd.Skills;
				case CardIndexData.Kind.item: return cd.Items;
				default: return cd.Beasts;
			}
		}

		private static WidCard FindHandCard(CharacterData cd, CardIndexData.Kind kind, string name, string expression)
		{
			return HandCards(cd, kind).Find(w => w.CardName == name && w.Expression == expression);
		}

		private static bool RemoveHandCard(CharacterData cd, CardIndexData.Kind kind, string name, string expression)
		{
			WidCard card = FindHandCard(cd, kind, name, expression);
			// A missing card returns false, so callers go on to the next character.
			return card != null && HandCards(cd, kind).Remove(card);
		}

		/// <summary>
		/// 作成中のパーティーは宿のセーブで書かれるので、それ以外のパーティーのファイルだけ書き直す。
		/// </summary>
		private static void SaveOtherParty(InnData inn, PartyData party)
		{
			// An empty FileName means the party has no file to rewrite, so it is skipped.
			if (party != inn.CurrentParty && party.FileName != string.Empty) party.Write(party.FileName);
		}

		/// <summary>
		/// メンバーの平均レベルが指定値以上ならtrue。
		/// </summary>
		public static bool CheckPartyLevel(PartyData party, decimal level)
		{
			decimal sum = 0;
			foreach (CharacterData cd in party.Characters) sum += cd.Level;
			// Uses decimal division, so levels 3, 4 and 5 average 4 and meet a level of 4. An
			// empty party throws DivideByZeroException.
			return sum / party.Characters.Count >= level;
		}

		/// <summary>
		/// 値をmin～maxに収める。
		/// </summary>
		public static int NumWrap(int value, int min, int max)
		{
			// If min is greater than max, max wins. For example, NumWrap(12, 0, 10) gives 10.
			return Math.Min(Math.Max(value, min), max);
		}

		/// <summary>
		/// 値をmin～maxに収め、端数を四捨五入（0から遠い方へ）して整数にする。
		/// </summary>
		public static int NumWrap(double value, int min, int max)
		{
			// 2.5 becomes 3 and -2.5 becomes -3 before clamping.
			return NumWrap((int)Math.Round(value, MidpointRounding.AwayFromZero), min, max);
		}

		public static string StringReverse(string s)
		{
			char[] chars = s.ToCharArray();
			Array.Reverse(chars);
			return new string(chars);
		}

		/// <summary>
		/// "名前=値" の値の部分を返す。
		/// </summary>
		public static string ValueOfStrings(string s)
		{
			// For "a=b=c" this gives "c". With no '=', LastIndexOf returns -1, so the whole string
			// comes back.
			return s.Substring(s.LastIndexOf('=') + 1);
		}

		/// <summary>
		/// パーティーのインデックスファイル(.wpl)の内容を作る。冒険中ならシナリオ名と画像を入れる。
		/// </summary>
		public static PartyIndexData MakePartyIndexData(InnData inn, PartyData party)
		{
			PartyIndexData data = new PartyIndexData();
			data.PartyName = party.PartyName;
			data.Money = party.Money;
			data.InScenario = party.InScenario;
			data.PlayingScenarioName = string.Empty;
			// A party in a scenario with no Summary keeps an empty scenario name and no image.
			if (party.InScenario && party.Summary != null)
			{
				data.PlayingScenarioName = party.Summary.ScenarioName;
				data.ScenarioImage = party.Summary.Image;
			}
			foreach (CharacterData cd in party.Characters) data.Members.Add(cd.CardName);
			return data;
		}

		/// <summary>
		/// キャラクタのインデックスファイル(.wch)の内容を作る。
		/// </summary>
		public static IndexCharacterData MakeCharacterIndexData(CharacterData cd)
		{
			IndexCharacterData data = new IndexCharacterData();
			data.Name = cd.CardName;
			data.Image = cd.Image;
			data.Level = cd.Level;
			// Only coupon names are copied; their points are dropped.
			foreach (CouponData coupon in cd.Coupons) data.Coupons.Add(coupon.Name);
			data.EP = cd.EP;
			data.Dex = cd.Dex;
			data.Agl = cd.Agl;
			data.Int = cd.Int;
			data.Str = cd.Str;
			data.Vit = cd.Vit;
			data.Min = cd.Min;
			return data;
		}

		/// <summary>
		/// レベル上限クーポンの得点。クーポンがなければ標準の上限10。
		/// </summary>
		public static uint GetMaxLevel(CharacterData cd)
		{
			CouponData max = cd.GetCouponData(CWData.STR_LEVEL_MAX);
			// The coupon's point is cast to uint.
			return max != null ? (uint)max.Point : 10U;
		}

		/// <summary>
		/// レベル上限、経験点（＠で始まるシステムクーポン以外の得点の合計）、次のレベルまでの残り点数。
		/// レベルkからk+1へは2k点かかり、レベル原点クーポンのレベルから数える。上限に達していれば残りは0。
		/// </summary>
		public static LevelInfo GetLevelInfo(CharacterData cd)
		{
			LevelInfo info = new LevelInfo();
			info.MaxLv = GetMaxLevel(cd);
			int exp = 0;
			foreach (CouponData coupon in cd.Coupons)
			{
				if (!coupon.Name.StartsWith("＠")) exp += coupon.Point;
			}
			// A negative total is clamped to 0.
			info.Exp = (uint)Math.Max(exp, 0);
			CouponData baseCoupon = cd.GetCouponData(CWData.STR_LEVEL_BASE);
			long lv = cd.Level, origin = baseCoupon != null ? baseCoupon.Point : 1;
			// lv(lv+1) - (origin-1)origin is the sum of 2k for k from origin to lv, which is the
			// total needed to reach lv+1. For origin 1 and level 3: 12 - 0 = 12 = 2+4+6.
			long need = lv * (lv + 1) - (origin - 1) * origin;
			// Math.Max keeps the value non-negative before the uint cast. With Exp 7 and need 12,
			// Next is 5. At or above MaxLv, Next is 0.
			info.Next = cd.Level < info.MaxLv ? (uint)Math.Max(need - info.Exp, 0) : 0U;
			return info;
		}

		/// <summary>
		/// Holds GetLevelInfo's three results.
		/// </summary>
		public class LevelInfo { public uint MaxLv; public uint Exp; public uint Next; }
	}
}
