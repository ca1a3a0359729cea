/*
 * Holds one character's record (resistance and weakness flags, level, hit points, abilities,
 * personality values, timed status effects, hand cards and coupons) and moves it to and from a
 * binary stream. Read and Write share one layout, with the image and name inline. Read2 follows
 * the same layout but skips the image and name by their length prefixes; the file constructor
 * takes those two from a separate index file instead. Both readers finish through ReadCommon,
 * which reads everything from the personality values onward, and both write straight into fields,
 * bypassing the clamping setters. The coupon helpers scan the Coupons list by exact name, and most
 * stop at the first match.
 */
using System;
using System.Collections.Generic;


namespace EVNEVIO
{
	public class CharacterData : CWIDatas.DataWithIO
	{
		/// <summary>
		/// The raw byte is set only by Read or Read2 and is cast to the enum on each access.
		/// </summary>
		public CWIDatas.WidIDtype WidID { get { return (CWIDatas.WidIDtype)this.widid; } }
		private byte widid;

#region 保存されないデータ
#region Image.Point 立ち絵の顔座標
		/// <summary>
		/// Read and Write call into this object, so it must be non-null before either runs; the
		/// default constructor creates one and the file constructor takes it from the index file.
		/// </summary>
		public CWIDatas.ImageData Image { get { return this.image; } set { this.image = value; } }
		private CWIDatas.ImageData image = null;
		// 一時変数
		private int imageSize;
		/// <summary>
		/// Byte lengths that Read2 reads and then skips; they are kept only as scratch values.
		/// </summary>
		private int nameSize;
#endregion
#region .FileName 今のPCが記載されているファイルの絶対パスを入れておくこと。
		public string FileName { get { return this.fileName; } set { this.fileName = value; } }
		private string fileName = string.Empty;
#endregion
#endregion
#region 頻繁に使うデータ
#region .CardName カードの名前
		public string CardName { get { return this.name; } set { this.name = value; } }
		private string name = default(string);
#endregion
#region .Version データ型の判定用値
		/// <summary>
		/// Version and FileNumber share one packed value: FileNumber + Version * VersionOffset.
		/// With VersionOffset = V, a stored 4*V + 17 gives Version 4 and FileNumber 17. Each setter
		/// rebuilds the packed value from the other half, so either may be set first, but
		/// FileNumber must stay below VersionOffset or it carries into Version.
		/// </summary>
		public uint Version { get { return this.numberANDversion / CWIDatas.CWData.VersionOffset; } set { this.numberANDversion = this.FileNumber + (value * CWIDatas.CWData.VersionOffset); } }
#endregion
#region .FileNumber カード辞書用のカードＩＤ
		public uint FileNumber { get { return this.numberANDversion % CWIDatas.CWData.VersionOffset; } set { this.numberANDversion = value + (this.Version * CWIDatas.CWData.VersionOffset); } }
		private uint numberANDversion = default(uint);
#endregion
#region .ResistPhysical 物理属性抵抗持ちならtrue
		/// <summary>
		/// The flags are stored as bytes so each is written as a single byte, and any nonzero byte
		/// read from a file counts as true.
		/// </summary>
		public bool ResistPhysical { get { return this.resi_physical != 0; } set { this.resi_physical = value ? (byte)1 : (byte)0; } }
		private byte resi_physical = default(byte);
#endregion
#region .ResistMagic 魔法属性抵抗持ちならtrue
		public bool ResistMagic { get { return this.resi_magic != 0; } set { this.resi_magic = value ? (byte)1 : (byte)0; } }
		private byte resi_magic = default(byte);
#endregion
#region .ResistBody 肉体属性抵抗持ちならtrue
		public bool ResistBody { get { return this.resi_body != 0; } set { this.resi_body = value ? (byte)1 : (byte)0; } }
		private byte resi_body = default(byte);
#endregion
#region .ResistMind 精神属性抵抗持ちならtrue
		public bool ResistMind { get { return this.resi_mind != 0; } set { this.resi_mind = value ? (byte)1 : (byte)0; } }
		private byte resi_mind = default(byte);
#endregion
#region .WeakUnholy 邪の属性に弱ければtrue
		public bool WeakUnholy { get { return this.weak_unholy != 0; } set { this.weak_unholy = value ? (byte)1 : (byte)0; } }
		private byte weak_unholy = default(byte);
#endregion
#region .WeakMagiclife 聖の属性に弱ければtrue
		public bool WeakMagiclife { get { return this.weak_magiclife != 0; } set { this.weak_magiclife = value ? (byte)1 : (byte)0; } }
		private byte weak_magiclife = default(byte);
#endregion
#region .ResistHot 熱属性抵抗持ちならtrue
		public bool ResistHot { get { return this.resi_hot != 0; } set { this.resi_hot = value ? (byte)1 : (byte)0; } }
		private byte resi_hot = default(byte);
#endregion
#region .ResistCold 冷属性抵抗持ちならtrue
		public bool ResistCold { get { return this.resi_cold != 0; } set { this.resi_cold = value ? (byte)1 : (byte)0; } }
		private byte resi_cold = default(byte);
#endregion
#region .WeakHot 熱属性に弱ければtrue
		public bool WeakHot { get { return this.weak_hot != 0; } set { this.weak_hot = value ? (byte)1 : (byte)0; } }
		private byte weak_hot = default(byte);
#endregion
#region .WeakCold 冷属性に弱ければtrue
		public bool WeakCold { get { return this.weak_cold != 0; } set { this.weak_cold = value ? (byte)1 : (byte)0; } }
		private byte weak_cold = default(byte);
#endregion
#region .Level レベル（スキルレベルの最大値を算出や、800レベル以上に制限をつけたい場合に使用する）
		/// <summary>
		/// The setter narrows to ushort, so 65536 is stored as 0. Read and Read2 fill the field as
		/// a full UInt32 and are not narrowed.
		/// </summary>
		public uint Level { get { return this.level; } set { this.level = (ushort)value; } }
		private uint level = default(uint);
#endregion
#region .nazo1_0 nazo1. 0が来る時がある。
		/// <summary>
		/// Present in the stream only when Version is 4; it is read and written back unchanged so a
		/// version-4 record round-trips.
		/// </summary>
		private int nazo1_0 = default(int);
#endregion
#region .Expression 表現する
		public string Expression { get { return this.expression; } set { this.expression = value; } }
		private string expression = default(string);
#endregion
#region .HitPoint 現在のＨＰ
		/// <summary>
		/// Clamps into 0..MaxHitPoint using the maximum current at that moment, so set MaxHitPoint
		/// first. With a maximum of 20, setting 25 stores 20 and setting -3 stores 0.
		/// </summary>
		public int HitPoint { get { return this.hitpoint; } set { if(value < 0)this.hitpoint = 0; else if(value > this.MaxHitPoint)this.hitpoint = MaxHitPoint; else this.hitpoint = value; } }
		private int hitpoint = default(int);
#endregion
#region .MaxHitPoint 最大のＨＰ
		public int MaxHitPoint { get { return this.hitpointMax; } set { this.hitpointMax = value; } }
		private int hitpointMax = default(int);
#endregion
#region .Paralyse 麻痺度
		/// <summary>
		/// Clamped to 0..StateParalyseMax. Any nonzero value makes IsLive false.
		/// </summary>
		public int Paralyse { get { return this.state_paralyse; } set { if(value < 0) this.state_paralyse = 0; else if(value > CWIDatas.CWData.StateParalyseMax) this.state_paralyse = CWIDatas.CWData.StateParalyseMax; else this.state_paralyse = value; } }
		private int state_paralyse = default(int);
#endregion
#region .Poison 中毒度
		public int Poison { get { return this.state_poison; } set { if(value < 0) this.state_poison = 0; else if(value > CWIDatas.CWData.StatePoisonMax) this.state_poison = CWIDatas.CWData.StatePoisonMax; else this.state_poison = value; } }
		private int state_poison = default(int);
#endregion
#region .AvoidBonus 回避に加算する特殊ボーナス
		public int AvoidBonus { get { return this.add_avoid; } set { this.add_avoid = value; } }
		private int add_avoid = default(int);
#endregion
#region .ResistBonus 精神抵抗に加算する特殊ボーナス
		public int ResistBonus { get { return this.add_resist; } set { this.add_resist = value; } }
		private int add_resist = default(int);
#endregion
#region .ArmorBonus 防護に加算する特殊ボーナス
		public int ArmorBonus { get { return this.add_armor; } set { this.add_armor = value; } }
		private int add_armor = default(int);
#endregion
#region .Dex 器用度
		public int Dex { get { return this.char_dex; } set { this.char_dex = value; } }
		private int char_dex = default(int);
#endregion
#region .Agl 敏捷度
		public int Agl { get { return this.char_agl; } set { this.char_agl = value; } }
		private int char_agl = default(int);
#endregion
#region .Int 知力
		public int Int { get { return this.char_int; } set { this.char_int = value; } }
		private int char_int = default(int);
#endregion
#region .Str 筋力
		public int Str { get { return this.char_str; } set { this.char_str = value; } }
		private int char_str = default(int);
#endregion
#region .Vit 生命力
		public int Vit { get { return this.char_vit; } set { this.char_vit = value; } }
		private int char_vit = default(int);
#endregion
#region .Min 精神力
		public int Min { get { return this.char_min; } set { this.char_min = value; } }
		private int char_min = default(int);
#endregion
#region .Aggressive 好戦度
		public int Aggressive { get { return this.char_aggressive; } set { this.char_aggressive = value; } }
		private int char_aggressive = default(int);
#endregion
#region .Cheerful 陽気度
		public int Cheerful { get { return this.char_cheerful; } set { this.char_cheerful = value; } }
		private int char_cheerful = default(int);
#endregion
#region .Brave 冒険度
		public int Brave { get { return this.char_brave; } set { this.char_brave = value; } }
		private int char_brave = default(int);
#endregion
#region .Cautious 慎重度
		public int Cautious { get { return this.char_cautious; } set { this.char_cautious = value; } }
		private int char_cautious = default(int);
#endregion
#region .Trickish 狡猾度
		public int Trickish { get { return this.char_trickish; } set { this.char_trickish = value; } }
		private int char_trickish = default(int);
#endregion
#region .StateMind 各製の正常状態判定
		/// <summary>
		/// The byte is cast straight to StateMind, so a stored byte above 5 yields a value with no
		/// enum name.
		/// </summary>
		public CharacterData.StateMind MindStates { get { return (StateMind)this.state_mind; } set { this.state_mind = (byte)value; } }
		private byte state_mind = default(byte);
#endregion
#region .MindRound 各性状態（ラウンド）
		public uint MindRound { get { return this.state_mind_round; } set { this.state_mind_round = value; } }
		private uint state_mind_round = default(uint);
#endregion
#region .BindRound 束縛状態（ラウンド）
		public uint BindRound { get { return this.state_bind_round; } set { this.state_bind_round = value; } }
		private uint state_bind_round = default(uint);
#endregion
#region .SilentRound 沈黙状態（ラウンド）
		public uint SilentRound { get { return this.state_silent_round; } set { this.state_silent_round = value; } }
		private uint state_silent_round = default(uint);
#endregion
#region .DiscloseRound 看破状態（ラウンド）
		public uint DiscloseRound { get { return this.state_disclose_round; } set { this.state_disclose_round = value; } }
		private uint state_disclose_round = default(uint);
#endregion
#region .InvalidateMagicRound 魔法無効化状態（ラウンド）
		public uint InvalidateMagicRound { get { return this.state_magicprotect_round; } set { this.state_magicprotect_round = value; } }
		private uint state_magicprotect_round = default(uint);
#endregion
#region .MagicPowerBonus 魔法威力ボーナス
		public int MagicPowerBonus { get { return this.state_power; } set { this.state_power = value; } }
		private int state_power = default(int);
#endregion
#region .MagicPowerRound 魔法威力ボーナス状態（ラウンド）
		public uint MagicPowerRound { get { return this.state_power_round; } set { this.state_power_round = value; } }
		private uint state_power_round = default(uint);
#endregion
#region .MagicAvoidBonus 魔法回避ボーナス
		public int MagicAvoidBonus { get { return this.state_avoid; } set { this.state_avoid = value; } }
		private int state_avoid = default(int);
#endregion
#region .MagicAvoidRound 魔法回避ボーナス状態（ラウンド）
		public uint MagicAvoidRound { get { return this.state_avoid_round; } set { this.state_avoid_round = value; } }
		private uint state_avoid_round = default(uint);
#endregion
#region .MagicResistBonus 魔法抵抗ボーナス
		public int MagicResistBonus { get { return this.state_resist; } set { this.state_resist = value; } }
		private int state_resist = default(int);
#endregion
#region .MagicResistRound 魔法抵抗ボーナス状態（ラウンド）
		public uint MagicResistRound { get { return this.state_resist_round; } set { this.state_resist_round = value; } }
		private uint state_resist_round = default(uint);
#endregion
#region .MagicArmorBonus 魔法防護ボーナス
		public int MagicArmorBonus { get { return this.state_armor; } set { this.state_armor = value; } }
		private int state_armor = default(int);
#endregion
#region .MagicArmorRound 魔法防護ボーナス状態（ラウンド）
		public uint MagicArmorRound { get { return this.state_armor_round; } set { this.state_armor_round = value; } }
		private uint state_armor_round = default(uint);
#endregion
#region .Items 持ち物
		/// <summary>
		/// Each list is created on first access, so these properties never return null. ReadCommon
		/// appends without clearing, so a second read into the same object adds to the cards
		/// already present.
		/// </summary>
		public List<CWIDatas.WidCard> Items { get { if(this.itemList == null) this.itemList = new List<CWIDatas.WidCard>(); return this.itemList; } }
		private List<CWIDatas.WidCard> itemList = default(List<CWIDatas.WidCard>);
#endregion
#region .Skills 使用スキル
		public List<CWIDatas.WidCard> Skills { get { if(this.skillList == null) this.skillList = new List<CWIDatas.WidCard>(); return this.skillList; } }
		private List<CWIDatas.WidCard> skillList = default(List<CWIDatas.WidCard>);
#endregion
#region .Beasts 召喚獣
		public List<CWIDatas.WidCard> Beasts { get { if(this.beastList == null) this.beastList = new List<CWIDatas.WidCard>(); return this.beastList; } }
		private List<CWIDatas.WidCard> beastList = default(List<CWIDatas.WidCard>);
#endregion
#region .Coupons クーポン
		public List<CWIDatas.CouponData> Coupons { get { if(this.couponList == null) this.couponList = new List<CWIDatas.CouponData>(); return this.couponList; } }
		private List<CWIDatas.CouponData> couponList = default(List<CWIDatas.CouponData>);
#endregion
#region .IsAbsent 不参加設定（ＮＰＣの場合にて、立場が遠い場合一時的に使用しなくなることがある）
		/// <summary>
		/// Tests for exactly 1, unlike the resistance flags, so a stored byte of 2 reads as false
		/// here.
		/// </summary>
		public bool IsAbsent { get { return this.stateReverse == 1; } set { this.stateReverse = value ? (byte)1 : (byte)0; } }
		private byte stateReverse = (byte)0;
#endregion
#region .IsVanished 消滅状態
		public bool IsVanished { get { return this.stateVanish == 1; } set { this.stateVanish = value ? (byte)1 : (byte)0; } }
		private byte stateVanish = (byte)0;
#endregion
#region .IsLive 生存扱いならtrue
		/// <summary>
		/// All four conditions must hold; a character with 0 HP, or any paralysis, counts as not
		/// live even when present.
		/// </summary>
		public bool IsLive { get { return !this.IsAbsent && !this.IsVanished && this.HitPoint > 0 && this.Paralyse == 0; } }
#endregion
#region .IsSleep 睡眠扱いならtrue
		/// <summary>
		/// Sleep counts only while rounds remain: 眠り with MindRound 0 is not sleeping.
		/// </summary>
		public bool IsSleep { get { return this.IsLive && this.MindRound > 0 && this.MindStates == StateMind.眠り; } }
#endregion
#region .IsMovable 行動可能であればtrue
		/// <summary>
		/// Movable means live, not bound, and not actively asleep, i.e. the negation of the sleep
		/// test. A confused (混乱) character with rounds left can still act.
		/// </summary>
		public bool IsMovable { get { return this.IsLive && this.BindRound == 0 && (this.MindRound == 0 ||  !(this.MindStates == StateMind.眠り)); } }
#endregion
#region .EP EPクーポンの得点
		/// <summary>
		/// Reads the Point of the coupon named STR_EP, or 0 when there is none. Setting it updates
		/// that coupon or appends a new one through SetCoupon.
		/// </summary>
		public int EP { get { CWIDatas.CouponData coupon = this.GetCouponData(CWIDatas.CWData.STR_EP); if(coupon != null) return coupon.Point; return 0; } set { this.SetCoupon(CWIDatas.CWData.STR_EP, value); } }
#endregion
#endregion

