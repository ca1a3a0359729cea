/*
 * Enumerations that give names to the numeric codes of the card, area and event data formats.
 * Event content kinds, card and area types in newer and older files, ability factors, effect
 * targets and attributes, rarity, and member selection and state codes are each stored as a single
 * number. Where no value is written, members count up from 0 in the order they are declared. Some
 * members share a value under several names.
 */
namespace CWIDatas
{
	/// <summary>
	/// イベントコンテントの種別です（ファイルの種別バイト）。
	/// </summary>
	public enum ContentType : byte
	{
		/// <summary>
		/// Members count up from 0 in declaration order, so Start is 0, Battle 2 and Message 6.
		/// Inserting or moving a member changes the code of every member after it.
		/// </summary>
		Start, LinkStart, Battle, End, GameOver, ChangeArea, Message, PlayBgm, ViewChange, PlaySound,
		Wait, Effect, MemberSelect, AbilityCheck, BranchRandom, BranchFlag, SetFlag, BranchMultiStep,
		SetStep, BranchCast, BranchItem, BranchSkill, BranchInfo, BranchBeast, BranchMoney,
		BranchCoupon, GetCast, GetItem, GetSkill, GetInfo, GetBeast, GetMoney, GetCoupon, LostCast,
		LostItem, LostSkill, LostInfo, LostBeast, LostMoney, LostCoupon, Serif, SetStepUp,
		SetStepDown, ReverseFlag, BranchStep, ElapseTime, BranchLevel, BranchStatus,
		BranchPartyNumber, ShowParty, HideParty, EffectBreak, CallStart, LinkPackage, CallPackage,
		BranchArea, BranchBattle, BranchStamp, GetStamp, LostStamp, BranchGossip, GetGossip,
		LostGossip, BranchIsBattle, ReDisplay, CheckFlag, SubstituteStep, SubstituteFlag,
		BranchStepCmp, BranchFlagCmp, RandomSelect, BranchKeyCode, CheckStep, BranchRound,
		ViewPosSize, ViewDelete, ViewReplace
	}

	/// <summary>
	/// カード・エリアファイルの先頭バイト（バージョン3以降）です。
	/// </summary>
	public enum WidIDtype : byte
	{
		Area = 0, Battle = 1, Cast = 2,
		/// <summary>
		/// Item and 持ち物 are aliases of アイテム and all equal 3. Turning the byte back into a name may
		/// therefore give any of the three.
		/// </summary>
		アイテム = 3, Item = アイテム, 持ち物 = アイテム,
		Package = 4,
		スキル = 5, Skill = スキル, 使用スキル = スキル,
		召喚獣 = 6, Beast = 召喚獣,
		// ファイルには現れないアクションカード
		アクション = 7, 使用不可能 = アクション
	}

	/// <summary>
	/// バージョン2以前のファイルの先頭バイトです。
	/// </summary>
	public enum WidIDtypeV2 : byte { アイテム = 5, 召喚獣 = 6, スキル = 7 }

	public enum 身体的要素 : uint { 器用度 = 0, 敏捷性 = 1, 知力 = 2, 筋力 = 3, 生命力 = 4, 精神力 = 5 }

	public enum 精神的要素 : int
	{
		/// <summary>
		/// Each trait is paired with an opposite of the same size but the other sign, such as 好戦性 1
		/// and 平和性 -1. The int base type is what allows these negative codes.
		/// </summary>
		好戦性 = 1, 平和性 = -1, 社交性 = 2, 内向性 = -2, 勇猛性 = 3, 臆病性 = -3,
		慎重性 = 4, 大胆性 = -4, 狡猾性 = 5, 正直性 = -5
	}

	public enum 効果範囲 : byte { 単体 = 0, 全体 = 1 }

	public enum 効果目標 : byte { 対象無し = 0, 使用者 = 1, 味方 = 2, 敵方 = 3, 双方 = 4 }

	public enum 効果属性 : byte { 物理属性 = 0, 魔法属性 = 1, 魔法的物理属性 = 2, 物理的魔法属性 = 3, 無属性 = 4 }

	public enum 抵抗属性 : byte { 回避属性 = 0, 抵抗属性 = 1, 必中属性 = 2 }

	public enum 視覚効果 : byte { 無し = 0, 反転 = 1, 振動 = 2, 地震 = 3 }

	public enum 希少度 : byte { 通常 = 0, レア = 1, プレミア = 2 }

	public enum 判定対象 : byte { 選択中 = 0, ランダム = 1, 全員 = 2 }

	public enum 対象メンバ単数 : byte { 選択中 = 0, ランダム = 1, 選択外 = 2, 評価 = 3 }

	/// <summary>
	/// The values are separate bits that combine with OR: パーティ | 敵 is 3, and 7 selects all three.
	/// </summary>
	[System.Flags]
	public enum ランダム選択対象 : byte { パーティ = 1, 敵 = 2, 同行NPC = 4 }

	public enum 選択対象状態 : byte
	{
		/// <summary>
		/// Codes count up from 0, from 行動可能 0 and 行動不能 1 through to 恐慌 15.
		/// </summary>
		行動可能 = 0, 行動不能, 生存, 生死不明, 健康, 負傷, 重傷, 意識不明, 中毒, 睡眠, 呪縛,
		麻痺石化, 混乱, 激昂, 勇敢, 恐慌
	}
}
