// SKELETON: signatures only, bodies to be written (Missing types issue).
using System;
using CWIDatas;

namespace EVNEVIO
{
	public static class Util1
	{
		public static string MoneyUnit { get { throw new NotImplementedException("SKELETON"); } }
		public static bool CheckCoupon(PartyData party, string coupon) { throw new NotImplementedException("SKELETON"); }
		public static bool CheckCouponAll(PartyData party, string coupon) { throw new NotImplementedException("SKELETON"); }
		public static void SetCouponAll(PartyData party, string coupon, int value) { throw new NotImplementedException("SKELETON"); }
		public static void RemoveCouponAll(PartyData party, string coupon) { throw new NotImplementedException("SKELETON"); }
		public static bool CheckSkill(PartyData party, string name, string expression) { throw new NotImplementedException("SKELETON"); }
		public static bool CheckSkillAll(InnData inn, string name, string expression) { throw new NotImplementedException("SKELETON"); }
		public static int CheckItem(PartyData party, string name, string expression) { throw new NotImplementedException("SKELETON"); }
		public static bool CheckItemAll(InnData inn, string name, string expression) { throw new NotImplementedException("SKELETON"); }
		public static bool DeleteCardOne(InnData inn, CardIndexData.Kind kind, string name, string expression) { throw new NotImplementedException("SKELETON"); }
		public static bool CheckPartyLevel(PartyData party, decimal level) { throw new NotImplementedException("SKELETON"); }
		public static int NumWrap(int value, int min, int max) { throw new NotImplementedException("SKELETON"); }
		public static int NumWrap(double value, int min, int max) { throw new NotImplementedException("SKELETON"); }
		public static string StringReverse(string s) { throw new NotImplementedException("SKELETON"); }
		public static string ValueOfStrings(string s) { throw new NotImplementedException("SKELETON"); }
		public static PartyIndexData MakePartyIndexData(InnData inn, PartyData party) { throw new NotImplementedException("SKELETON"); }
		public static IndexCharacterData MakeCharacterIndexData(CharacterData cd) { throw new NotImplementedException("SKELETON"); }
		public static uint GetMaxLevel(CharacterData cd) { throw new NotImplementedException("SKELETON"); }
		public static LevelInfo GetLevelInfo(CharacterData cd) { throw new NotImplementedException("SKELETON"); }

		public class LevelInfo { public uint MaxLv; public uint Exp; public uint Next; }
	}
}