		/// <summary>
		/// Creates the image object that Read and Write need.
		/// </summary>
		public CharacterData()
		{
			this.image = new CWIDatas.ImageData();
		}

		/// <summary>
		/// Takes the name and image from the index file beside the main file, then reads the main
		/// file with Read2, which skips its own image and name. Any exception is reported through
		/// PartyMaker and swallowed, so the object may be left partly filled.
		/// </summary>
		public CharacterData(string file)
		{
			this.FileName = file;
			// The index path is the same file path with its extension swapped.
			string indName = System.IO.Path.ChangeExtension(file, FilePath.ExtIndexCharacterData);
			try
			{
				IndexCharacterImage ind = new IndexCharacterImage(indName);
				this.name = ind.Name;
				this.image = ind.Image;

				// Uses the fileName field that was assigned through FileName above.
				this.Read2(fileName);
				}
				catch(System.Exception e)
				{
					PartyMaker.EVNEVIOErrorMessage("待機PCの読み込みに失敗：" + e.Message);
				}
			}

			/// <summary>
			/// Wraps the file in SjisCBinaryReader because Read2 casts its reader to that type in
			/// order to read the expression line; the using block closes the file even if reading
			/// fails.
			/// </summary>
			public void Read2(string file)
			{
				using (System.IO.BinaryReader r = new CWIDatas.SjisCBinaryReader(System.IO.File.OpenRead(file)))
				{
					Read2(r);
				}
			}

