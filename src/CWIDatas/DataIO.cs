/*
 * Holds card files and their nested content trees in memory and moves them to and from binary
 * streams. WidCard reads a full card: a header, an effect list and key codes, then fields whose
 * presence depends on the version packed with the file number and on the resolved card kind.
 * WidInfo reads only the same header prefix. Card events are EventData objects, each holding a
 * list of ContentData start nodes; each ContentData reads its children recursively, then builds
 * the payload class named by its kind byte, such as EffectContent or MessageContent. Every Write
 * emits fields in the same order its Read consumes them, so the two must change together, and
 * several classes pack two values into one stored number and split them with division and
 * remainder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Specialized;
using System.Collections.Generic;

namespace CWIDatas
{
	#region WIDAN VERSION 3系
	/// <summary>
	/// カードワースのカードデータを表すクラスです。
	/// ファイルから読み込んだり、ファイルに書き出したりできるほか、
	/// カードワースのカードデータ作成ツールのデータとして使用できます。
	/// </summary>
	public class WidCard : DataWithIO
	{
		/// <summary>
		/// カードの種別です。スキル/アイテム/召喚獣 の３種類があります。
		/// </summary>
		public WidIDtype WidID
		{
			// Resolution order: a type fixed through SetCardType wins. Otherwise, versions above 2
			// store the enum value directly, while versions up to 2 store a WidIDtypeV2 code that
			// is translated member by member. Any code outside the three known V2 members throws.
			get
			{
				if(fixCardType)
					return cardType;

				if(Version > 2)
					return (WidIDtype)widid;

				switch((WidIDtypeV2)widid)
				{
					case WidIDtypeV2.アイテム:
						return WidIDtype.アイテム;
					case WidIDtypeV2.スキル:
						return WidIDtype.スキル;
					case WidIDtypeV2.召喚獣:
						return WidIDtype.召喚獣;
					default:
						throw new Exception();	// ここには来えへんはずやけど
				}
			}
		}


		/// <summary>
		/// Raw kind byte as stored in the file. Read replaces it only when the stored byte is
		/// nonzero, so a zero byte keeps whatever value was there before, which is zero on a new
		/// instance.
		/// </summary>
		byte widid;
		/// <summary>
		/// Set together with fixCardType by SetCardType. While fixCardType is true, WidID ignores
		/// widid, but Write still emits widid; fixing the type therefore changes which tail fields
		/// are written without changing the stored kind byte.
		/// </summary>
		WidIDtype cardType = WidIDtype.スキル;
		bool fixCardType = false;

		/// <summary>
		/// カードのイメージです。
		/// </summary>
		public ImageData Image
		{
			get{ return image; }
			set{ image = value; }
		}

		ImageData image = new ImageData();



		/// <summary>
		/// カードの名前です。
		/// </summary>
		public string CardName
		{
			get{ return name; }
			set{ name = value; }
		}

		string name;



		/// <summary>
		/// カードのデータとしてのバージョンです。
		/// ファイル名は含みません。
		/// </summary>
		public uint Version
		{
			// Version is the quotient and FileNumber the remainder of numberANDversion divided by
			// CWData.VersionOffset. For example, a stored value of 3 × VersionOffset + 12, with 12
			// below the offset, gives Version 3 and FileNumber 12.
			get{ return numberANDversion / CWData.VersionOffset; }
			// Each setter rebuilds the packed value from its new part and the current value of the
			// other part, so neither setter disturbs the other property.
			set{ numberANDversion = FileNumber + value * CWData.VersionOffset; }
		}

		/// <summary>
		/// カードの0で始まらない固有番号部分です。
		/// </summary>
		public uint FileNumber
		{
			get{ return numberANDversion % CWData.VersionOffset; }
			// A FileNumber at or above VersionOffset would carry into the version part, so values
			// must stay below the offset.
			set{ numberANDversion = value + Version * CWData.VersionOffset; }
		}

		uint numberANDversion;



		/// <summary>
		/// カードの表現属性です。
		/// </summary>
		public string Expression
		{
			get{ return expression; }
			set{ expression = value; }
		}

		string expression;





		/// <summary>
		/// カードが扱う能力殻で、身体的な要素です。
		/// </summary>
		public 身体的要素 BodyFacter
		{
			get{ return (身体的要素)proper_body; }
			set{ proper_body = (uint)value; }
		}

		uint proper_body;



		/// <summary>
		/// カードが扱う能力殻で、精神的な要素です。
		/// </summary>
		public 精神的要素 MindFacter
		{
			get{ return (精神的要素)proper_mind; }
			set{ proper_mind = (int)value; }
		}

		int proper_mind;





		/// <summary>
		/// カードが使用するのに詠唱の必要がある場合true、ない場合falseです。
		/// </summary>
		public bool NeedCast
		{
			// Any nonzero byte reads as true, while the setter stores only 0 or 1.
			get{ return voice != 0; }
			set{ voice = (byte)(value ? 1 : 0); }
		}

		byte voice;



		/// <summary>
		/// カードの効果が影響を及ぼす範囲です。
		/// </summary>
		public 効果範囲 Range
		{
			get{ return (効果範囲)range; }
			set{ range = (byte)value; }
		}

		byte range;



		/// <summary>
		/// カードの効果の影響を受ける対象です。
		/// </summary>
		public 効果目標 Target
		{
			get{ return (効果目標)target; }
			set{ target = (byte)value; }
		}

		byte target;



		/// <summary>
		/// カードの効果の属性です。
		/// </summary>
		public 効果属性 EffectAttribute
		{
			get{ return (効果属性)attribute; }
			set{ attribute = (byte)value; }
		}

		byte attribute;



		/// <summary>
		/// カードの効果に対し、妖使が加える抵抗の属性です。
		/// </summary>
		public 抵抗属性 ResistAttribute
		{
			get{ return (抵抗属性)resist; }
			set{ resist = (byte)value; }
		}

		byte resist;



		/// <summary>
		/// カードの効果が成功する確率です。
		/// 単位はパーセントで、CWData.MinSuccessRate ～ CWData.MaxSuccessRate の間の値になります。
		/// </summary>
		public int SuccessRate
		{
			get{ return success; }
			set
			{
				// Clamps rather than rejects: a value below CWData.MinSuccessRate becomes the
				// minimum and one above CWData.MaxSuccessRate becomes the maximum. Read assigns
				// the field directly, so a rate loaded from a file is not clamped.
				if(value < CWData.MinSuccessRate)
					success = CWData.MinSuccessRate;
				else if(value > CWData.MaxSuccessRate)
					success = CWData.MaxSuccessRate;
				else
					success = value;
			}
		}

		int success;



		/// <summary>
		/// カードの視覚効果です。
		/// </summary>
		public 視覚効果 VisualEffect
		{
			get{ return (視覚効果)visual; }
			set{ visual = (byte)value; }
		}

		byte visual;



		/// <summary>
		/// カードの効果内容のリストです。
		/// </summary>
		public List<EffectData> Effects
		{
			// Returns the live list with no setter, so callers edit it in place. Read appends to
			// it without clearing, so a second Read on the same instance adds to the existing
			// effects.
			get{ return effectList; }
		}

		List<EffectData> effectList = new List<EffectData>();





		/// <summary>
		/// カードが使用された際に、妖使に加えられる回避判定での補正数値の値です。
		/// 単位はパーセントで、CWData.MinModifyMount ～ CWData.MaxModifyMount の間の値になります。
		/// </summary>
		public int AvoidModifyUsing
		{
			get{ return add_avoid; }
			set
			{
				// Same clamping pattern, against CWData.MinModifyMount and CWData.MaxModifyMount.
				// The three usage modifiers are assigned raw in Read, so values loaded from a file
				// bypass this check.
				if(value < CWData.MinModifyMount)
					add_avoid = CWData.MinModifyMount;
				else if(value > CWData.MaxModifyMount)
					add_avoid = CWData.MaxModifyMount;
				else
					add_avoid = value;
			}
		}

		int add_avoid;



		/// <summary>
		/// カードが使用された際に、妖使に加えられる抵抗判定での補正数値の値です。
		/// 単位はパーセントで、CWData.MinModifyMount ～ CWData.MaxModifyMount の間の値になります。
		/// </summary>
		public int ResistModifyUsing
		{
			get{ return add_resist; }
			set
			{
				if(value < CWData.MinModifyMount)
					add_resist = CWData.MinModifyMount;
				else if(value > CWData.MaxModifyMount)
					add_resist = CWData.MaxModifyMount;
				else
					add_resist = value;
			}
		}

		int add_resist;



		/// <summary>
		/// カードが使用された際に、妖使に加えられる装甲判定での補正数値の値です。
		/// 単位はパーセントで、CWData.MinModifyMount ～ CWData.MaxModifyMount の間の値になります。
		/// </summary>
		public int ArmorModifyUsing
		{
			get{ return add_armor; }
			set
			{
				if(value < CWData.MinModifyMount)
					add_armor = CWData.MinModifyMount;
				else if(value > CWData.MaxModifyMount)
					add_armor = CWData.MaxModifyMount;
				else
					add_armor = value;
			}
		}

		int add_armor;


		/// <summary>
		/// カードが使用された際に同時に再生する効果音のファイル名です。
		/// </summary>
		public string UsingSound
		{
			get{ return wav1; }
			set{ wav1 = value; }
		}

		string wav1;



		/// <summary>
		/// カードの効果が出現した際に同時に再生する効果音のファイル名です。
		/// </summary>
		public string SoundOnEffect
		{
			get{ return wav2; }
			set{ wav2 = value; }
		}

		string wav2;





		/// <summary>
		/// カードのキーコードを保持するリストです。
		/// </summary>
		public string[] KeyCode
		{
			// Fixed at five slots, and Read, Write and IsRecycle each handle exactly five entries.
			// A new card starts with five null slots, which BinaryWriter.Write(string) rejects, so
			// every slot must be set before writing.
			get{ return keyCode; }
		}

		string[] keyCode = new string[5];





		/// <summary>
		/// カードの希少度です。
		/// </summary>
		public 希少度 Rarity
		{
			// Rarity is the remainder and the possession mark the quotient of rarityANDfix divided
			// by CWData.CardFixMarkOffset. For example, a stored byte of CardFixMarkOffset + 2
			// gives Rarity 2 and FixPossession false. Each setter rebuilds the byte from its new
			// value plus the other property's current value.
			get{ return (希少度)(byte)(rarityANDfix % CWData.CardFixMarkOffset); }
			set{ rarityANDfix = (byte)((byte)value + (FixPossession ? 0 : CWData.CardFixMarkOffset)); }
		}


		/// <summary>
		/// カードの持ち込みに制限がついているかどうか。
		/// falseのときは持ち込み限定カードであることを示します。
		/// </summary>
		public bool FixPossession
		{
			// True exactly when the quotient is zero, that is, when no offset is added to the
			// rarity.
			get{ return rarityANDfix / CWData.CardFixMarkOffset == 0; }
			set{ rarityANDfix = (byte)((byte)Rarity + (value ? 0 : CWData.CardFixMarkOffset)); }
		}

		byte rarityANDfix;



		/// <summary>
		/// シナリオのタイトル名です。
		/// </summary>
		public string ScenarioName
		{
			get{ return scenarioName; }
			set{ scenarioName = value; }
		}

		string scenarioName;



		/// <summary>
		/// カードの作者名です。
		/// </summary>
		public string AuthorName
		{
			get{ return author; }
			set{ author = value; }
		}

		string author;


		/// <summary>
		/// カードのイベントのリストです。
		/// </summary>
		public List<EventData> Events
		{
			get{ return eventList; }
		}

		List<EventData> eventList = new List<EventData>();



		/// <summary>
		/// カードがホールドされていればtrue、されていなければfalseです。
		/// </summary>
		public bool HoldCard
		{
			get{ return hold != 0; }
			set{ hold = (byte)(value ? 1 : 0); }
		}

		byte hold;





		/// <summary>
		/// 幻獣のレベルです。
		/// WidID が WidIDtype.召喚獣 のカードでのみ有効になるデータです。
		/// </summary>
		public uint Level
		{
			// Level and ItemRemainUseCount are two views of the same levelORcount field, and WidID
			// decides which meaning applies. Read and Write transfer this field for every card
			// kind.
			get{ return levelORcount; }
			set{ levelORcount = value; }
		}

		/// <summary>
		/// アイテムの残り使用回数です。
		/// WidID が WidIDtype.アイテム のカードでのみ有効になるデータです。
		/// </summary>
		public uint ItemRemainUseCount
		{
			get{ return levelORcount; }
			set{ levelORcount = value; }
		}

		/// <summary>
		/// Transferred only when Version is exactly 5 and has no public accessor; the copy
		/// constructor carries it over.
		/// </summary>
		uint makeVersion;
		uint levelORcount;





		/// <summary>
		/// 幻獣が隠れてるかどうか、trueなら隠れてる。
		/// カード情報のバージョンが５で WidID が WidIDtype.召喚獣 のカードでのみ有効になるデータです。
		/// </summary>
		public bool HutaiBeast
		{
			// Storage is inverted: a stored 0 means hidden (true) and any nonzero byte means
			// false. The byte is transferred only for summoned-beast cards whose version is 5.
			get{ return hutai == 0; }
			set{ hutai = (byte)(value ? 0 : 1); }
		}

		byte hutai;





		/// <summary>
		/// スキルのカード使用回数です。
		/// WidID が WidIDtype.スキル のカードでのみ有効になるデータです。
		/// </summary>
		public uint SkillRemainUseCount
		{
			// Shares skilluseORinitcount with ItemInitialUseCount; the field is transferred for
			// every kind except summoned beasts.
			get{ return skilluseORinitcount; }
			set{ skilluseORinitcount = value; }
		}

		/// <summary>
		/// アイテムの初期カード使用回数です。
		/// WidID が WidIDtype.アイテム のカードでのみ有効になるデータです。
		/// </summary>
		public uint ItemInitialUseCount
		{
			get{ return skilluseORinitcount; }
			set{ skilluseORinitcount = value; }
		}

		uint skilluseORinitcount;





		/// <summary>
		/// アイテムの値段です。
		/// 単位はＧ(ゴールド)で、値は CWData.ItemPriceMax 以下の値になります。
		/// </summary>
		public uint ItemPrice
		{
			get{ return price; }
			set
			{
				// Only an upper bound applies because the type is unsigned. Read assigns through
				// this setter, so a stored price above CWData.ItemPriceMax is lowered on load,
				// while Write emits the field as it stands.
				if(value > CWData.ItemPriceMax)
					price = CWData.ItemPriceMax;
				else
					price = value;
			}
		}

		uint price;



		/// <summary>
		/// そのアイテムを持っているだけで回避判定にかかる補正数値の値です。
		/// 単位はパーセントで、CWData.MinModifyMount ～ CWData.MaxModifyMount の間の値になります。
		/// </summary>
		public int PossessModifyAvoid
		{
			get{ return possess_avoid; }
			set
			{
				if(value < CWData.MinModifyMount)
					possess_avoid = CWData.MinModifyMount;
				else if(value > CWData.MaxModifyMount)
					possess_avoid = CWData.MaxModifyMount;
				else
					possess_avoid = value;
			}
		}

		int possess_avoid;



		/// <summary>
		/// そのアイテムを持っているだけで抵抗判定にかかる補正数値の値です。
		/// 単位はパーセントで、CWData.MinModifyMount ～ CWData.MaxModifyMount の間の値になります。
		/// </summary>
		public int PossessModifyResist
		{
			get{ return possess_resist; }
			set
			{
				if(value < CWData.MinModifyMount)
					possess_resist = CWData.MinModifyMount;
				else if(value > CWData.MaxModifyMount)
					possess_resist = CWData.MaxModifyMount;
				else
					possess_resist = value;
			}
		}

		int possess_resist;



		/// <summary>
		/// そのアイテムを持っているだけで装甲判定にかかる補正数値の値です。
		/// 単位はパーセントで、CWData.MinModifyMount ～ CWData.MaxModifyMount の間の値になります。
		/// </summary>
		public int PossessModifyArmor
		{
			get{ return possess_armor; }
			set
			{
				if(value < CWData.MinModifyMount)
					possess_armor = CWData.MinModifyMount;
				else if(value > CWData.MaxModifyMount)
					possess_armor = CWData.MaxModifyMount;
				else
					possess_armor = value;
			}
		}

		int possess_armor;


		/// <summary>
		/// キーコードに「リサイクル」を含むカードであればtrueです。
		/// </summary>
		public bool IsRecycle
		{
			get
			{
				// Compares each of the five slots with the exact string by value; null slots
				// simply fail the comparison.
				for(int i=0; i<5; i++)
					if(KeyCode[i] == "リサイクル")
						return true;

				return false;
			}
		}


		/// <summary>
		/// 読み込んだカードデータのファイル名です。
		/// </summary>
		public string FileName
		{
			get{ return filename; }
			set{ filename = value; }
		}

		string filename;




		/// <summary>
		/// WidCardクラスの新しいインスタンスを初期化します。
		/// カード種別は読み込んだデータから決まります。
		/// </summary>
		public WidCard()
		{
		}

		/// <summary>
		/// WidCardクラスの新しいインスタンスを初期化します。
		/// カード種別を指定した値に固定します。
		/// </summary>
		/// <param name="id">カードの種別</param>
		public WidCard(WidIDtype id)
		{
			// With the type fixed here, WidID returns id even before any Read and even if the
			// file's kind byte disagrees.
			SetCardType(id);
		}

		/// <summary>
		/// カードの種類を指定した値に固定します。
		/// </summary>
		/// <param name="id">カード種別</param>
		public void SetCardType(WidIDtype id)
		{
			cardType = id;
			fixCardType = true;
		}

		/// <summary>
		/// WidCardクラスの新しいインスタンスを初期化します。
		/// カード情報のコピーを生成します。
		/// </summary>
		/// <param name="src">コピー元の情報</param>
		public WidCard(WidCard src)
		{
			// Image and the effect and event entries are shared with the source, not duplicated;
			// the effect list, key code array and event list themselves are new.
			widid = src.widid;
			cardType = src.cardType;
			fixCardType = src.fixCardType;
			image = src.image;
			name = src.name;
			numberANDversion = src.numberANDversion;
			expression = src.expression;
			proper_body = src.proper_body;
			proper_mind = src.proper_mind;
			voice = src.voice;
			range = src.range;
			target = src.target;
			attribute = src.attribute;
			resist = src.resist;
			success = src.success;
			visual = src.visual;
			effectList = new List<EffectData>(src.effectList);
			add_avoid = src.add_avoid;
			add_resist = src.add_resist;
			add_armor = src.add_armor;
			wav1 = src.wav1;
			wav2 = src.wav2;
			keyCode = (string[])src.keyCode.Clone();
			rarityANDfix = src.rarityANDfix;
			scenarioName = src.scenarioName;
			author = src.author;
			eventList = new List<EventData>(src.eventList);
			hold = src.hold;
			makeVersion = src.makeVersion;
			levelORcount = src.levelORcount;
			skilluseORinitcount = src.skilluseORinitcount;
			hutai = src.hutai;
			price = src.price;
			possess_avoid = src.possess_avoid;
			possess_resist = src.possess_resist;
			possess_armor = src.possess_armor;
		}


		/// <summary>
		/// カードデータを読み込んでデータとして保持します。
		/// </summary>
		/// <param name="file">読み込むカードデータ</param>
		public override void Read(string file)
		{
			// The name is recorded before delegating, so it stays set even if the base read
			// throws.
			FileName = file;
			base.Read(file);
		}


		/// <summary>
		/// Consumes fields strictly in file order. numberANDversion must come before the effect
		/// list, because each EffectData is built with the Version it yields. widid and Version
		/// must both be known before the tail, whose layout depends on them. Version 2 and above
		/// add the rarity byte; versions above 2 add scenario, author, events and the hold flag;
		/// exactly 5 adds makeVersion.
		/// </summary>
		public override void Read(BinaryReader r)
		{
			byte v = r.ReadByte();
			if(v != 0)
				widid = v;
			image.Read(r);

			name = r.ReadString();

			numberANDversion = r.ReadUInt32();

			expression = r.ReadString();

			proper_body = r.ReadUInt32();
			proper_mind = r.ReadInt32();
			voice = r.ReadByte();
			range = r.ReadByte();
			target = r.ReadByte();
			attribute = r.ReadByte();
			resist = r.ReadByte();
			success = r.ReadInt32();

			visual = r.ReadByte();

			uint count = r.ReadUInt32();
			for(; count>0; count--)
			{
				// The card's version decides how each effect entry is parsed.
				EffectData ef = new EffectData(Version);
				ef.Read(r);
				Effects.Add(ef);
			}

			add_avoid = r.ReadInt32();
			add_resist = r.ReadInt32();
			add_armor = r.ReadInt32();
			wav1 = r.ReadString();
			wav2 = r.ReadString();
			keyCode[0] = r.ReadString();
			keyCode[1] = r.ReadString();
			keyCode[2] = r.ReadString();
			keyCode[3] = r.ReadString();
			keyCode[4] = r.ReadString();

			if(Version >= 2)
				rarityANDfix = r.ReadByte();
			if(Version > 2)
			{
				scenarioName = r.ReadString();
				author = r.ReadString();

				count = r.ReadUInt32();
				for(; count>0; count--)
				{
					// Card events are built with isfire false, so no system-fire numbers or
					// key-code collection are read for them.
					EventData ev = new EventData(false);
					ev.Read(r);
					Events.Add(ev);
				}

				hold = r.ReadByte();
				if(Version == 5)
					makeVersion = r.ReadUInt32();
			}

			// The tail depends on the resolved WidID. Beasts carry only the level, plus the hidden
			// flag in version 5. Skills add the use count. Every other kind, items included, also
			// adds the price and the three possession modifiers.
			levelORcount = r.ReadUInt32();
			if(WidID == WidIDtype.召喚獣)
			{
				if(Version == 5)
					hutai = r.ReadByte();
			}else
			{
				skilluseORinitcount = r.ReadUInt32();

				if(WidID != WidIDtype.スキル)
				{
					// These pass through the clamping setters, so out-of-range stored values are
					// adjusted on load, unlike the usage modifiers above, which are assigned raw.
					ItemPrice = r.ReadUInt32();
					PossessModifyAvoid = r.ReadInt32();
					PossessModifyResist = r.ReadInt32();
					PossessModifyArmor = r.ReadInt32();
				}
			}
		}


		/// <summary>
		/// Must mirror Read field for field. The same Version and WidID tests select the optional
		/// parts, so changing Version or fixing the card type before writing changes which fields
		/// are emitted. Counts are written as Int32 from List.Count and read back as UInt32; both
		/// take four bytes, so non-negative counts round-trip. String fields left null make
		/// BinaryWriter.Write(string) throw.
		/// </summary>
		public override void Write(BinaryWriter w)
		{
			w.Write(widid);
			image.Write(w);
			w.Write(name);
			w.Write(numberANDversion);
			w.Write(expression);
			w.Write(proper_body);
			w.Write(proper_mind);
			w.Write(voice);
			w.Write(range);
			w.Write(target);
			w.Write(attribute);
			w.Write(resist);
			w.Write(success);
			w.Write(visual);
			w.Write(Effects.Count);
			foreach(EffectData ef in Effects)
				ef.Write(w);
			w.Write(add_avoid);
			w.Write(add_resist);
			w.Write(add_armor);
			w.Write(wav1);
			w.Write(wav2);
			w.Write(keyCode[0]);
			w.Write(keyCode[1]);
			w.Write(keyCode[2]);
			w.Write(keyCode[3]);
			w.Write(keyCode[4]);

			if(Version >= 2)
				w.Write(rarityANDfix);
			if(Version > 2)
			{
				w.Write(scenarioName);
				w.Write(author);
				w.Write(Events.Count);
				foreach(EventData ev in Events)
					ev.Write(w);
				w.Write(hold);
				if(Version == 5)
					w.Write(makeVersion);
			}

			w.Write(levelORcount);
			if(WidID == WidIDtype.召喚獣)
			{
				if(Version == 5)
					w.Write(hutai);
			}else
			{
				w.Write(skilluseORinitcount);

				if(WidID != WidIDtype.スキル)
				{
					w.Write(price);
					w.Write(possess_avoid);
					w.Write(possess_resist);
					w.Write(possess_armor);
				}
			}
		}
	}




	/// <summary>
	/// カードワースのカードのデータを表すクラスです。
	/// WidCard クラスからデータを簡略化した形でのデータ管理のためのクラスです。
	/// カード情報を全て読む必要はないのに全部読み込んでしまうのが忍びない場合や
	/// カード情報のヘッダ相当の情報がほしい場合は、こちらのクラスを使用して下さい。
	/// </summary>
	public class WidInfo : DataWithIO
	{
		/// <summary>
		/// カードの種別です。スキル/アイテム/召喚獣 の３種類があります。
		/// </summary>
		public WidIDtype WidID
		{
			// Unlike WidCard.WidID, this casts the raw byte directly, with no V2 translation and
			// no fixed-type override.
			get{ return (WidIDtype)widid; }
		}

		byte widid;



		/// <summary>
		/// カードのイメージです。
		/// </summary>
		public ImageData Image
		{
			get{ return image; }
		}

		ImageData image = new ImageData();



		/// <summary>
		/// カードの名前です。
		/// </summary>
		public string CardName
		{
			get{ return name; }
			set{ name = value; }
		}

		string name;



		/// <summary>
		/// カードのデータとしてのバージョンです。
		/// ファイル名は含みません。
		/// </summary>
		public uint Version
		{
			get{ return numberANDversion / CWData.VersionOffset; }
			set{ numberANDversion = FileNumber + value * CWData.VersionOffset; }
		}

		/// <summary>
		/// カードの0で始まらない固有番号部分です。
		/// </summary>
		public uint FileNumber
		{
			get{ return numberANDversion % CWData.VersionOffset; }
			set{ numberANDversion = value + Version * CWData.VersionOffset; }
		}

		uint numberANDversion;



		/// <summary>
		/// カードの表現属性です。
		/// </summary>
		public string Expression
		{
			get{ return expression; }
			set{ expression = value; }
		}

		string expression;



		/// <summary>
		/// WidInfoクラスの新しいインスタンスを初期化します。
		/// </summary>
		public WidInfo()
		{
		}

		/// <summary>
		/// ファイルからカードのヘッダ部分を読み込んで初期化します。
		/// </summary>
		public WidInfo(string file)
		{
			// Reads the header at once through the inherited file-based Read.
			Read(file);
		}


		/// <summary>
		/// Reads the same prefix as WidCard.Read and stops after the expression string, leaving the
		/// rest of the card unread.
		/// </summary>
		public override void Read(BinaryReader r)
		{
			widid = r.ReadByte();
			image.Read(r);

			name = r.ReadString();

			numberANDversion = r.ReadUInt32();

			expression = r.ReadString();
		}


		/// <summary>
		/// Writes only the header prefix, so the output alone is not a complete card.
		/// </summary>
		public override void Write(BinaryWriter w)
		{
			w.Write(widid);
			image.Write(w);
			w.Write(name);
			w.Write(numberANDversion);
			w.Write(expression);
		}
	}




	/// <summary>
	/// カードワースのコンテンツ情報を表すクラスです。
	/// データの作成に大元になるクラスといえます。
	/// </summary>
	public class ContentData : DataWithIO
	{
		/// <summary>
		/// Selects which BaseContent subclass NewContentData builds during Read. Changing Kind
		/// afterwards does not replace the existing Data object.
		/// </summary>
		byte kind;
		string choice;

		/// <summary>
		/// Per-node version, packed on disk with the child count; it also chooses the version
		/// passed to EffectContent.
		/// </summary>
		uint version;

		/// <summary>
		/// Created lazily by Children, so a node with no children never allocates a list.
		/// </summary>
		List<ContentData> childList;

		uint makeVersion;



		/// <summary>
		/// カードファイルのバージョンです。
		/// </summary>
		public uint Version
		{
			get{ return version; }
			set{ version = value; }
		}

		/// <summary>
		/// コンテンツの種別です。
		/// 種別ごとに保有するデータ内容が違います。
		/// 設定を誤るとおかしな挙動を示しかねません。
		/// </summary>
		public byte Kind
		{
			get{ return kind; }
			set{ kind = value; }
		}

		/// <summary>
		/// Views the same byte as Kind through ContentType. Values not handled in NewContentData
		/// fall through to a plain BaseContent.
		/// </summary>
		public ContentType ContentKind
		{
			get{ return (ContentType)kind; }
		}


		/// <summary>
		/// コンテンツの選択肢名です。
		/// </summary>
		public string Choice
		{
			get{ return choice; }
			set{ choice = value; }
		}



		/// <summary>
		/// このコンテンツに含まれる子データ（コンテンツ）のリストです。
		/// </summary>
		public List<ContentData> Children
		{
			get
			{
				if(childList == null)
					childList = new List<ContentData>();
				return childList;
			}
		}



		/// <summary>
		/// コンテンツのデータです。
		/// </summary>
		public BaseContent Data
		{
			get{ return contentData; }
		}

		BaseContent contentData;




		/// <summary>
		/// Order matters: kind and choice, then the packed count, then every child subtree in full,
		/// then makeVersion when this node's version is 5, then the payload. The payload object can
		/// only be created after the kind and version are known.
		/// </summary>
		public override void Read(BinaryReader r)
		{
			kind = r.ReadByte();
			choice = r.ReadString();


			// 子要素数 + カードファイルバージョン × VersionOffset
			uint count = r.ReadUInt32();
			// For example, a stored value of 4 × VersionOffset + 2 yields version 4 and two
			// children.
			version = count / CWData.VersionOffset;
			count = count % CWData.VersionOffset;
			for(; count>0; count--)
			{
				ContentData ch = new ContentData();
				ch.Read(r);
				Children.Add(ch);
			}

			// Tested against this node's own version, not the card's.
			if(Version == 5)
				makeVersion = r.ReadUInt32();

			// baseのReadはまだ呼ばないように
			contentData = NewContentData();
			contentData.Read(r);
		}


		/// <summary>
		/// Needs Data to exist, and only Read sets it here. The packed count is rebuilt from the
		/// current child count, so the number of children must stay below VersionOffset or it would
		/// alter the stored version.
		/// </summary>
		public override void Write(BinaryWriter w)
		{
			w.Write(kind);
			w.Write(choice);

			// 子要素数 + カードファイルバージョン × VersionOffset
			w.Write((uint)Children.Count + version*CWData.VersionOffset);
			foreach(ContentData ch in Children)
				ch.Write(w);

			if(Version == 5)
				w.Write(makeVersion);

			contentData.Write(w);
		}


		/// <summary>
		/// Known kinds get a dedicated class; any other kind gets a plain BaseContent constructed
		/// with that kind. For Effect, a node version of 0 maps to CWData.DataVersion2, and any
		/// other version is passed through unchanged.
		/// </summary>
		private BaseContent NewContentData()
		{
			switch(ContentKind)
			{
				case ContentType.AbilityCheck:
					return new AbilityCheckContent();
				case ContentType.ViewChange:
					return new ViewChangeContent();
				case ContentType.Effect:
					return this.Version == 0 ? new EffectContent(CWData.DataVersion2) : new EffectContent(this.Version);
				case ContentType.Serif:
					return new SerifContent();
				case ContentType.Message:
					return new MessageContent();
				case ContentType.RandomSelect:
					return new RandomSelectContent();
				case ContentType.ViewPosSize:
					return new ViewPosSizeContent();
				case ContentType.ViewReplace:
					return new ViewReplaceContent();
			}

			return new BaseContent(ContentKind);
		}
	}






	/// <summary>
	/// カードワースのカードのイベント情報を表すクラスです。
	/// </summary>
	public class EventData : DataWithIO
	{
		List<ContentData> startList;
		List<int> systemFire;
		StringCollection keycodeList;
		/// <summary>
		/// Set only by the constructors, and the parameterless one sets it to true. It controls
		/// whether the system-fire numbers and key codes follow the start list, in both Read and
		/// Write.
		/// </summary>
		bool fire;

		/// <summary>
		/// イベントの開始コンテンツのリストです。
		/// </summary>
		public List<ContentData> Starts
		{
			get
			{
				if(startList == null)
					startList = new List<ContentData>();
				return startList;
			}
		}


		/// <summary>
		/// システム開始火属性の番号のリストです。
		/// </summary>
		public List<int> SystemFireNumbers
		{
			get
			{
				if(systemFire == null)
					systemFire = new List<int>();

				return systemFire;
			}
		}


		/// <summary>
		/// 開始火属性用キーコードのリストです。
		/// </summary>
		public StringCollection KeyCodes
		{
			get
			{
				if(keycodeList == null)
					keycodeList = new StringCollection();
				return keycodeList;
			}
		}



		/// <summary>
		/// EventDataクラスの新しいインスタンスを初期化します。
		/// </summary>
		public EventData()
			: this(true)
		{
		}

		/// <summary>
		/// EventDataクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="isfire">開始火属性を持つかどうかのフラグ</param>
		public EventData(bool isfire)
		{
			fire = isfire;
		}




		/// <summary>
		/// Appends start nodes after reading their count. The key-code step casts the reader to
		/// SjisCBinaryReader, so an event with fire set can only be read from that reader type;
		/// Write has the matching writer requirement.
		/// </summary>
		public override void Read(BinaryReader r)
		{
			// 開始コンテンツの読み込み
			uint count = r.ReadUInt32();
			for(; count>0; count--)
			{
				ContentData sdt = new ContentData();
				sdt.Read(r);
				Starts.Add(sdt);
			}


			// システム火属性とキーコードの読み込み
			if(fire)
			{
				count = r.ReadUInt32();
				for(; count>0; count--)
					SystemFireNumbers.Add(r.ReadInt32());
				// Replaces the collection rather than appending to it, unlike the start list and
				// the fire numbers.
				keycodeList = ((SjisCBinaryReader)r).ReadStringCollection();
			}
		}


		public override void Write(BinaryWriter w)
		{
			// 開始コンテンツの書き出し
			w.Write(Starts.Count);
			foreach(ContentData cont in Starts)
				cont.Write(w);


			// システム火属性とキーコードの書き出し
			if(fire)
			{
				w.Write(SystemFireNumbers.Count);
				foreach(int sf in SystemFireNumbers)
					w.Write(sf);
				((SjisCBinaryWriter)w).Write(KeyCodes);
			}
		}
	}
	#endregion



	#region SHOKEN VERSION 4系
	/// <summary>
	/// カードワースの効果コンテンツの情報を表すクラスです。
	/// </summary>
	public class EffectContent : BaseContent
	{
		/// <summary>
		/// Passed to every EffectData this content reads. The parameterless constructor uses
		/// CWData.DataVersion4, while ContentData passes its node version.
		/// </summary>
		uint version;
		byte attribute;
		byte resist;
		int success;
		List<EffectData> effectList;

		/// <summary>
		/// エフェクトコンテンツを使用するかどうかの判定でのレベルです。
		/// </summary>
		public int Level
		{
			// Clamped to the range CWData.ContentMinLevel to CWData.ContentMaxLevel. Read assigns
			// through this setter, so stored levels outside that range are adjusted on load.
			get{ return i; }
			set
			{
				if(value < CWData.ContentMinLevel)
					i = CWData.ContentMinLevel;
				else if(value > CWData.ContentMaxLevel)
					i = CWData.ContentMaxLevel;
				else
					i = value;
			}
		}

		/// <summary>
		/// 効果の属性です。
		/// </summary>
		public 効果属性 EffectAttribute
		{
			get{ return (効果属性)attribute; }
			set{ attribute = (byte)value; }
		}

		/// <summary>
		/// レジスト判定の属性です。
		/// </summary>
		public 抵抗属性 ResistAttribute
		{
			get{ return (抵抗属性)resist; }
			set{ resist = (byte)value; }
		}

		/// <summary>
		/// 判定の対象です。
		/// </summary>
		public 判定対象 Target
		{
			get{ return (判定対象)b2; }
			set{ b2 = (byte)value; }
		}

		/// <summary>
		/// 判定の成功率です。
		/// </summary>
		public int SuccessRate
		{
			get{ return success; }
			set
			{
				if(value < CWData.MinSuccessRate)
					success = CWData.MinSuccessRate;
				else if(value > CWData.MaxSuccessRate)
					success = CWData.MaxSuccessRate;
				else
					success = value;
			}
		}

		/// <summary>
		/// 効果音のファイル名です。
		/// </summary>
		public string SoundFile
		{
			get{ return str; }
			set{ str = value; }
		}

		/// <summary>
		/// 視覚効果です。
		/// </summary>
		public 視覚効果 VisualEffect
		{
			get{ return (視覚効果)b; }
			set{ b = (byte)value; }
		}

		/// <summary>
		/// 効果内容のリストです。
		/// </summary>
		public List<EffectData> Effects
		{
			get
			{
				if(effectList == null)
					effectList = new List<EffectData>();
				return effectList;
			}
		}


		/// <summary>
		/// EffectContentクラスの新しいインスタンスを初期化します。
		/// EffectDataクラスは CWData.DataVersion4 で初期化されます。
		/// </summary>
		public EffectContent()
			:base(ContentType.Effect)
		{
			version = CWData.DataVersion4;
		}


		/// <summary>
		/// EffectContentクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="ver">EffectDataクラスのバージョン</param>
		public EffectContent(uint ver)
			:base(ContentType.Effect)
		{
			version = ver;
		}


		/// <summary>
		/// Reads the level, target, both attributes, success rate, sound file and visual effect,
		/// then the counted effect list. Level and SuccessRate pass through clamping setters, so a
		/// read followed by a write can change out-of-range values. Effects are appended to any
		/// already present.
		/// </summary>
		public override void Read(BinaryReader r)
		{
			Level = r.ReadInt32();
			b2 = r.ReadByte();
			attribute = r.ReadByte();
			resist = r.ReadByte();
			SuccessRate = r.ReadInt32();
			SoundFile = r.ReadString();
			b = r.ReadByte();

			uint count = r.ReadUInt32();
			for(; count>0; count--)
			{
				EffectData ef = new EffectData(version);
				ef.Read(r);
				Effects.Add(ef);
			}
		}


		public override void Write(BinaryWriter w)
		{
			w.Write(Level);
			w.Write(b2);
			w.Write(attribute);
			w.Write(resist);
			w.Write(SuccessRate);
			w.Write(SoundFile);
			w.Write(b);
			w.Write(Effects.Count);
			foreach(EffectData ef in Effects)
				ef.Write(w);
		}
	}



	
	/// <summary>
	/// カードワースの能力判定コンテンツの情報を表すクラスです。
	/// </summary>
	public class AbilityCheckContent : BaseContent
	{
		byte rangeANDsleep;
		int mind;

		/// <summary>
		/// 能力値レベルです。
		/// </summary>
		public int Level
		{
			get{ return i; }
			set
			{
				if(value < CWData.ContentMinLevel)
					i = CWData.ContentMinLevel;
				else if(value > CWData.ContentMaxLevel)
					i = CWData.ContentMaxLevel;
				else
					i = value;
			}
		}

		/// <summary>
		/// 判定に用いる対象です。
		/// </summary>
		public 判定対象 Target
		{
			// Target is the remainder and the sleep flag the quotient of rangeANDsleep divided by
			// 3. A stored 4 gives Target 1 and SleeperFailer false, since 4 / 3 is 1. A stored 1
			// gives Target 1 and SleeperFailer true.
			get{ return (判定対象)(byte)(rangeANDsleep % 3); }
			// Each setter keeps the other part. A Target value of 3 or more would spill into the
			// flag part.
			set{ rangeANDsleep = (byte)((byte)value + (SleeperFailer ? 0 : 3)); }
		}

		/// <summary>
		/// 判定が睡眠時失敗モードかどうか。
		/// trueのときは判定に失敗し、falseのときは成功します。
		/// </summary>
		public bool SleeperFailer
		{
			get{ return rangeANDsleep / 3 == 0; }
			set{ rangeANDsleep = (byte)((byte)Target + (value ? 0 : 3)); }
		}

		/// <summary>
		/// 判定に用いる能力に含める、身体的な要素です。
		/// </summary>
		public 身体的要素 BodyFactor
		{
			get{ return (身体的要素)ui; }
			set{ ui = (uint)value; }
		}

		/// <summary>
		/// 判定に用いる能力に含める、精神的な要素です。
		/// </summary>
		public 精神的要素 MindFactor
		{
			get{ return (精神的要素)mind; }
			set{ mind = (int)value; }
		}




		/// <summary>
		/// AbilityCheckContentクラスの新しいインスタンスを初期化します。
		/// </summary>
		public AbilityCheckContent()
			: base(ContentType.AbilityCheck)
		{
		}


		/// <summary>
		/// Level is clamped on load; the packed byte and both factor values are stored exactly as
		/// read.
		/// </summary>
		public override void Read(BinaryReader r)
		{
			Level = r.ReadInt32();
			rangeANDsleep = r.ReadByte();
			ui = r.ReadUInt32();
			mind = r.ReadInt32();
		}

		public override void Write(BinaryWriter w)
		{
			w.Write(Level);
			w.Write(rangeANDsleep);
			w.Write(ui);
			w.Write(mind);
		}
	}






	/// <summary>
	/// カードワースの画面の背景色変化コンテンツの情報を表すクラスです。
	/// </summary>
	public class ViewChangeContent : BaseContent
	{
		List<CellData> cellList;

		/// <summary>
		/// 背景色変化データのリストです。
		/// </summary>
		public List<CellData> Cells
		{
			get
			{
				if(cellList == null)
					cellList = new List<CellData>();
				return cellList;
			}
		}



		/// <summary>
		/// ViewChangeContentクラスの新しいインスタンスを初期化します。
		/// </summary>
		public ViewChangeContent()
			: base(ContentType.ViewChange)
		{
		}


		/// <summary>
		/// Appends the counted CellData entries; the layout of each cell is handled by CellData.
		/// </summary>
		public override void Read(BinaryReader r)
		{
			uint count = r.ReadUInt32();
			for(; count>0; count--)
			{
				CellData cl = new CellData();
				cl.Read(r);
				Cells.Add(cl);
			}
		}

		public override void Write(BinaryWriter w)
		{
			w.Write(Cells.Count);
			foreach(CellData cl in Cells)
				cl.Write(w);
		}
	}





	/// <summary>
	/// カードワースのメッセージコンテンツの情報を表すクラスです。
	/// </summary>
	public class MessageContent : BaseContent
	{
		/// <summary>
		/// セリフを発するキャラの名前です。
		/// </summary>
		public string Speaker
		{
			get{ return str; }
			set{ str = value; }
		}

		/// <summary>
		/// メッセージの内容です。
		/// </summary>
		public string Message
		{
			get{ return str2; }
			set{ str2 = value; }
		}


		/// <summary>
		/// MessageContentクラスの新しいインスタンスを初期化します。
		/// </summary>
		public MessageContent()
			: base(ContentType.Message)
		{
		}



		/// <summary>
		/// The speaker uses the standard length-prefixed string and the message uses the CRLF
		/// variant of SjisCBinaryReader, so this content can only be read from that reader type.
		/// </summary>
		public override void Read(BinaryReader r)
		{
			str = r.ReadString();
			str2 = ((SjisCBinaryReader)r).ReadStringCRLF();
		}


		/// <summary>
		/// Requires SjisCBinaryWriter and uses the same two string forms as Read.
		/// </summary>
		public override void Write(BinaryWriter w)
		{
			w.Write(str);
			((SjisCBinaryWriter)w).WriteCRLF(str2);
		}


		/// <summary>
		/// 話者名として使う予約済みの名前「ランダム」です。
		/// </summary>
		public static readonly string Random = "??Random";

		/// <summary>
		/// 話者名として使う予約済みの名前「選択された」です。
		/// </summary>
		public static readonly string Select = "??Selected";

		/// <summary>
		/// 話者名として使う予約済みの名前「選択されなかった」です。
		/// </summary>
		public static readonly string Unselect = "??Unselected";

		/// <summary>
		/// 話者名として使う予約済みの名前「カード」です。
		/// </summary>
		public static readonly string Card = "??Card";
	}
	#endregion



	#region FOR NEW CARDWORTH
	/// <summary>
	/// カードワースのメッセージ選択肢使用のセリフデータを表すクラスです。
	/// </summary>
	public class SerifData : DataWithIO
	{
		/// <summary>
		/// Replaced wholesale by Read, or created empty on demand by Coupons.
		/// </summary>
		StringCollection coupon;
		string message;

		/// <summary>
		/// 表示を許可するクーポン名のコレクションです。
		/// </summary>
		public StringCollection Coupons
		{
			get
			{
				if(coupon == null)
					coupon = new StringCollection();
				return coupon;
			}
		}

		/// <summary>
		/// メッセージ内容です。
		/// </summary>
		public string Message
		{
			get{ return message; }
		}


		/// <summary>
		/// Reads the coupon collection first, then the CRLF message, both through
		/// SjisCBinaryReader. Message has no setter, so Read is the only way to set it.
		/// </summary>
		public override void Read(BinaryReader r)
		{
			coupon = ((SjisCBinaryReader)r).ReadStringCollection();
			message = ((SjisCBinaryReader)r).ReadStringCRLF();
		}


		/// <summary>
		/// Uses Coupons rather than the field, so an unread instance writes an empty collection
		/// instead of a null one.
		/// </summary>
		public override void Write(BinaryWriter w)
		{
			((SjisCBinaryWriter)w).Write(Coupons);
			((SjisCBinaryWriter)w).WriteCRLF(Message);
		}
	}
	#endregion



	#region CARDMODIFY INDEX DATA
	/// <summary>
	/// カードワースの所持カードの索引データを表すクラスです。
	/// カードの名前、表現属性、種別、変更後の名前、所持枚数を保持します。
	/// </summary>
	public class CardIndexData : DataWithIO
	{
		/// <summary>
		/// Not exposed by any property. Read stores it and Write emits it unchanged, so these two
		/// bytes round-trip.
		/// </summary>
		short nazo1_0;
		string cardName;
		string expression;
		byte cardkind;
		string renamedCardName;
		uint existCount;

		/// <summary>
		/// カードの名前です。
		/// </summary>
		public string Name
		{
			get{ return cardName; }
			set{ cardName = value; }
		}

		/// <summary>
		/// カードの表現属性です。
		/// </summary>
		public string Expression
		{
			get{ return expression; }
			set{ expression = value; }
		}

		/// <summary>
		/// カードの種別です。
		/// </summary>
		public Kind CardKind
		{
			get{ return (Kind)cardkind; }
			set{ cardkind = (byte)value; }
		}

		/// <summary>
		/// 名前の変更があった場合に変更先の名前が入るものです。
		/// </summary>
		public string RenamedName
		{
			get{ return renamedCardName; }
			set{ renamedCardName = value; }
		}

		/// <summary>
		/// カードの現在の所持枚数です。
		/// </summary>
		public uint Count
		{
			get{ return existCount; }
			set{ existCount = value; }
		}



		/// <summary>
		/// Numbering starts at 1 for skill, so a stored 0 matches no named member, and the cast in
		/// CardKind does not validate the byte.
		/// </summary>
		public enum Kind : byte
		{
			skill = 1,
			item,
			beast,
		}


		/// <summary>
		/// Fixed layout with no version or kind switches: the short prefix, name, expression, kind
		/// byte, renamed name and count.
		/// </summary>
		public override void Read(BinaryReader r)
		{
			nazo1_0 = r.ReadInt16();
			cardName = r.ReadString();
			expression = r.ReadString();
			cardkind = r.ReadByte();
			renamedCardName = r.ReadString();
			existCount = r.ReadUInt32();
		}

		public override void Write(BinaryWriter w)
		{
			w.Write(nazo1_0);
			w.Write(cardName);
			w.Write(expression);
			w.Write(cardkind);
			w.Write(renamedCardName);
			w.Write(existCount);
		}
	}
	#endregion
}
