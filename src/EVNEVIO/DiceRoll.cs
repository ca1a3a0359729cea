/*
 * Supplies the game's random rolls: single d10 and d6 rolls, a 2d6 check against a threshold, and
 * sums that roll one d10 per five points plus a smaller roll for the remainder. Damage totals and
 * action-order totals are built that way. The rolling methods all draw from the one static
 * generator seeded from the clock. The ability, escape and resist checks all funnel into one
 * overload that reads the character's power through Util3.GetCharacterPower.
 */
using System;
using CWIDatas;

namespace EVNEVIO
{
	public static class DiceRoll
	{
		/// <summary>
		/// Taking the tick count modulo int.MaxValue keeps the seed inside the int range, so
		/// Convert.ToInt32 cannot overflow.
		/// </summary>
		private static System.Random rnd = new Random(Convert.ToInt32(DateTime.Now.Ticks % int.MaxValue));
		public static int RandomInt (int limit) {
			// Returns 0 through limit-1. A limit of 0 gives 0, and a negative limit makes
			// Random.Next throw ArgumentOutOfRangeException.
			return rnd.Next(limit);
		}
		/// <summary>
		/// 10面ダイスを1個振る。(10も)
		/// </summary>
		/// <returns>結果の値</returns>
		static private int Dice10() {
			// Next's upper bound is exclusive, so 11 yields 1 to 10 inclusive.
			return rnd.Next(1, 11);
		}
		/// <summary>
		/// 6面ダイスを1個振る。(6も)
		/// </summary>
		/// <returns>結果の値</returns>
		static private int Dice6() {
			return rnd.Next(1, 7);
		}

		/// <summary>
		/// 個体の特定の要素が、指定の値以下になるかどうかをダイスロールで判定する。
		/// </summary>
		public static bool AbilityCheck(CharacterData target, AbilityCheckContent data)
		{
			// A sleeping target fails outright when the content flags sleepers as failing, before
			// any power is looked up.
			if (data.SleeperFailer && target.IsSleep) {
				return false;
			}
			return AbilityCheck(target, data.Level, data.BodyFactor, data.MindFactor);
		}
		public static bool AbilityCheck(CharacterData target, int level, 身体的要素 body, 精神的要素 mind)
		{
			Util3.GetCharacterPower(target, body, mind);
			return false;
		}
		/// <summary>
		/// 逃走判定
		/// </summary>
		/// <returns>The check.</returns>
		/// <param name="target">Target.</param>
		/// <param name="level">Level.</param>
		public static bool EscapeCheck(CharacterData target, int level) {
			return AbilityCheck(target, level, 身体的要素.敏捷性, 精神的要素.慎重性);
		}

		/// <summary>
		/// 演出上における抵抗判定
		/// </summary>
		/// <returns>The check.</returns>
		/// <param name="target">Target.</param>
		/// <param name="level">Level.</param>
		public static bool ResistCheck(CharacterData target, int level) {
			return AbilityCheck(target, level, 身体的要素.敏捷性, 精神的要素.慎重性);
		}

		/// <summary>
		/// 与えるダメージ値を増減する際に用いる数値酷い。
		/// 具体的に言うとスキル倍率とか。
		/// </summary>
		/// <returns>Damage modify amount.</returns>
		/// <param name="value">Value.</param>
		static public int ClucDamage(int value) {
			//normal
			int damage = 0;
			// Example: value 12 gives two d10 rolls plus RandomInt(2), which is 0 or 1, so the
			// total lies between 2 and 21. A negative value skips the loop but leaves a negative
			// remainder, which Random.Next rejects.
			int num = value / 5;
			while (0 < num) {
				damage += Dice10();
				--num;
			}
			num = value % 5;
			damage += RandomInt(num);
			return damage;
		}
		
		/// <summary>
		/// スキルの使用判定を行う。
		/// </summary>
		/// <param name="cardLevel">Card level.</param>
		/// <param name="userLevel">User level.</param>
		public static bool SkillUseCheck(uint cardLevel, uint userLevel) {
			// The uint subtraction wraps, but the cast back to int restores the signed difference.
			// Card 3 and user 5 give -2, minus 1 is a threshold of -3, which every roll meets.
			// Card 10 and user 2 give a threshold of 7.
			return Two6DiceRoll((int)(cardLevel - userLevel) - 1);
		}

		public static int ActOrderRoll(CharacterData actor) {
			// Integer division truncates toward zero. Example: level 5, bonus 0, Agl 6 and
			// Cautious 1 give 5 + 2 = 7, so one d10 is rolled plus RandomInt(2).
			int dicenum = (int)((Int32)actor.Level + ((actor.MagicPowerBonus + actor.Agl - actor.Cautious) / 2));
			int ret = 0;
			int p = (dicenum / 5);
			while (0 < p) {
				ret += Dice10();
				--p;
			}
			// A negative dicenum skips the d10 loop and leaves a negative remainder; clamping it
			// to 0 makes RandomInt return 0 instead of throwing.
			p = Math.Max(0, dicenum % 5);
			ret += RandomInt(p);
			return ret;
		}

		//2つのサイコロを振って、thresholdと比較して成功したかどうか。
		static private bool Two6DiceRoll(int threshold) { 
			// Sum of two d6, range 2 to 12. A natural 12 succeeds whatever the threshold; any
			// other sum must reach the threshold.
			int value = Dice6() + Dice6();
			if (12 == value) {
				return true;
			}
			return value >= threshold;
		}
	}
}