		/// <summary>
		/// ＩＯストリームから、データを読み込みます。
		/// </summary>
		/// <param name="r">ストリーム</param>
		public override void Read(System.IO.BinaryReader r)
		{
			// The field order here must match Write exactly; any change has to be made in both
			// places and in Read2.
			this.widid = r.ReadByte();
			this.image.Read(r);
			// Reads a length-prefixed string, the form that BinaryWriter.Write(string) produces.
			this.name = r.ReadString();
			this.numberANDversion = r.ReadUInt32();
			this.resi_physical = r.ReadByte();
			this.resi_magic = r.ReadByte();
			this.resi_body = r.ReadByte();
			this.resi_mind = r.ReadByte();
			this.weak_unholy = r.ReadByte();
			this.weak_magiclife = r.ReadByte();
			this.resi_hot = r.ReadByte();
			this.resi_cold = r.ReadByte();
			this.weak_hot = r.ReadByte();
			this.weak_cold = r.ReadByte();
			this.level = r.ReadUInt32();
			// Version is derived from the packed value read just above, so that read must come
			// first.
			if(this.Version==4) this.nazo1_0 = r.ReadInt32();
			// Any reader that is not an SjisCBinaryReader throws InvalidCastException here.
			this.expression = ((CWIDatas.SjisCBinaryReader)r).ReadStringCRLF();
			this.hitpoint = r.ReadInt32();
			this.hitpointMax = r.ReadInt32();
			this.state_paralyse = r.ReadInt32();
			this.state_poison = r.ReadInt32();
			this.add_avoid = r.ReadInt32();
			this.add_resist = r.ReadInt32();
			this.add_armor = r.ReadInt32();
			this.char_dex = r.ReadInt32();
			this.char_agl = r.ReadInt32();
			this.char_int = r.ReadInt32();
			this.char_str = r.ReadInt32();
			this.char_vit = r.ReadInt32();
			this.char_min = r.ReadInt32();
			this.ReadCommon(r);
		}

