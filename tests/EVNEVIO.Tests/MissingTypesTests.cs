/*
 * Covers Util1's party, inn and level helpers and some of InnData's saving and reading. Tests that
 * need an inn get it from NewInn, which points FilePath at this instance's folder first. Dispose
 * deletes that folder afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CWIDatas;
using Xunit;

namespace EVNEVIO.Tests
{
	public class MissingTypesTests : IDisposable
	{
		/// <summary>
		/// A new GUID per instance, and xUnit builds one instance per test, so tests do not share
		/// folders.
		/// </summary>
		readonly string appFolder = Path.Combine(Path.GetTempPath(), "evnevio-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(appFolder)) Directory.Delete(appFolder, true);
		}

		InnData NewInn()
		{
			// Set before InnData is constructed, so the inn is built with this folder in place.
			FilePath.SetApplicationFolder(appFolder);
			InnData inn = new InnData("宿", true, false);
			Directory.CreateDirectory(inn.TempFolder);
			return inn;
		}

		static WidCard Card(string name)
		{
			return new WidCard(WidIDtype.アイテム) { CardName = name, Expression = "説明" };
		}

		static CharacterData Pc(string name, uint level)
		{
			return new CharacterData { CardName = name, Level = level };
		}

		[Fact]
		public void PartyChecksCoverAnyMemberEveryMemberAndAverageLevel()
		{
			PartyData party = new PartyData();
			party.Characters.Add(Pc("ケイ", 2));
			party.Characters.Add(Pc("ロン", 5));
			party.Characters[0].SetCoupon("＿来店", 0);
			Assert.True(Util1.CheckCoupon(party, "＿来店"));
			// CheckCoupon needs any member with the coupon, CheckCouponAll every member; only ケイ
			// has it so far.
			Assert.False(Util1.CheckCouponAll(party, "＿来店"));
			Util1.SetCouponAll(party, "＿来店", 2);
			Assert.True(Util1.CheckCouponAll(party, "＿来店"));
			// Setting it for all must not add a second copy to ケイ, who already had it.
			Assert.Single(party.Characters[0].Coupons);
			Util1.RemoveCouponAll(party, "＿来店");
			Assert.False(Util1.CheckCoupon(party, "＿来店"));

			party.Characters[1].Items.Add(Card("アリス"));
			// 1 when ロン, the member at index 1, holds the card; -1 when nobody does.
			Assert.Equal(1, Util1.CheckItem(party, "アリス", "説明"));
			Assert.Equal(-1, Util1.CheckItem(party, "ボブ", "説明"));
			Assert.False(Util1.CheckSkill(party, "アリス", "説明"));

			// The average level is (2 + 5) / 2 = 3.5, so 3.5 passes and 4 fails.
			Assert.True(Util1.CheckPartyLevel(party, 3.5m));
			Assert.False(Util1.CheckPartyLevel(party, 4m));
		}

		[Fact]
		public void CardIsFoundAnywhereInTheInnAndDeletedOnceEachCall()
		{
			InnData inn = NewInn();
			// Three copies in all: two in the bank box, indexed with count 2, and one held by the
			// waiting PC.
			inn.AddRenamedCardData(inn.BankBoxCards, Card("黒い瓶"), 2);
			CharacterData pc = Pc("ケイ", 1);
			pc.Items.Add(Card("黒い瓶"));
			inn.Characters.Add(pc);

			Assert.True(Util1.CheckItemAll(inn, "黒い瓶", "説明"));
			Assert.False(Util1.CheckSkillAll(inn, "黒い瓶", "説明"));
			// An item is not found by a skill delete, so nothing is removed.
			Assert.False(Util1.DeleteCardOne(inn, CardIndexData.Kind.skill, "黒い瓶", "説明"));

			// Each call removes one copy: the first leaves one bank entry with count 1, and two
			// more calls take the rest, after which the index and the PC's items are empty.
			Assert.True(Util1.DeleteCardOne(inn, CardIndexData.Kind.item, "黒い瓶", "説明"));
			Assert.Single(inn.BankBoxCards);
			Assert.Equal(1u, inn.CardIndexDatas[0].Count);
			int more = 0;
			while (Util1.DeleteCardOne(inn, CardIndexData.Kind.item, "黒い瓶", "説明")) more++;
			Assert.Equal(2, more);
			Assert.Empty(inn.CardIndexDatas);
			Assert.Empty(pc.Items);
			Assert.False(Util1.CheckItemAll(inn, "黒い瓶", "説明"));

			// The waiting PC was written back to its files (.wcp and the .wch index).
			CharacterData reread = new CharacterData(pc.FileName);
			Assert.Equal("ケイ", reread.CardName);
			Assert.Empty(reread.Items);
		}

		[Fact]
		public void SavedPartyWritesIndexRecordThatReadsBack()
		{
			InnData inn = NewInn();
			PartyData party = new PartyData { PartyName = "ケイ一行", Money = 1200 };
			party.Characters.Add(Pc("ケイ", 1));
			party.Characters.Add(Pc("ロン", 2));
			inn.Parties.Add(party);
			inn.CurrentParty = party;
			inn.SaveCurrentParty();

			PartyIndexData read = new PartyIndexData();
			// The index record sits beside the party file with the party index extension.
			read.Read(Path.ChangeExtension(party.FileName, FilePath.ExtIndexPartyData));
			Assert.Equal("ケイ一行", read.PartyName);
			Assert.Equal(1200u, read.Money);
			Assert.Equal(new[] { "ケイ", "ロン" }, read.Members.Cast<string>());
			Assert.False(read.InScenario);
			Assert.Equal(string.Empty, read.PlayingScenarioName);
		}

		[Fact]
		public void InnOfTheOldestFormatReadsBackWhatItWrote()
		{
			InnData inn = NewInn();
			inn.Version = InnData.DATAVERSION_08;
			inn.Gossips.Add("噂");
			string file = Path.Combine(appFolder, "Environment.wyd");
			inn.Write(file);

			InnData read = NewInn();
			read.Read(file);
			Assert.Equal(new[] { "噂" }, read.Gossips.Cast<string>());
		}

		[Fact]
		public void SearchKeepsOneResultPerIndexedCard()
		{
			InnData inn = NewInn();
			inn.AddRenamedCardData(inn.BankBoxCards, Card("剣"), 2);
			inn.AddRenamedCardData(inn.BankBoxCards, Card("盾"), 1);
			List<IndexCardData> rows = new List<IndexCardData>();
			foreach (RenamedCardData card in inn.BankBoxCards)
			{
				IndexCardData found = inn.FindIndexedCardData(card.RenamedName);
				// Contains skips repeats, so bank entries that lead to the same index record count
				// once; two names give two rows.
				if (!rows.Contains(found)) rows.Add(found);
			}
			Assert.Equal(2, rows.Count);
		}

		[Fact]
		public void LevelInfoComesFromLevelAndCoupons()
		{
			CharacterData cd = Pc("ケイ", 3);
			// With no level coupons the maximum is 10.
			Assert.Equal(10u, Util1.GetMaxLevel(cd));
			cd.SetCoupon(CWData.STR_LEVEL_MAX, 12);
			cd.SetCoupon(CWData.STR_LEVEL_BASE, 1);
			cd.SetCoupon(CWData.STR_EP, 30);
			cd.SetCoupon("ゴブリン退治", 4);
			cd.SetCoupon("＿秘密", 1);
			Util1.LevelInfo lv = Util1.GetLevelInfo(cd);
			Assert.Equal(12u, lv.MaxLv);
			Assert.Equal(5u, lv.Exp);
			Assert.Equal(7u, lv.Next);
			// Counting starts at the level the character was made at.
			cd.SetCoupon(CWData.STR_LEVEL_BASE, 3);
			// Raising the base level from 1 to 3 cuts Next from 7 to 1, and reaching the maximum
			// level of 12 makes it 0.
			Assert.Equal(1u, Util1.GetLevelInfo(cd).Next);
			cd.Level = 12;
			Assert.Equal(0u, Util1.GetLevelInfo(cd).Next);
		}

		[Fact]
		public void NumWrapClampsAndRoundsHalvesAwayFromZero()
		{
			// 14 is clamped to 12; 0.5 rounds to 1 and -1.5 to -2, away from zero; -5.5 rounds to
			// -6 and is clamped to -4.
			Assert.Equal(12, Util1.NumWrap(14, 1, 12));
			Assert.Equal(1, Util1.NumWrap(0.5, -4, 4));
			Assert.Equal(-2, Util1.NumWrap(-1.5, -4, 4));
			Assert.Equal(-4, Util1.NumWrap(-5.5, -4, 4));
		}
	}
}
