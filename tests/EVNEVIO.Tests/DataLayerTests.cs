/*
 * Checks the CWIDatas binary formats. Records are written by their own writer to a temp file and
 * read into fresh objects, and the Fields helpers flatten every public value into nested arrays
 * and lists, so a single Assert.Equal compares whole records by value. Event contents are built
 * from raw bytes with SjisCBinaryWriter and shared by the card and area tests. The last two tests
 * pin the exact Shift-JIS string layouts and the seven-bit size prefix byte for byte.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using CWIDatas;
using Xunit;

namespace EVNEVIO.Tests
{
	public class DataLayerTests
	{
		/// <summary>
		/// ToArray still works on a closed MemoryStream, so the bytes can be taken after the writer
		/// has been disposed.
		/// </summary>
		static byte[] Bytes(Action<SjisCBinaryWriter> write)
		{
			var ms = new MemoryStream();
			using (var w = new SjisCBinaryWriter(ms)) write(w);
			return ms.ToArray();
		}

		static SjisCBinaryReader Reader(byte[] bytes) => new SjisCBinaryReader(new MemoryStream(bytes));

		// Saved to a file with the record's writer and loaded with its reader, as the program does.
		static T RoundTrip<T>(DataWithIO src, T dst) where T : DataWithIO
		{
			// GetTempFileName creates an empty file; the finally deletes it even when Write or
			// Read throws.
			string file = Path.GetTempFileName();
			try { src.Write(file); dst.Read(file); }
			finally { File.Delete(file); }
			return dst;
		}

		// Contents come into being only by Read: a start "開始" holding a message holding a coupon gain.
		static EventData Event(bool fire)
		{
			var start = new ContentData();
			// Each content starts with its kind byte and name; the bytes are read back through
			// ContentData.Read, so their order must match the reader's.
			start.Read(Bytes(w => {
				w.Write((byte)ContentType.Start); w.Write("開始"); w.Write(1u + 40000);
				w.Write((byte)ContentType.Message); w.Write("選択肢"); w.Write(1u + 40000);
				w.Write((byte)ContentType.GetCoupon); w.Write(""); w.Write(40000u); w.Write("＿勇者"); w.Write(3); w.Write((byte)1);
				w.Write("話者"); w.WriteCRLF("一行目\r\n二行目");
			}));
			var ev = new EventData(fire);
			ev.Starts.Add(start);
			// Only fire events get system fire numbers and key codes, so both event kinds are
			// covered.
			if (fire) { ev.SystemFireNumbers.Add(2); ev.KeyCodes.Add("鍵"); }
			return ev;
		}

		/// <summary>
		/// xUnit compares arrays and lists element by element and recursively, so nested children
		/// and effects are matched by value; a property left out of these lists is never checked.
		/// </summary>
		static object Fields(ContentData c) => new object[] { c.ContentKind, c.Choice, c.Version, c.Data.GetType(), c.Data.StringData,
			c.Data.StringData2, c.Data.UInt, c.Data.Int2, c.Data.Byte1, c.Data.Byte2, c.Children.Select(Fields).ToList() };

		static object Fields(EventData e) => new object[] { e.Starts.Select(Fields).ToList(), e.SystemFireNumbers, e.KeyCodes.Cast<string>().ToList() };

		static object[] Fields(WidCard c) => new object[] { c.WidID, c.CardName, c.Version, c.FileNumber, c.Expression, c.BodyFacter,
			c.MindFacter, c.NeedCast, c.Range, c.Target, c.EffectAttribute, c.ResistAttribute, c.SuccessRate, c.VisualEffect,
			c.Effects.Select(e => new object[] { e.EffectTab, e.Version, e.Attribute, e.EffectNumberInTab, e.ValueKind, e.Value, e.Round }).ToList(),
			c.AvoidModifyUsing, c.ResistModifyUsing, c.ArmorModifyUsing, c.UsingSound, c.SoundOnEffect, c.KeyCode, c.Rarity, c.FixPossession,
			c.ScenarioName, c.AuthorName, c.Events.Select(Fields).ToList(), c.HoldCard, c.ItemRemainUseCount, c.ItemInitialUseCount,
			c.ItemPrice, c.PossessModifyAvoid, c.PossessModifyResist, c.PossessModifyArmor };

		static object[] Fields(SummaryData s) => new object[] { s.ScenarioName, s.ScenarioExpression, s.Author, s.NeedCoupons.Cast<string>().ToList(),
			s.NeedCouponCount, s.Version, s.AreaNumber, s.Steps.Select(x => new object[] { x.StepName, x.InitialValue, x.ValueStrings }).ToList(),
			s.Flags.Select(x => new object[] { x.FlagName, x.InitialValue, x.ValueStrings }).ToList(), s.LevelLow, s.LevelHigh };

		static object[] Fields(WidArea a) => new object[] { a.WidID, a.AreaName, a.Version, a.FileNumber, a.Events.Select(Fields).ToList(), a.CustomCardPosition,
			a.Menus.Select(m => new object[] { m.CardName, m.Version, m.Expression, m.Events.Select(Fields).ToList(), m.FlagName, m.Scale, m.Left, m.Top, m.ImageFileName }).ToList(),
			a.Cells.Select(c => new object[] { c.Version, c.Left, c.Top, c.Width, c.Height, c.FileName, c.ExtCellType, c.Mask, c.CardFront,
				c.DispText?.Cast<string>().ToList(), c.FontName, c.FontSize, c.Argb, c.DecoFont, c.NakaType, c.NakaColor, c.NakaSize, c.YoyakuByte,
				c.FlagName, c.Visible, c.CellName }).ToList() };

		[Fact]
		public void CardWithEventRoundTrips()
		{
			// Every property is given a non-default value, so a field that is skipped or read into
			// the wrong slot shows up as a mismatch.
			var card = new WidCard(WidIDtype.Item) { CardName = "薬草", Version = 4, FileNumber = 12, Expression = "傷を癒す", BodyFacter = 身体的要素.知力,
				MindFacter = 精神的要素.慎重性, NeedCast = true, Range = 効果範囲.全体, Target = 効果目標.味方, EffectAttribute = 効果属性.魔法属性,
				ResistAttribute = 抵抗属性.必中属性, SuccessRate = 3, VisualEffect = 視覚効果.振動, AvoidModifyUsing = 2, ResistModifyUsing = -3,
				ArmorModifyUsing = 4, UsingSound = "使用.wav", SoundOnEffect = "効果.wav", Rarity = 希少度.レア, FixPossession = false,
				ScenarioName = "シナリオ", AuthorName = "作者", HoldCard = true, ItemRemainUseCount = 5, ItemInitialUseCount = 6, ItemPrice = 300,
				PossessModifyAvoid = -1, PossessModifyResist = 5, PossessModifyArmor = 6 };
			// All five key code slots are filled so each one must survive the round trip.
			for (int i = 0; i < 5; i++) card.KeyCode[i] = "鍵" + i;
			card.Effects.Add(new EffectData(4) { EffectTab = EffectData.効果タブ.生命力, Attribute = EffectData.属性.神聖, EffectNumberInTab = 1,
				ValueKind = EffectData.値の種類.直接, Value = 7 });
			card.Events.Add(Event(false));

			Assert.Equal(Fields(card), Fields(RoundTrip(card, new WidCard(WidIDtype.Item))));
		}

		[Fact]
		public void SummaryRoundTripsAndMayLackTheLevels()
		{
			var summary = new SummaryData { ScenarioName = "洞窟", ScenarioExpression = "説明\r\n二行目", Author = "作者", NeedCouponCount = 2,
				Version = 4, AreaNumber = 12, LevelLow = 3, LevelHigh = 7 };
			summary.NeedCoupons.AddRange(new[] { "＿勇者", "＿♂" });
			var step = new StepIndexData { StepName = "段階", InitialValue = 2 };
			for (int i = 0; i < 10; i++) step.ValueStrings[i] = "値" + i;
			summary.Steps.Add(step);
			var flag = new FlagIndexData { FlagName = "旗", InitialValue = 1 };
			flag.ValueStrings[0] = "偽"; flag.ValueStrings[1] = "真";
			summary.Flags.Add(flag);

			Assert.Equal(Fields(summary), Fields(RoundTrip(summary, new SummaryData())));

			// An older summary ends before the two level fields: they read as 0.
			byte[] bytes = Bytes(summary.Write);
			var older = new SummaryData();
			older.Read(bytes.Take(bytes.Length - 8).ToArray());
			// The expected record is changed to the levels the short data should yield.
			summary.LevelLow = summary.LevelHigh = 0;
			Assert.Equal(Fields(summary), Fields(older));
		}

		[Fact]
		public void AreaWithEventsMenusAndCellsRoundTrips()
		{
			var area = new WidArea { AreaName = "酒場", Version = 4, FileNumber = 3, CustomCardPosition = true };
			area.Events.Add(Event(true));
			var menu = new MenuData { CardName = "扉", Version = 20001, Expression = "開く", FlagName = "旗", Scale = 150, Left = 10, Top = 20,
				ImageFileName = "扉.bmp" };
			menu.Events.Add(Event(true));
			area.Menus.Add(menu);
			// The first cell fills every text and style field, the second only a file name, so
			// both cell kinds are written and read.
			area.Cells.Add(new CellData { Version = 7, Width = 632, Height = 420, Left = 1, Top = 2, ExtCellType = 2, Mask = 1, CardFront = 1,
				DispText = new StringCollection { "文字", "二行目" }, FontName = "ＭＳ ゴシック", FontSize = 18, Argb = 0xFF00FF00, DecoFont = 1,
				NakaType = 2, NakaColor = 5, NakaSize = 3, YoyakuByte = 4, FlagName = "旗", Visible = true, CellName = "名札" });
			// No DispText is set here; Fields reads it with ?. so this cell still compares.
			area.Cells.Add(new CellData { Version = 5, Width = 100, Height = 50, FileName = "背景.bmp", FlagName = "旗２" });

			Assert.Equal(Fields(area), Fields(RoundTrip(area, new WidArea())));
		}

		[Fact]
		public void ShiftJisStringForms()
		{
			// Plain strings count a closing NUL; CRLF strings do not; a collection is its lines each ended by CRLF;
			// a small string stores its byte count doubled, a byte string plainly.
			Assert.Equal(new byte[] { 4, 0, 0, 0, 0x82, 0xA0, 0x61, 0 }, Bytes(w => w.Write("あa")));
			Assert.Equal(new byte[] { 3, 0, 0, 0, 0x82, 0xA0, 0x61 }, Bytes(w => w.WriteCRLF("あa")));
			// Worked sizes: "a" plus CRLF is 3 bytes and "あ" plus CRLF is 4, giving the prefix 7;
			// あ alone takes 2 bytes, stored as 4 in the small form and 2 in the byte form.
			Assert.Equal(new byte[] { 7, 0, 0, 0, 0x61, 13, 10, 0x82, 0xA0, 13, 10 }, Bytes(w => w.Write(new StringCollection { "a", "あ" })));
			Assert.Equal(new byte[] { 4, 0x82, 0xA0 }, Bytes(w => w.WriteSmallString("あ")));
			Assert.Equal(new byte[] { 2, 0x82, 0xA0 }, Bytes(w => w.WriteByteString("あ")));

			// Null is written as empty and read back as empty.
			var r = Reader(Bytes(w => {
				w.Write("あa"); w.Write((string)null); w.WriteCRLF("あ\r\nい"); w.WriteCRLF(null); w.Write(new StringCollection { "a", "あ" });
				w.Write((StringCollection)null); w.WriteSmallString("あ"); w.WriteByteString("あ");
			}));
			Assert.Equal(new object[] { "あa", "", "あ\r\nい", "", new[] { "a", "あ" }, new string[0], "あ", "あ" },
				new object[] { r.ReadString(), r.ReadString(), r.ReadStringCRLF(), r.ReadStringCRLF(), r.ReadStringCollection().Cast<string>().ToArray(),
					r.ReadStringCollection().Cast<string>().ToArray(), r.ReadSmallString(), r.ReadByteString() });

			// A string cut short ends the stream.
			Assert.Throws<EndOfStreamException>(() => Reader(new byte[] { 5, 0, 0, 0, 0x61 }).ReadString());
		}

		[Fact]
		public void EightyPrefixedSizes()
		{
			// Seven bits a byte, lowest first, the top bit telling that another byte follows: 0x85 0x02 is 5 + 2 * 128.
			Assert.Equal(new byte[] { 5 }, Bytes(w => w.Write80UInt32(5)));
			Assert.Equal(new byte[] { 0x85, 0x02 }, Bytes(w => w.Write80UInt32(261)));
			// 16383 is the largest value two bytes hold: 127 + 127 × 128.
			Assert.Equal(new uint[] { 5, 261, 16383 }, new uint[] { 5, 261, 16383 }.Select(v => Reader(Bytes(w => w.Write80UInt32(v))).Read80UInt32()));

			// A collection is prefixed so with its byte size (here 203); an empty one is a single 0.
			var lines = new StringCollection { new string('あ', 99), "b" };
			// Null is written just like an empty collection.
			Assert.Equal(new byte[] { 0 }, Bytes(w => w.Write80(null)));
			var r = Reader(Bytes(w => { w.Write80(lines); w.Write80(new StringCollection()); }));
			Assert.Equal(lines.Cast<string>(), r.Read80StringCollection().Cast<string>());
			Assert.Empty(r.Read80StringCollection());
		}
	}
}