		/// <summary>
		/// Same layout as Read, except that the image and name are each a 4-byte length followed by
		/// that many bytes, which are skipped by seeking. The stream must therefore be seekable.
		/// </summary>
		public void Read2(System.IO.BinaryReader r)
		{
			this.widid = r.ReadByte();
			this.imageSize = r.ReadInt32();
			// A length of 0 means there are no bytes to skip.
			if(this.imageSize!=0) r.BaseStream.Seek(this.imageSize,System.IO.SeekOrigin.Current);
			this.nameSize = r.ReadInt32();
			if(this.nameSize!=0) r.BaseStream.Seek(this.nameSize,System.IO.SeekOrigin.Current);
			this.numberANDversion = r.ReadUInt32();
			this.resi_physical = r.ReadByte();
			this.resi_magic = r.ReadByte();
			this.resi_body = r.ReadByte();
			this.resi_mind = r.ReadByte();
			this.weak_unholy = r.ReadByte();
			this.weak_magiclife = r.ReadByte();
			this.resi_hot = r.ReadByte();
			this.resi_cold = r.ReadByte();
			this.weak_hot = r.ReadByte();
			this.weak_cold = r.ReadByte();
			this.level = r.ReadUInt32();
			// The same version-4 gate as Read, decided by the packed value just read.
			if(this.Version==4) this.nazo1_0 = r.ReadInt32();
			this.expression = ((CWIDatas.SjisCBinaryReader)r).ReadStringCRLF();
			this.hitpoint = r.ReadInt32();
			this.hitpointMax = r.ReadInt32();
			this.state_paralyse = r.ReadInt32();
			this.state_poison = r.ReadInt32();
			this.add_avoid = r.ReadInt32();
			this.add_resist = r.ReadInt32();
			this.add_armor = r.ReadInt32();
			this.char_dex = r.ReadInt32();
			this.char_agl = r.ReadInt32();
			this.char_int = r.ReadInt32();
			this.char_str = r.ReadInt32();
			this.char_vit = r.ReadInt32();
			this.char_min = r.ReadInt32();
			this.ReadCommon(r);
		}

		/// <summary>
		/// Reads the tail shared by Read and Read2: personality values, mind state, round counters,
		/// bonus/round pairs, then four counted lists.
		/// </summary>
		private void ReadCommon(System.IO.BinaryReader r)
		{
			this.char_aggressive = r.ReadInt32();
			this.char_cheerful = r.ReadInt32();
			this.char_brave = r.ReadInt32();
			this.char_cautious = r.ReadInt32();
			this.char_trickish = r.ReadInt32();
			this.state_mind = r.ReadByte();
			this.state_mind_round = r.ReadUInt32();
			this.state_bind_round = r.ReadUInt32();
			this.state_silent_round = r.ReadUInt32();
			this.state_disclose_round = r.ReadUInt32();
			this.state_magicprotect_round = r.ReadUInt32();
			this.state_power = r.ReadInt32();
			this.state_power_round = r.ReadUInt32();
			this.state_avoid = r.ReadInt32();
			this.state_avoid_round = r.ReadUInt32();
			this.state_resist = r.ReadInt32();
			this.state_resist_round = r.ReadUInt32();
			this.state_armor = r.ReadInt32();
			this.state_armor_round = r.ReadUInt32();
			// Each list is a 4-byte count followed by that many records; a count of 0 reads
			// nothing. Each card is constructed with the type of its list before reading.
			uint cnt = r.ReadUInt32();
			for(; cnt > 0; cnt--) { CWIDatas.WidCard card = new CWIDatas.WidCard(CWIDatas.WidIDtype.持ち物); card.Read(r); this.Items.Add(card); }
			cnt = r.ReadUInt32();
			for(; cnt > 0; cnt--) { CWIDatas.WidCard card = new CWIDatas.WidCard(CWIDatas.WidIDtype.使用スキル); card.Read(r); this.Skills.Add(card); }
			cnt = r.ReadUInt32();
			for(; cnt > 0; cnt--) { CWIDatas.WidCard card = new CWIDatas.WidCard(CWIDatas.WidIDtype.召喚獣); card.Read(r); this.Beasts.Add(card); }
			cnt = r.ReadUInt32();
			for(; cnt > 0; cnt--) { CWIDatas.CouponData c = new CWIDatas.CouponData(); c.Read(r); this.Coupons.Add(c); }
		}

		/// <summary>
		/// ＩＯストリームに、データを書き込みます。
		/// </summary>
		/// <param name="w">ストリーム</param>
		public override void Write(System.IO.BinaryWriter w)
		{
			// Mirrors Read rather than Read2: the image and name are written inline, so the output
			// is meant to be read back with Read.
			w.Write(this.widid);
			this.image.Write(w);
			w.Write(this.name);
			w.Write(this.numberANDversion);
			w.Write(this.resi_physical);
			w.Write(this.resi_magic);
			w.Write(this.resi_body);
			w.Write(this.resi_mind);
			w.Write(this.weak_unholy);
			w.Write(this.weak_magiclife);
			w.Write(this.resi_hot);
			w.Write(this.resi_cold);
			w.Write(this.weak_hot);
			w.Write(this.weak_cold);
			w.Write(this.level);
			// The same version gate as the readers, keeping the field offsets aligned.
			if(this.Version==4) w.Write(this.nazo1_0);
			((CWIDatas.SjisCBinaryWriter)w).WriteCRLF(this.expression);
			w.Write(this.hitpoint);
			w.Write(this.hitpointMax);
			w.Write(this.state_paralyse);
			w.Write(this.state_poison);
			w.Write(this.add_avoid);
			w.Write(this.add_resist);
			w.Write(this.add_armor);
			w.Write(this.char_dex);
			w.Write(this.char_agl);
			w.Write(this.char_int);
			w.Write(this.char_str);
			w.Write(this.char_vit);
			w.Write(this.char_min);
			w.Write(this.char_aggressive);
			w.Write(this.char_cheerful);
			w.Write(this.char_brave);
			w.Write(this.char_cautious);
			w.Write(this.char_trickish);
			w.Write(this.state_mind);
			w.Write(this.state_mind_round);
			w.Write(this.state_bind_round);
			w.Write(this.state_silent_round);
			w.Write(this.state_disclose_round);
			w.Write(this.state_magicprotect_round);
			w.Write(this.state_power);
			w.Write(this.state_power_round);
			w.Write(this.state_avoid);
			w.Write(this.state_avoid_round);
			w.Write(this.state_resist);
			w.Write(this.state_resist_round);
			w.Write(this.state_armor);
			w.Write(this.state_armor_round);
			// List.Count is a 4-byte int; ReadCommon reads it back as a 4-byte uint.
			w.Write(this.Items.Count);
			foreach (CWIDatas.WidCard card in this.Items) { card.Write(w); }
			w.Write(this.Skills.Count);
			foreach (CWIDatas.WidCard card in this.Skills) { card.Write(w); }
			w.Write(this.Beasts.Count);
			foreach (CWIDatas.WidCard card in this.Beasts) { card.Write(w); }
			w.Write(this.Coupons.Count);
			foreach(CWIDatas.CouponData cp in this.Coupons) { cp.Write(w); }
		}

		/// <summary>
		/// Byte-backed, so the stored mind-state byte is the declaration index: 正常 is 0 and 恐慌 is
		/// 5.
		/// </summary>
		public enum StateMind : byte { 正常, 眠り, 混乱, 激昂, 勇敢, 恐慌 }



		/// <summary>
		/// ＯＢ時の諸数値を更新する。
		/// </summary>
		public void RefleshAll()
		{
			// Goes through the HitPoint setter, so the clamp yields exactly MaxHitPoint. All magic
			// bonuses, timed states, poison and paralysis are zeroed.
			this.HitPoint = this.MaxHitPoint;
			this.MagicArmorBonus = 0;
			this.MagicArmorRound = 0;
			this.MagicAvoidBonus = 0;
			this.MagicAvoidRound = 0;
			this.MagicPowerBonus = 0;
			this.MagicPowerRound = 0;
			this.MagicResistBonus = 0;
			this.MagicResistRound = 0;
			this.MindStates = StateMind.正常;
			this.MindRound = 0;
			this.SilentRound = 0;
			this.InvalidateMagicRound = 0;
			this.DiscloseRound = 0;
			this.BindRound = 0;
			this.Poison = 0;
			this.Paralyse = 0;
			// Refills each skill's remaining uses from the gap between the character level and the
			// skill level.
			foreach(CWIDatas.WidCard s in this.Skills)
			{
				s.SkillRemainUseCount = GetSkillMaxUseCount(s.Level);
			}
			// Iterates backwards so RemoveAt does not shift entries still to be visited; only
			// beasts flagged HutaiBeast are kept.
			for (int i = this.Beasts.Count - 1; i >= 0; --i)
			{
				if (!this.Beasts[i].HutaiBeast) this.Beasts.RemoveAt(i);
			}
		}
		/// <summary>
		/// スキル使用回数を計算する
		/// </summary>
		/// <param name="skillLv"></param>
		/// <returns></returns>
		private uint GetSkillMaxUseCount(uint skillLv)
		{
			// The subtraction is done in uint and then cast, so Level 3 with skill level 5 wraps
			// to 4294967294 and casts back to -2, giving 2 uses. Results: -2 gives 2, -1 gives 3,
			// 0 gives 5, 1 gives 7, 2 gives 8, above 2 gives 9, below -2 gives 1. For example,
			// Level 5 with skill level 1 gives 9.
			int sa = (int)(this.Level - skillLv);
			switch(sa)
			{
				case -2:	return 2;
				case -1:	return 3;
				case 0:		return 5;
				case 1:		return 7;
				case 2:		return 8;
				default:	return (sa > 0) ? (uint)9 : (uint)1;
			}
		}

		/// <summary>
		/// 固定所持でないカードを削除する。
		/// </summary>
		public void DeleteNonFixHandCards()
		{
			// Removes every card without FixPossession from skills, items and beasts, iterating
			// backwards so indices stay valid during removal.
			for (int i = this.Skills.Count - 1; i >= 0; --i)
			{
				if (!this.Skills[i].FixPossession) this.Skills.RemoveAt(i);
			}
			for (int i = this.Items.Count - 1; i >= 0; --i)
			{
				if (!this.Items[i].FixPossession) this.Items.RemoveAt(i);
			}
			for (int i = this.Beasts.Count - 1; i >= 0; --i)
			{
				if (!this.Beasts[i].FixPossession) this.Beasts.RemoveAt(i);
			}
		}

		/// <summary>
		/// 年齢クーポンなどのすべての数値クーポン(:/; つき)を削除する。
		/// </summary>
		public void DeleteNumberCoupons()
		{
			// Walks the first six names of both name tables, so each table needs at least six
			// entries; each RemoveCouponData call drops only the first coupon with that name.
			for(int i = 0; i < 6; ++i)
			{
				this.RemoveCouponData(CWIDatas.CWData.CouponEnumerateStr[i]);
				this.RemoveCouponData(CWIDatas.CWData.CouponEnumerateOld[i]);
			}
		}

		/// <summary>
		/// テンポラリークーポンを削除する。
		/// </summary>
		public void DeleteTempCoupons()
		{
			// Removes coupons whose names begin with a full-width colon or full-width semicolon,
			// iterating backwards so removal does not skip entries.
			for(int i = this.Coupons.Count - 1; i >= 0; --i)
			{
				if(this.Coupons[i].Name.StartsWith("：") || this.Coupons[i].Name.StartsWith("；")) this.Coupons.RemoveAt(i);
			}
		}

		/// <summary>
		/// テンポラリー削除のクーポン名の ~ を取る。
		/// </summary>
		public void ReturnTildeCoupons()
		{
			for(int i = 0; i < this.Coupons.Count; ++i)
			{
				// TrimStart removes every leading tilde, so "~~x" becomes "x"; the list length
				// does not change, so a forward loop is used.
				if(this.Coupons[i].Name.StartsWith("~")) this.Coupons[i].Name = this.Coupons[i].Name.TrimStart('~');
			}
		}

		/// <summary>
		/// 指定した手札の最大枚数を取得する。
		/// </summary>
		/// <param name="tefuda">手札の種類</param>
		/// <returns>最大枚数</returns>
		public uint GetMaxHandCard(EVNEVIO.Card.手札種類 tefuda)
		{
			// Skills and items allow (Level + 1) / 2 + 2 and beasts (Level + 5) / 4, all capped at
			// 10. Level 5 gives 5 skills and 2 beasts; Level 17 gives 11 skills, capped to 10.
			uint result = 0;
			switch (tefuda)
			{
				case EVNEVIO.Card.手札種類.所持スキル:
					result = (Level + 1) / 2 + 2;
					break;
				case EVNEVIO.Card.手札種類.所持アイテム:
					result = (Level + 1) / 2 + 2;
					break;
				case EVNEVIO.Card.手札種類.所有召喚獣:
					result = (Level + 5) / 4;
					break;
				default:
					PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。（CharacterData）");
					// An unknown kind is reported and returns 0, which skips the cap.
					return 0;
			}
			if (result > 10) result = 10;
			return result;
		}


		#region クーポン管理関係



		/// <summary>
		/// エニグマコンストラクション！
		/// </summary>
		/// <returns>できそうならtrue</returns>
		public bool CanMakeChild()
		{
			// Age comes from the first age coupon found. The first coupon whose name starts with
			// STR_EP then decides the result on its own, since every switch branch returns: Old
			// needs 20 or more, Adult 30, Young 40, and Child or Common is false. An Adult at 35
			// returns true.
			Age age = this.GetAge();
			foreach (CWIDatas.CouponData coupon in this.Coupons)
			{
				if (coupon != null && coupon.Name.StartsWith(CWIDatas.CWData.STR_EP))
				{
					switch (age)
					{
						case Age.Old: if (coupon.Point >= 20) return true; else return false;
						case Age.Adult: if (coupon.Point >= 30) return true; else return false;
						case Age.Young: if (coupon.Point >= 40) return true; else return false;
						case Age.Child: return false;
						default: return false;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 年齢クーポンを取得する
		/// </summary>
		/// <returns>クーポンの状態</returns>
		public Age GetAge()
		{
			// Whichever of the four age coupons appears first in the list wins; null entries are
			// skipped, and no match gives Common.
			foreach (CWIDatas.CouponData coupon in this.Coupons)
			{
				if (coupon != null)
				{
					string name = coupon.Name;
					if (name.Equals(CWIDatas.CWData.STR_CHILD)) return Age.Child;
					if (name.Equals(CWIDatas.CWData.STR_YOUNG)) return Age.Young;
					if (name.Equals(CWIDatas.CWData.STR_ADULT)) return Age.Adult;
					if (name.Equals(CWIDatas.CWData.STR_OLD)) return Age.Old;
				}
			}
			return Age.Common;
		}
		/// <summary>
		/// 性別クーポンを取得する
		/// </summary>
		/// <returns>クーポンの状態</returns>
		public Sex GetSex()
		{
			// The first male or female coupon in list order wins; no match gives Common.
			foreach (CWIDatas.CouponData coupon in this.Coupons)
			{
				if (coupon != null)
				{
					string name = coupon.Name;
					if (name.Equals(CWIDatas.CWData.STR_MALE)) return Sex.Male;
					if (name.Equals(CWIDatas.CWData.STR_FEMALE)) return Sex.Female;
				}
			}
			return Sex.Common;
		}

		/// <summary>
		/// すでに存在しているクーポンを取得する。
		/// </summary>
		/// <param name="couponName">クーポン名。</param>
		/// <returns>すでに存在するクーポンを返す。存在しなかった場合は  null を返す。</returns>
		public CWIDatas.CouponData GetCouponData(string couponName)
		{
			// Exact, case-sensitive match; the first coupon with that name is returned.
			foreach (CWIDatas.CouponData coupon in this.Coupons)
			{
				if (coupon.Name.Equals(couponName)) return coupon;
			}
			return null;
		}

		/// <summary>
		/// すでに存在しているクーポンの得点を変更するか、もしくはない場合新規作成を行う。
		/// </summary>
		/// <param name="couponName">クーポンの名前</param>
		/// <param name="couponPoint">クーポンの得点</param>
		public void SetCoupon(string couponName, int couponPoint)
		{
			// Updates only the first coupon with this name; if none is found, a new coupon is
			// appended.
			foreach (CWIDatas.CouponData coupon in this.Coupons)
			{
				if (coupon.Name.Equals(couponName))
				{
					coupon.Point = couponPoint;
					return;// 見つかったらloopを抜ける
				}
			}
			// 見つからないのであれば新規に作る。
			CWIDatas.CouponData cd = new CWIDatas.CouponData();
			cd.Name = couponName;
			cd.Point = couponPoint;
			this.Coupons.Add(cd);
		}

		/// <summary>
		/// クーポンを削除する。
		/// </summary>
		/// <param name="couponName">クーポン名</param>
		public void RemoveCoupon(string couponName)
		{
			// Searches from the end and removes only one coupon, so with duplicates the last one
			// goes, whereas RemoveCouponData removes the first.
			for(int i=this.Coupons.Count-1;i>=0;i--)
			{
				if (this.Coupons[i].Name.Equals(couponName))
				{
					this.Coupons.RemoveAt(i);
					return;
				}
			}
		}

		/// <summary>
		/// 遺伝子ストリングを読み込む。
		/// </summary>
		/// <returns>遺伝子ストリング文字列</returns>
		public string GetGeneString()
		{
			// GENE_HEADER is used as a regex pattern, and IsMatch succeeds on a match anywhere in
			// the name. The first matching coupon name is returned whole.
			foreach (CWIDatas.CouponData s in this.Coupons)
			{
				if (s != null)
				{
					string Cname = s.Name;
					if (System.Text.RegularExpressions.Regex.IsMatch(Cname, CWIDatas.CWData.GENE_HEADER))
					{
						return Cname;
					}
				}
			}
			// The fallback is the header plus ten zero digits, which GeneData parses as an empty
			// bit set.
			return CWIDatas.CWData.GENE_HEADER + "0000000000";
		}
		#endregion


		#region クーポン操作の簡易化

		/// <summary>
		/// 指定したクーポンが存在しているかをチェックする
		/// </summary>
		/// <param name="coupString"></param>
		/// <returns>存在していればtrue</returns>
		public bool CheckCoupon(string coupString)
		{
			// Uses the same exact-name, first-match search as FindCouponData.
			return this.FindCouponData(coupString) != null;
		}

		/// <summary>
		/// 指定したクーポン名を探してそれが存在しているか探値する
		/// </summary>
		/// <param name="name">探し出したいクーポン名</param>
		private CWIDatas.CouponData FindCouponData(string name)
		{
			foreach(CWIDatas.CouponData cou in this.Coupons)
			{
				if(cou.Name == name) return cou;
			}
			return null;
		}

		/// <summary>
		/// 指定されたクーポンをクーポンデータから消去する
		/// </summary>
		/// <param name="name">消したいクーポン</param>
		public void RemoveCouponData(string name)
		{
			// List.Remove takes out the first occurrence of that instance; an absent name changes
			// nothing.
			CWIDatas.CouponData cou = this.FindCouponData(name);
			if(cou!=null) this.Coupons.Remove(cou);
		}
		#endregion




	}

}
