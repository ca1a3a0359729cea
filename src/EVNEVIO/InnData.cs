/*
 * Holds one inn in memory: its settings from a versioned binary environment file, its waiting
 * characters, its parties and its cards, and moves them between the inn folder and a temp working
 * folder. The load order, as used for the destination inn when a party moves, is construction (the
 * Folder setter reads the environment file), CopyFolderToTemp, ReadParties or ReadPcs, then
 * AfterTempFolderProc. Edits write character, party and card files into temp, and Save copies temp
 * back and rewrites the environment file. Cards are tracked by CardIndexDatas and WidCards, two
 * lists aligned by position, plus RenamedCardData copies in the bank box and party bags whose
 * total per card is the index entry's Count.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;

using CWIDatas;
using EVNEVIO.Card;
using EVNEVIO.Dialog;
using System.Windows.Forms;

namespace EVNEVIO
{
	/// <summary>
	/// DataWithIO supplies the path-taking Read and Write that the Folder setter, Save and the
	/// ClearOtherInn methods call with the environment file path; the BinaryReader and BinaryWriter
	/// overrides below read and write the fields in order.
	/// </summary>
	public class InnData : DataWithIO
	{
		/// <summary>
		/// Values for the on_backnet byte as seen through DispScenarioEffect. DispScenarioEnumV12
		/// reads the same byte with another order, so byte 1 is 隠蔽非表示 here but 適応レベルのみ there.
		/// </summary>
		public enum DispScenarioEnum : byte
		{
			隠蔽終了済非表示 = 0,
			隠蔽非表示,
			全て表示,
			適応レベルのみ
		}

		/// <summary>
		/// Used by DispScenarioEffectV12. Only 隠蔽終了済非表示 (0) has the same value in both enums, so a
		/// value written through one property and read through the other changes meaning.
		/// </summary>
		public enum DispScenarioEnumV12 : byte
		{
			隠蔽終了済非表示 = 0,
			適応レベルのみ,
			隠蔽非表示,
			全て表示
		}

		/// <summary>
		/// Stored in the backanime byte through BackGroundAnimation; a new inn starts with スレッド
		/// (1).
		/// </summary>
		public enum BackGroundAnimationEnum : byte
		{
			なし = 0,
			スレッド,
			フェード,
			シェーブ
		}

		/// <summary>
		/// Result of CheckStarDust, telling ItemToStarDust and StarDustToItem whether the counters
		/// live in Gossips, in the coupons of the lotus member, or nowhere.
		/// </summary>
		public enum StarDustState : int
		{
			None = 0,
			Coupon,
			Gossip
		}

		/// <summary>
		/// Written first in the environment file; Read and Write compare the stored version against
		/// these strings to choose the field layout, and a new inn is created with DATAVERSION_10.
		/// </summary>
		public const string DATAVERSION_08 = "DATAVERSION_08";
		public const string DATAVERSION_10 = "DATAVERSION_10";
		public const string DATAVERSION_11 = "DATAVERSION_11";
		public const string DATAVERSION_12 = "DATAVERSION_12";

		/// <summary>
		/// Upper limits for the clamping setters; speeds are persisted as one byte each under
		/// DATAVERSION_12, and these caps keep values set through the properties within a byte.
		/// </summary>
		public static readonly uint MaxCardSpeed = 8;
		public static readonly uint MaxViewSpeed = 8;
		public static readonly uint MaxMessageSpeed = 8;
		/// <summary>
		/// Defaults applied by the new-inn constructor.
		/// </summary>
		public static readonly uint DefCardSpeed = 4;
		public static readonly uint DefViewSpeed = 4;
		public static readonly uint DefMessageSpeed = 4;
		/// <summary>
		/// Cap and default for the message board light; setting 10 stores 6.
		/// </summary>
		public static readonly uint MaxMessageBoardLight = 6;
		public static readonly uint DefMessageBoardLight = 3;
		/// <summary>
		/// Starting money for a new inn; it still passes through the YadoMoney setter and its
		/// CWData.MaxMoneyValue cap.
		/// </summary>
		public static readonly uint DefYadoMoney = 4000;

		/// <summary>
		/// Digit count for gossip item counters, used as the format "D6": a total of 12 is written
		/// as 000012.
		/// </summary>
		private const int itemGossipKeta = 6;
		/// <summary>
		/// Gossip item counters have the form header + card name + "_" + digits; the lookups use
		/// Contains, so the header may appear anywhere in an entry.
		/// </summary>
		private const string itemGossipHeader = "＄＄";
		/// <summary>
		/// ItemToGossip and GossipToItem walk the embedded resources Item1 through Item59.
		/// </summary>
		private const int itemEnd = 59;
		/// <summary>
		/// Prefix of star dust counters, built like gossip counters but with two digits.
		/// </summary>
		private const string stardustHeader = "§";
		/// <summary>
		/// Two digits: a count of 7 becomes 07, and StarDustToItem resets a counter to 00.
		/// </summary>
		private const int starDustKeta = 2;
		/// <summary>
		/// Cap per counter in ItemToStarDust; cards beyond it stay in the party bag.
		/// </summary>
		private const int starDustMax = 50;
		/// <summary>
		/// Star dust conversion covers only resources Item1 through Item7, a subset of the gossip
		/// range.
		/// </summary>
		private const int starDustEnd = 7;

		/// <summary>
		/// Waiting characters loaded from the temp folder; each holds a FileName pointing at its
		/// file there, or the empty string when it has none.
		/// </summary>
		private List<CharacterData> characters = new List<CharacterData>();
		/// <summary>
		/// All parties read from the temp folder; CurrentParty, when set, is one of these objects,
		/// matched by reference in GetPartyIndex.
		/// </summary>
		private List<PartyData> parties = new List<PartyData>();

		/// <summary>
		/// Persisted in the environment file; the property getters hand out these same collections,
		/// so callers change the stored data in place.
		/// </summary>
		private StringCollection finishScenarioStringList = new StringCollection();
		private StringCollection progressScenarioStringList = new StringCollection();
		private StringCollection gossipStringList = new StringCollection();

		/// <summary>
		/// One RenamedCardData per card copy in the bank box; copies of the same card share a
		/// RenamedName.
		/// </summary>
		private List<RenamedCardData> yadoRenamedCardList = new List<RenamedCardData>();
		/// <summary>
		/// One entry per distinct card (name plus expression). Its Count is the number of entries
		/// with its RenamedName across the bank box and the party bags, and position i here matches
		/// position i in widCards, which is why both lists are always inserted into and removed
		/// from together.
		/// </summary>
		private List<CardIndexData> yadoIndexedCardList = new List<CardIndexData>();

		/// <summary>
		/// Version string read from and written to the environment file; it decides the layout in
		/// both directions.
		/// </summary>
		private string versionString;
		/// <summary>
		/// 1 for a normal inn and 2 for a debug inn; IsDebugInn treats any other value as not
		/// debug.
		/// </summary>
		private byte game_or_debug;
		/// <summary>
		/// Card, view and message speeds, each capped at 8 by the property setters; Read assigns
		/// them directly without capping.
		/// </summary>
		private uint speed_card;
		private uint speed_card_battle;
		private uint speed_view;
		private uint speed_message;
		/// <summary>
		/// Flag bytes hold 0 or 1 when set through the bool properties, which test for exactly 1.
		/// </summary>
		private byte on_bgm;
		private byte on_sound;
		private byte on_smallcard;
		private byte on_largecard;
		private byte on_autoload;
		private byte on_cancellback;
		private byte on_moneyeffect;
		private byte on_eventjump;
		private byte on_keepmaxlevel;
		private byte backGroundEffect;
		private byte on_backnet;
		/// <summary>
		/// Message board light, 0 to 6 through MessageLight; persisted as a byte under
		/// DATAVERSION_12 and as a UInt32 otherwise.
		/// </summary>
		private uint messageLight;
		private byte on_decoFont;
		private byte backanime;
		/// <summary>
		/// Inn money; Read assigns it directly, while the YadoMoney setter caps it at
		/// CWData.MaxMoneyValue.
		/// </summary>
		private uint yadoMoney;
		/// <summary>
		/// File name, without folder or extension, of the party to select after loading; Save sets
		/// it from CurrentParty.FileName.
		/// </summary>
		private string loadPartyName;

		/// <summary>
		/// Party being edited or played; it may be null, and the methods that work on the party bag
		/// or party members need it set.
		/// </summary>
		private PartyData currentParty;

		private string name;
		private string folder;
		private string environmentFile;

		/// <summary>
		/// Working folder derived from the inn name; card, character and party edits are written
		/// here until Save copies it back.
		/// </summary>
		private string tempFolder;
		/// <summary>
		/// Target of BackupYadoFolder, also derived from the inn name.
		/// </summary>
		private string backupFolder;

		/// <summary>
		/// Built lazily by the WidCards getter, one WidCard per CardIndexDatas entry in the same
		/// order.
		/// </summary>
		private List<WidCard> widCards;
		/// <summary>
		/// False until the WidCards getter has built the list; ResetWidCard clears it to force a
		/// rebuild.
		/// </summary>
		private bool readWidCards = false;

		/// <summary>
		/// Second inn used by the cross-inn card and character moves; set by SetOtherInnCharacter
		/// and SetOtherInnCard and cleared by the matching Clear methods.
		/// </summary>
		private InnData otherInn;

		#region 性格データ
		public string Version
		{
			get { return this.versionString; }
			set { this.versionString = value; }
		}

		/// <summary>
		/// Maps game_or_debug: 2 reads as true, and setting false stores 1.
		/// </summary>
		public bool IsDebugInn
		{
			get { return this.game_or_debug == 2; }
			set
			{
				if (value)
				{
					this.game_or_debug = 2;
				}
				else
				{
					this.game_or_debug = 1;
				}
			}
		}

		public void SetDebugInn()
		{
			this.game_or_debug = 2;
		}

		public void SetNormalInn()
		{
			this.game_or_debug = 1;
		}

		/// <summary>
		/// Values above MaxCardSpeed are cut to it, so setting 12 stores 8.
		/// </summary>
		public uint CardSpeed
		{
			get { return this.speed_card; }
			set
			{
				if (value > MaxCardSpeed)
				{
					this.speed_card = MaxCardSpeed;
				}
				else if (value < 0)
				{
					this.speed_card = 0;
				}
				else
				{
					this.speed_card = value;
				}
			}
		}

		/// <summary>
		/// Same cap as CardSpeed; this value is persisted only by the DATAVERSION_12 layout.
		/// </summary>
		public uint CardSpeedBattle
		{
			get { return this.speed_card_battle; }
			set
			{
				if (value > MaxCardSpeed)
				{
					this.speed_card_battle = MaxCardSpeed;
				}
				else if (value < 0)
				{
					this.speed_card_battle = 0;
				}
				else
				{
					this.speed_card_battle = value;
				}
			}
		}

		/// <summary>
		/// Capped at MaxViewSpeed; setting 9 stores 8.
		/// </summary>
		public uint ViewSpeed
		{
			get { return this.speed_view; }
			set
			{
				if (value > MaxViewSpeed)
				{
					this.speed_view = MaxViewSpeed;
				}
				else if (value < 0)
				{
					this.speed_view = 0;
				}
				else
				{
					this.speed_view = value;
				}
			}
		}

		public uint MessageSpeed
		{
			get { return this.speed_message; }
			set
			{
				if (value > MaxMessageSpeed)
				{
					this.speed_message = MaxMessageSpeed;
				}
				else if(value < 0)
				{
					this.speed_message = 0;
				}
				else
				{
					this.speed_message = value;
				}
			}
		}

		/// <summary>
		/// BGM and sound bytes are persisted only by layouts before DATAVERSION_12; a V12 read
		/// leaves them at 0, so BgmON and SoundON then read false.
		/// </summary>
		public bool BgmON
		{
			get { return this.on_bgm == 1; }
			set { this.on_bgm = (byte)(value ? 1 : 0); }
		}

		public bool SoundON
		{
			get { return this.on_sound == 1; }
			set { this.on_sound = (byte)(value ? 1 : 0); }
		}

		public bool ReduceCardCorrectionON
		{
			get { return this.on_smallcard == 1; }
			set { this.on_smallcard = (byte)(value ? 1 : 0); }
		}

		public bool MagnifyCardCorrectionON
		{
			get { return this.on_largecard == 1; }
			set { this.on_largecard = (byte)(value ? 1 : 0); }
		}

		public bool AutoLoadON
		{
			get { return this.on_autoload == 1; }
			set { this.on_autoload = (byte)(value ? 1 : 0); }
		}

		public bool BackGroundCancelON
		{
			get { return this.on_cancellback == 1; }
			set { this.on_cancellback = (byte)(value ? 1 : 0); }
		}

		public bool MoneyEffectON
		{
			get { return this.on_moneyeffect == 1; }
			set { this.on_moneyeffect = (byte)(value ? 1 : 0); }
		}

		public bool SkipEventByRightClickON
		{
			get { return this.on_eventjump == 1; }
			set { this.on_eventjump = (byte)(value ? 1 : 0); }
		}

		public bool KeepMaxLevelON
		{
			get { return this.on_keepmaxlevel == 1; }
			set { this.on_keepmaxlevel = (byte)(value ? 1 : 0); }
		}

		/// <summary>
		/// Persisted only for DATAVERSION_11 and DATAVERSION_12.
		/// </summary>
		public bool BackGroundEffect
		{
			get { return this.backGroundEffect == 1; }
			set { this.backGroundEffect = (byte)(value ? 1 : 0); }
		}

		/// <summary>
		/// This and DispScenarioEffectV12 cast the same on_backnet byte; the two enums give the
		/// values different meanings.
		/// </summary>
		public DispScenarioEnum DispScenarioEffect
		{
			get { return (DispScenarioEnum)this.on_backnet; }
			set { this.on_backnet = (byte)value; }
		}

		public DispScenarioEnumV12 DispScenarioEffectV12
		{
			get { return (DispScenarioEnumV12)this.on_backnet; }
			set { this.on_backnet = (byte)value; }
		}

		/// <summary>
		/// Capped at MaxMessageBoardLight, so setting 10 stores 6.
		/// </summary>
		public uint MessageLight
		{
			get { return this.messageLight; }
			set
			{
				if (value > MaxMessageBoardLight)
				{
					this.messageLight = MaxMessageBoardLight;
				}
				else if (value < 0)
				{
					this.messageLight = 0;
				}
				else
				{
					this.messageLight = value;
				}
			}
		}

		public bool DecoFontON
		{
			get { return this.on_decoFont == 1; }
			set { this.on_decoFont = (byte)(value ? 1 : 0); }
		}

		public BackGroundAnimationEnum BackGroundAnimation
		{
			get { return (BackGroundAnimationEnum)this.backanime; }
			set { this.backanime = (byte)value; }
		}

		public StringCollection FinishScenarios
		{
			get { return this.finishScenarioStringList; }
		}

		public StringCollection ProgressScenarios
		{
			get { return this.progressScenarioStringList; }
		}

		public StringCollection Gossips
		{
			get { return this.gossipStringList; }
		}

		public List<RenamedCardData> BankBoxCards
		{
			get { return this.yadoRenamedCardList; }
			set { this.yadoRenamedCardList = value; }
		}

		/// <summary>
		/// The setters replace the list objects. Once WidCards has been built, a replaced
		/// CardIndexDatas is not re-read until ResetWidCard is called, and FindIndexedCardData
		/// relies on both lists matching by position.
		/// </summary>
		public List<CardIndexData> CardIndexDatas
		{
			get { return this.yadoIndexedCardList; }
			set { this.yadoIndexedCardList = value; }
		}

		/// <summary>
		/// Capped at CWData.MaxMoneyValue; the += additions in the party break-up methods go
		/// through this setter as well.
		/// </summary>
		public uint YadoMoney
		{
			get { return this.yadoMoney; }
			set
			{
				if (value > CWData.MaxMoneyValue)
				{
					this.yadoMoney = CWData.MaxMoneyValue;
				}
				else if (value < 0)
				{
					this.yadoMoney = 0;
				}
				else
				{
					this.yadoMoney = value;
				}
			}
		}

		public string AutoLoadParty
		{
			get { return this.loadPartyName; }
			set { this.loadPartyName = value; }
		}
		#endregion

		/// <summary>
		/// PCリスト
		/// </summary>
		public List<CharacterData> Characters
		{
			get { return this.characters; }
			set { this.characters = value; }
		}

		/// <summary>
		/// PTリスト
		/// </summary>
		public List<PartyData> Parties
		{
			get { return this.parties; }
			set { this.parties = value; }
		}

		public PartyData CurrentParty
		{
			get { return this.currentParty; }
			set { this.currentParty = value; }
		}

		/// <summary>
		/// 宿の名前
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// フルパス
		/// </summary>
		public string Folder
		{
			get { return this.folder; }

			// 無用なセッターになるので、コンストラクタでのみ使う
			set
			{
				// Assigning Folder also derives EnvironmentFile, reads that file into the fields
				// and sets TempFolder and BackupFolder from Name, so Name must be assigned before
				// Folder, as the constructors do. A read failure is shown as a message and the
				// fields keep what they held.
				this.folder = value;

				// プロパティを使用して値を設定してください
				EnvironmentFile = FilePath.GetYadoEnvironmentFile(this.folder);

				// ここでエラー処理
				try
				{
					base.Read(EnvironmentFile);
				}
				catch (Exception e)
				{
					PartyMaker.EVNEVIOErrorMessage("宿環境ファイルの読み込みに失敗：" + e.Message);
				}

				// ファイル名だけを求めているので、相対、絶対パスは関係無い
				this.tempFolder = FilePath.GetYadoTempFolder(this.name);
				this.backupFolder = FilePath.GetYadoBackupFolder(this.name);
			}
		}

		public string EnvironmentFile
		{
			get { return this.environmentFile; }
			set { this.environmentFile = value; }
		}

		public string TempFolder
		{
			get { return this.tempFolder; }
			set { this.tempFolder = value; }
		}

		public string BackupFolder
		{
			get { return this.backupFolder; }
			set { this.backupFolder = value; }
		}

		/// <summary>
		/// True only when the auto-load flag is on and a party name is recorded; ReadParties uses
		/// it to pick CurrentParty and AfterSelectMethod to remove that party's temp files.
		/// </summary>
		public bool AutoLoad
		{
			get { return this.AutoLoadON && this.AutoLoadParty != String.Empty; }
		}

		/// <summary>
		/// Built on first read: each CardIndexDatas entry yields one WidCard, typed from its kind
		/// and read from its wid file in TempFolder, so the first read has to come after the temp
		/// folder holds those files. The list then stays cached until ResetWidCard.
		/// </summary>
		public List<WidCard> WidCards
		{
			get
			{
				if (!this.readWidCards)
				{
					this.widCards = new List<WidCard>();

					foreach (CardIndexData cardData in this.CardIndexDatas)
					{
						WidCard card;

						switch (cardData.CardKind)
						{
							case CardIndexData.Kind.item:
								card = new WidCard(WidIDtype.アイテム);
								break;

							case CardIndexData.Kind.skill:
								card = new WidCard(WidIDtype.スキル);
								break;

							case CardIndexData.Kind.beast:
								card = new WidCard(WidIDtype.召喚獣);
								break;

							// An unknown kind stops the build and returns null without setting
							// readWidCards, so the next read starts over.
							default:
								PartyMaker.EVNEVIOErrorMessage("このような種類のカードはありません。");
								return null;
						}

						// スキャナで取り込んだ時などに、同名のカードを発見して落ちることがあったので例外を止めた
						try
						{
							card.Read(FilePath.GetYadoWidFile(TempFolder, cardData.RenamedName));
							this.widCards.Add(card);
						}
						catch
						{
							PartyMaker.EVNEVIOErrorMessage("手札カードの読み込みに失敗：" + cardData.RenamedName + " " + cardData.CardKind);
							// Adding the unread card as well keeps widCards one-to-one with
							// CardIndexDatas, which FindIndexedCardData relies on when it reads
							// WidCards[index].
							this.widCards.Add(card);
						}
					}

					this.readWidCards = true;
				}

				return this.widCards;
			}
			set { this.widCards = value; }
		}

		/// <summary>
		/// 他宿へ「箱行き」カードを輸送するときに使用する一時的な準備済み宿
		/// </summary>
		public InnData OtherInn
		{
			get { return this.otherInn; }
			set { this.otherInn = value; }
		}

		/// <summary>
		/// With isNewInn the inn is built in memory only: paths are set and every setting gets its
		/// default, and no file is read or written. Otherwise assigning the Folder property reads
		/// the existing environment file.
		/// </summary>
		public InnData(String name, bool isNewInn, bool isDebugYado)
		{
			// 最初の引数で、デバッグ宿の設定を行う
			this.IsDebugInn = isDebugYado;

			this.Name = name;
			if (isNewInn)
			{
				// The field, not the Folder property, is set here so that no environment file is
				// read for an inn that has none yet.
				this.folder = FilePath.GetSystemYadoFolder() + '\\' + name;
				// プロパティを使用して値を設定してください
				this.EnvironmentFile = FilePath.GetYadoEnvironmentFile(this.folder);
				// ファイル名だけを求めているので、相対、絶対パスは関係無い
				this.tempFolder = FilePath.GetYadoTempFolder(name);
				this.backupFolder = FilePath.GetYadoBackupFolder(name);

				#region 性格データ
				this.Version = DATAVERSION_10;
				this.CardSpeed = DefCardSpeed;
				this.ViewSpeed = DefViewSpeed;
				this.MessageSpeed = DefMessageSpeed;
				this.BgmON = true;
				this.SoundON = true;
				this.ReduceCardCorrectionON = true;
				this.MagnifyCardCorrectionON = true;
				this.AutoLoadON = true;
				this.BackGroundCancelON = true;
				this.MoneyEffectON = true;
				this.SkipEventByRightClickON = true;
				this.KeepMaxLevelON = true;
				this.BackGroundEffect = true;
				this.DispScenarioEffect = DispScenarioEnum.隠蔽終了済非表示;
				this.MessageLight = DefMessageBoardLight;
				this.DecoFontON = false;
				this.BackGroundAnimation = BackGroundAnimationEnum.スレッド;

				this.finishScenarioStringList = new System.Collections.Specialized.StringCollection();
				this.progressScenarioStringList = new System.Collections.Specialized.StringCollection();
				this.gossipStringList = new System.Collections.Specialized.StringCollection();

				this.BankBoxCards = new List<RenamedCardData>();
				this.CardIndexDatas = new List<CardIndexData>();

				this.YadoMoney = DefYadoMoney;
				this.AutoLoadParty = String.Empty;
				#endregion
			}
			else
			{
				this.Folder = FilePath.GetSystemYadoFolder() + '\\' + name;
			}
		}

		/// <summary>
		/// Loads an existing inn by name as a normal inn; the mode set first is replaced by the
		/// mode byte of the environment file when that file reads successfully.
		/// </summary>
		public InnData(String name)
		{
			this.SetNormalInn();
			this.Name = name;
			this.Folder = FilePath.GetSystemYadoFolder() + '\\' + name;
		}

		/// <summary>
		/// Same load path with name and folder from the selection; the debug flag set first is
		/// overwritten by the file's mode byte when the read succeeds.
		/// </summary>
		public InnData(YadoSelectData selectedYado)
		{
			this.IsDebugInn = selectedYado.IsDebugYado;

			this.Name = selectedYado.Name;
			this.Folder = selectedYado.Folder;
		}

		#region TempをInnCdに見立てるためのReadとWriteを作成する
		/// <summary>
		/// Fields are read in file order, and the version string picks the layout. After the string
		/// collections, every version but DATAVERSION_08 carries bank box cards, card index
		/// entries, money and the auto-load party name. The reader must be a SjisCBinaryReader,
		/// since it is cast to one.
		/// </summary>
		public override void Read(BinaryReader r)
		{
			this.versionString = r.ReadString();
			this.game_or_debug = r.ReadByte();

			if (this.versionString == DATAVERSION_12)
			{
				// V12 example: after the version and mode byte come 4 speed bytes and 12 one-byte
				// settings, 16 bytes before the scenario collections.
				this.speed_card = r.ReadByte();
				this.speed_view = r.ReadByte();
				this.speed_message = r.ReadByte();
				this.speed_card_battle = r.ReadByte();

				this.on_smallcard = r.ReadByte();
				this.on_largecard = r.ReadByte();
				this.on_autoload = r.ReadByte();
				this.on_cancellback = r.ReadByte();
				this.on_moneyeffect = r.ReadByte();
				this.on_eventjump = r.ReadByte();
				this.on_keepmaxlevel = r.ReadByte();
				this.backGroundEffect = r.ReadByte();
				this.on_backnet = r.ReadByte();
				this.messageLight = r.ReadByte();
				this.on_decoFont = r.ReadByte();
				this.backanime = r.ReadByte();

				this.finishScenarioStringList = ((SjisCBinaryReader)r).Read80StringCollection();
				this.progressScenarioStringList = ((SjisCBinaryReader)r).Read80StringCollection();
				this.gossipStringList = ((SjisCBinaryReader)r).Read80StringCollection();
			}
			else
			{
				// Older layouts, e.g. DATAVERSION_11: 12 bytes of speeds, 2 for BGM and sound, 4
				// flags, 3 more flags, 1 background effect byte, 1 display byte, 4 for message
				// light and 2 more, 29 bytes before the collections; DATAVERSION_10 lacks the
				// effect byte and takes 28, DATAVERSION_08 lacks all four and takes 25.
				this.speed_card = r.ReadUInt32();
				this.speed_view = r.ReadUInt32();
				this.speed_message = r.ReadUInt32();
				this.on_bgm = r.ReadByte();
				this.on_sound = r.ReadByte();

				this.on_smallcard = r.ReadByte();
				this.on_largecard = r.ReadByte();
				this.on_autoload = r.ReadByte();
				this.on_cancellback = r.ReadByte();

				// moneyeffect, eventjump and keepmaxlevel exist from DATAVERSION_10 on; the
				// background effect byte only in DATAVERSION_11 within this branch.
				if (this.versionString == DATAVERSION_11 || this.versionString == DATAVERSION_10)
				{
					this.on_moneyeffect = r.ReadByte();
					this.on_eventjump = r.ReadByte();
					this.on_keepmaxlevel = r.ReadByte();
				}

				if (this.versionString == DATAVERSION_11)
				{
					this.backGroundEffect = r.ReadByte();
				}

				this.on_backnet = r.ReadByte();
				this.messageLight = r.ReadUInt32();
				this.on_decoFont = r.ReadByte();
				this.backanime = r.ReadByte();

				this.finishScenarioStringList = ((SjisCBinaryReader)r).ReadStringCollection();
				this.progressScenarioStringList = ((SjisCBinaryReader)r).ReadStringCollection();
				this.gossipStringList = ((SjisCBinaryReader)r).ReadStringCollection();
			}

			// Bank box entries are appended to BankBoxCards, which is empty on a newly constructed
			// object.
			if (this.versionString != DATAVERSION_08)
			{
				uint i = r.ReadUInt32();
				while (i > 0)
				{
					RenamedCardData rCard = new RenamedCardData();
					rCard.Read(r);
					this.BankBoxCards.Add(rCard);

					i--;
				}
			}

			// V12 stores the index count with Read80UInt32 and the party name with ReadByteString,
			// where older versions use ReadUInt32 and ReadString.
			if (versionString == DATAVERSION_12)
			{
				uint j = ((SjisCBinaryReader)r).Read80UInt32();
				while (j > 0)
				{
					CardIndexData iCard = new CardIndexData();
					iCard.Read(r);
					this.CardIndexDatas.Add(iCard);

					j--;
				}

				this.yadoMoney = r.ReadUInt32();
				this.loadPartyName = ((SjisCBinaryReader)r).ReadByteString();	// これも80shiftStringのつもり
			}
			else if (this.versionString != DATAVERSION_08)
			{
				uint j = r.ReadUInt32();
				while (j > 0)
				{
					CardIndexData iCard = new CardIndexData();
					iCard.Read(r);
					this.CardIndexDatas.Add(iCard);

					j--;
				}

				this.yadoMoney = r.ReadUInt32();
				this.loadPartyName = r.ReadString();
			}
		}

		/// <summary>
		/// Mirrors Read for the four known versions, writing the fields in the same order; the
		/// writer is cast to SjisCBinaryWriter for the collection and 80-variant calls.
		/// </summary>
		public override void Write(BinaryWriter w)
		{
			w.Write(this.versionString);
			w.Write(this.game_or_debug);

			if (this.versionString == DATAVERSION_12)
			{
				// Speeds are narrowed to bytes for V12; the setters cap them at 8, so values set
				// through the properties fit.
				w.Write((byte)this.speed_card);
				w.Write((byte)this.speed_view);
				w.Write((byte)this.speed_message);
				w.Write((byte)this.speed_card_battle);
			}
			else
			{
				w.Write(this.speed_card);
				w.Write(this.speed_view);
				w.Write(this.speed_message);
				w.Write(this.on_bgm);
				w.Write(this.on_sound);
			}

			w.Write(this.on_smallcard);
			w.Write(this.on_largecard);
			w.Write(this.on_autoload);
			w.Write(this.on_cancellback);

			// Written for every version except DATAVERSION_08, matching the 10/11 branch and the
			// V12 block of Read.
			if (this.versionString != DATAVERSION_08)
			{
				w.Write(this.on_moneyeffect);
				w.Write(this.on_eventjump);
				w.Write(this.on_keepmaxlevel);
			}

			if (this.versionString == DATAVERSION_11 || this.versionString == DATAVERSION_12)
			{
				w.Write(this.backGroundEffect);
			}

			w.Write(this.on_backnet);

			if (this.versionString == DATAVERSION_12)
			{
				w.Write((byte)this.messageLight);
			}
			else
			{
				w.Write(this.messageLight);
			}
			w.Write(this.on_decoFont);
			w.Write(this.backanime);

			// Collections use the 80 variants only under V12, matching Read80StringCollection on
			// the read side.
			if (this.versionString == DATAVERSION_12)
			{
				((SjisCBinaryWriter)w).Write80(this.FinishScenarios);
				((SjisCBinaryWriter)w).Write80(this.ProgressScenarios);
				((SjisCBinaryWriter)w).Write80(this.Gossips);
			}
			else
			{
				((SjisCBinaryWriter)w).Write(this.FinishScenarios);
				((SjisCBinaryWriter)w).Write(this.ProgressScenarios);
				((SjisCBinaryWriter)w).Write(this.Gossips);
			}

			if (this.versionString != DATAVERSION_08)
			{
				// The count goes out as a 4-byte int, which Read takes back with ReadUInt32.
				w.Write(this.BankBoxCards.Count);
				foreach (RenamedCardData rCard in this.BankBoxCards)
				{
					rCard.Write(w);
				}
			}

			// V12 writes the index count with Write80UInt32 and the party name with
			// WriteByteString, matching the V12 read calls.
			if (this.versionString == DATAVERSION_12)
			{
				((SjisCBinaryWriter)w).Write80UInt32((uint)this.CardIndexDatas.Count);
				foreach (CardIndexData iCard in this.CardIndexDatas)
				{
					iCard.Write(w);
				}

				w.Write(this.yadoMoney);
				((SjisCBinaryWriter)w).WriteByteString(this.loadPartyName);
			}
			else if (this.versionString != DATAVERSION_08)
			{
				w.Write(this.CardIndexDatas.Count);
				foreach (CardIndexData iCard in this.CardIndexDatas)
				{
					iCard.Write(w);
				}

				w.Write(this.yadoMoney);
				w.Write(this.loadPartyName);
			}
		}
		#endregion

		#region 宿の操作
		/// <summary>
		/// 宿の内容をTempに全部コピーして、PC・PTファイルを取り込む
		/// </summary>
		public DirectoryInfo CopyFolderToTemp()
		{
			// Returns the DirectoryInfo of TempFolder for ReadPcs and ReadParties. CopyYadoFolder
			// reports its own copy errors and still returns that object, so null comes back only
			// when CopyYadoFolder itself throws.
			DirectoryInfo destFolderDirectoryInfo = null;

			// コピー先=Temp  コピー元=Folder
			try
			{
				destFolderDirectoryInfo = CopyYadoFolder(this.Folder, this.TempFolder);
			}
			catch (Exception e)
			{
				PartyMaker.EVNEVIOErrorMessage("宿のコピーに失敗しました。" + e.Message);
			}

			return destFolderDirectoryInfo;
		}

		/// <summary>
		/// プログラム終了時に宿をバックアップする
		/// </summary>
		public void BackupYadoFolder()
		{
			// コピー先=Backup  コピー元=Folder
			this.CopyYadoFolder(this.Folder, this.BackupFolder);
		}

		/// <summary>
		/// Tempで宿の内容を取り込んだ後に実行する
		/// </summary>
		public void AfterTempFolderProc()
		{
			// Has to run after ReadParties, since AfterSelectMethod deletes the temp files of the
			// CurrentParty chosen there.
			AfterSelectMethod();
		}

		/// <summary>
		/// Tempにコピーされた環境ファイルと、自動パーティーのファイルを削除する
		/// </summary>
		private void AfterSelectMethod()
		{
			// Removes the temp copy of the environment file; Save writes that file afresh into the
			// inn folder after copying temp back.
			FilePath.DeleteFile(this.TempFolder + '\\' + System.IO.Path.GetFileName(this.EnvironmentFile));

			// An auto-loaded CurrentParty has its files removed from temp; Save writes it straight
			// into the inn folder through SaveCurrentPartyPrimeFile instead.
			if (this.AutoLoad)
			{
				DeletePartyFile(this.CurrentParty);
			}
		}
		#endregion

		#region 宿のコピー関連
		/// <summary>
		/// 宿のコピーを行う
		/// </summary>
		/// <param name="oldFolder">コピー元フォルダ</param>
		/// <param name="newFolder">コピー先フォルダ</param>
		private DirectoryInfo CopyYadoFolder(String oldFolder, String newFolder)
		{
			// Copies oldFolder into newFolder. With fastcopy.exe in the application folder it runs
			// that tool hidden in sync mode and waits for it; if starting it throws, or the tool
			// is absent, it empties newFolder's top-level files (creating the folder when missing)
			// and copies each top-level file, leaving subfolders out. Errors are reported and
			// newFolder's DirectoryInfo is returned either way.
			DirectoryInfo newDirectoryInfo = new DirectoryInfo(newFolder);
			DirectoryInfo oldDirectoryInfo = new DirectoryInfo(oldFolder);

			try
			{
				// Used to build each destination path in the fallback copies.
				String backslashTerminatedDest = newFolder + '\\';

				String fastcopyExe = FilePath.ApplicationFolder + @"\fastcopy.exe";
				if (File.Exists(fastcopyExe))
				{
					try
					{
						// fastcopyを使った方法はこちら
						ProcessStartInfo info = new ProcessStartInfo(fastcopyExe, "/cmd=sync /auto_close /speed=full " +
							"\"" + oldFolder + "\" /to=\"" + newFolder + "\"");
						info.WindowStyle = ProcessWindowStyle.Hidden;

						// WaitForExit blocks until the tool ends, so callers read the destination
						// only after the copy.
						Process p = Process.Start(info);
						p.WaitForExit();
						p.Close();
						p.Dispose();
					}
					catch (Exception)
					{
						// さもなくば

						//new専用に削除 前の入っている可能性のあるフォルダを削除 元からなければ作る
						if (newDirectoryInfo.Exists)
						{
							// Destination files are deleted first so CopyTo, called without
							// overwrite, meets no name clashes and no stale files remain.
							foreach (FileInfo file in newDirectoryInfo.GetFiles())
							{
								file.Delete();
							}
						}
						else
						{
							newDirectoryInfo.Create();
						}

						foreach (FileInfo file in oldDirectoryInfo.GetFiles())
						{
							file.CopyTo(backslashTerminatedDest + file.Name);
						}
					}
				}
				else
				{
					// さもなくば

					// new専用に削除 前の入っている可能性のあるフォルダを削除 元からなければ作る
					if (newDirectoryInfo.Exists)
					{
						foreach (FileInfo file in newDirectoryInfo.GetFiles())
						{
							file.Delete();
						}
					}
					else
					{
						newDirectoryInfo.Create();
					}

					foreach (FileInfo file in oldDirectoryInfo.GetFiles())
					{
						file.CopyTo(backslashTerminatedDest + file.Name);
					}
				}
			}
			catch (Exception e)
			{
				PartyMaker.EVNEVIOErrorMessage("宿のコピーに失敗しました。" + e.Message);
			}

			return newDirectoryInfo;
		}
		#endregion

		#region TempからのPC・PTファイルの読み込みとフォルダの削除
		/// <summary>
		/// Tempから指定フォルダをフォルダを取り込んでPCファイルを読み込む
		/// </summary>
		public void ReadPcs(DirectoryInfo di)
		{
			try
			{
				// LoadAllPC replaces Characters with the characters found in di; any failure is
				// shown as a message rather than thrown.
				LoadAllPC(di);
			}
			catch (Exception e)
			{
				PartyMaker.EVNEVIOErrorMessage("PCファイルの読込に失敗しました。" + e.Message);
			}

		}

		/// <summary>
		/// Tempから指定フォルダをフォルダを取り込んでPTファイルを読み込む
		/// </summary>
		public void ReadParties(DirectoryInfo di)
		{
			try
			{
				// Parties are loaded first because SelectAutoParty searches that list.
				LoadAllParty(di);

				// 自動パーティーならそれをロード
				if (this.AutoLoad)
				{
					// SelectAutoParty returns null and reports when no loaded party file has the
					// recorded name.
					this.CurrentParty = SelectAutoParty(AutoLoadParty);
				}
				else
				{
					this.CurrentParty = null;
				}
			}
			catch (Exception e)
			{
				PartyMaker.EVNEVIOErrorMessage("PTファイルの読込に失敗しました。" + e.Message);
			}
		}

		/// <summary>
		/// Tempフォルダを削除する
		/// </summary>
		public void DeleteTempFolder()
		{
			FilePath.DeleteFolder(this.TempFolder);
		}
		#endregion

		#region 宿のセーブ
		/// <summary>
		/// 引数を元に宿の情報をセーブする
		/// </summary>
		public void Save()
		{
			try
			{
				// Save order matters: temp is copied over the inn folder first, which in the
				// fallback copy deletes the folder's top-level files; then the current party is
				// written directly into the folder; the environment file is written last so it
				// holds the auto-load values set here. Failures are reported, not thrown.
				String environmentFileStr = String.Empty;

				// 性格ファイルがなくなると宿として認識してくれないので、最初に空くことが確定している性格ファイルをセーブ。
				CopyYadoFolder(this.TempFolder, this.Folder);

				// 自動パーティーファイルは、宿情報を保存するentFileと異なる。
				// 性格ファイルに絶対パスを記載する方法で対応。案外ひどくない。
				if (this.CurrentParty != null)
				{
					try
					{
						// パーティーデータの保存
						SaveCurrentPartyPrimeFile();

						// 性格データの設定
						this.AutoLoadON = true;
						// Example: a party file named abc plus the party extension gives
						// AutoLoadParty "abc", which SelectAutoParty rebuilds as TempFolder +
						// "\abc" + FilePath.ExtPartyData on the next load.
						String autoStr = System.IO.Path.GetFileNameWithoutExtension(this.CurrentParty.FileName);
						this.AutoLoadParty = autoStr;
					}
					catch (Exception e)
					{
						PartyMaker.EVNEVIOErrorMessage("パーティ情報の書き込みに失敗：" + e.Message);
					}
				}
				else
				{
					// With no current party, auto-load is switched off so the next load leaves
					// CurrentParty null.
					this.AutoLoadON = false;
					this.AutoLoadParty = String.Empty;
				}

				// 中身はCurretPartyの参照先をたどって最終的に決めるので、このタイミングで設定しても意図ずれない
				// Tempに書き込んだ性格ファイルを例外時も削除するのは気持ち悪いし。
				environmentFileStr = FilePath.GetYadoEnvironmentFile(this.Folder);
				// The old file is deleted before Write creates the new one.
				FilePath.DeleteFile(environmentFileStr);
				this.Write(environmentFileStr);
			}
			catch (Exception e)
			{
				PartyMaker.EVNEVIOErrorMessage("~宿の保存に失敗しました" + e.Message);
			}
		}
		#endregion

		#region 他宿関係
		/// <summary>
		/// 他宿の待機PCをTempフォルダにコピーする。少し不格好。
		/// </summary>
		/// <param name="otherInn">他宿</param>
		public void SetOtherInnCharacter(InnData otherInn)
		{
			// でえたを読んでから中身を見る
			try
			{
				// Stores the other inn, then rebuilds its temp folder: old temp files are removed,
				// its .wc* files are copied over from its inn folder, and its Characters list is
				// reloaded from those copies. Errors are reported.
				this.OtherInn = otherInn;

				if (Directory.Exists(OtherInn.TempFolder))
				{
					foreach (String str in Directory.GetFiles(OtherInn.TempFolder))
					{
						File.Delete(str);
					}
				}
				else
				{
					Directory.CreateDirectory(OtherInn.TempFolder);
				}

				// ワイルドカードで一気にコピー
				foreach (String str in Directory.GetFiles(OtherInn.Folder, "*.wc*"))
				{
					File.Copy(str, OtherInn.TempFolder + '\\' + FilePath.FileNameFromPath(str), true);
				}

				// Tempフォルダからリストを作る
				OtherInn.Characters.Clear();
				// Only files matching FilePath.MaskCharacterData become characters; other .wc*
				// copies stay in temp for ClearOtherInnCharacter to copy back.
				foreach (String str in Directory.GetFiles(OtherInn.TempFolder, FilePath.MaskCharacterData))
				{
					OtherInn.Characters.Add(new CharacterData(str));
				}
			}
			catch (Exception e)
			{
				PartyMaker.EVNEVIOErrorMessage("他宿待機PCの読み込みに失敗しました。" + e.Message);
			}
		}

		/// <summary>
		/// 修正をTempから戻す。Tempはこのまま残しておく。
		/// </summary>
		public void ClearOtherInnCharacter()
		{
			// Reverses SetOtherInnCharacter: the other inn's .wc* files are deleted, every temp
			// file is copied back, its environment file is rewritten, its temp folder removed and
			// OtherInn set to null. OtherInn has to be set.
			try
			{
				// 古いものを削除
				foreach (String str in Directory.GetFiles(OtherInn.Folder, "*.wc*"))
				{
					FilePath.DeleteFile(str);
				}
				// 元の宿にTempからコピー
				foreach (String str in Directory.GetFiles(OtherInn.TempFolder))
				{
					String Folder = OtherInn.Folder + '\\' + FilePath.FileNameFromPath(str);
					File.Copy(str, Folder, true);
				}

				// 性格データを更新して保存
				String environmentFileStr = FilePath.GetYadoEnvironmentFile(OtherInn.Folder);
				FilePath.DeleteFile(environmentFileStr);
				OtherInn.Write(environmentFileStr);

				OtherInn.DeleteTempFolder();
				OtherInn = null;
			}
			catch (Exception e)
			{
				PartyMaker.EVNEVIOErrorMessage("他宿のセーブに失敗しました。" + e.Message);
			}
		}

		/// <summary>
		/// 他宿のカードをTempフォルダにコピーする。少し不格好。
		/// </summary>
		/// <param name="otherInn">他宿</param>
		public void SetOtherInnCard(InnData otherInn)
		{
			// でえたを読んでから中身を見る
			try
			{
				// Same as SetOtherInnCharacter for .wid card files; the other inn's card index
				// comes from its environment file, so no character list is rebuilt.
				this.OtherInn = otherInn;

				if (Directory.Exists(OtherInn.TempFolder))
				{
					foreach (String str in Directory.GetFiles(OtherInn.TempFolder))
					{
						File.Delete(str);
					}
				}
				else
				{
					Directory.CreateDirectory(OtherInn.TempFolder);
				}

				// ワイルドカードで一気にコピー
				foreach (String str in Directory.GetFiles(OtherInn.Folder, "*.wid"))
				{
					File.Copy(str, OtherInn.TempFolder + '\\' + FilePath.FileNameFromPath(str), true);
				}

				// Reading the two counts forces both WidCards lists to be built now, the other
				// inn's from the .wid copies just placed in its temp folder.
				int n1 = this.WidCards.Count;
				int n2 = OtherInn.WidCards.Count;
			}
			catch (Exception e)
			{
				PartyMaker.EVNEVIOErrorMessage("他宿Cardの読み込みに失敗しました。" + e.Message);
			}
		}

		/// <summary>
		/// 修正をTempから戻す。Tempはこのまま残しておく。
		/// </summary>
		public void ClearOtherInnCard()
		{
			// Card counterpart of ClearOtherInnCharacter, replacing the other inn's .wid files
			// with its temp copies before rewriting its environment file.
			try
			{
				// 古いものを削除
				foreach (String str in Directory.GetFiles(OtherInn.Folder, "*.wid"))
				{
					FilePath.DeleteFile(str);
				}
				// 元の宿にTempからコピー
				foreach (String str in Directory.GetFiles(OtherInn.TempFolder))
				{
					String Folder = OtherInn.Folder + '\\' + FilePath.FileNameFromPath(str);
					File.Copy(str, Folder, true);
				}

				// 性格データを更新して保存
				String environmentFileStr = FilePath.GetYadoEnvironmentFile(OtherInn.Folder);
				FilePath.DeleteFile(environmentFileStr);
				OtherInn.Write(environmentFileStr);

				OtherInn.DeleteTempFolder();
				OtherInn = null;
			}
			catch (Exception e)
			{
				PartyMaker.EVNEVIOErrorMessage("他宿のセーブに失敗しました。" + e.Message);
			}
		}
		#endregion

		#region 各種変換
		/// <summary>
		/// PCをbmpにセーブする
		/// </summary>
		/// <param name="changeFlg">レベル調整「する」　なら「true」</param>
		public void PCBmpSave(bool changeFlg)
		{
			// Exports the face image of every waiting character and of each member of every party,
			// CurrentParty included.
			foreach (CharacterData cd in this.Characters)
			{
				CharaBmpSave(cd, changeFlg);
			}
			foreach (PartyData pd in this.Parties)
			{
				foreach (CharacterData cd in pd.Characters)
				{
					CharaBmpSave(cd, changeFlg);
				}
			}
		}

		private void CharaBmpSave(CharacterData cd, bool changeFlg)
		{
			// Characters without an image or base bitmap are skipped.
			if (cd.Image == null || cd.Image.baseBitmap == null) return;
			string savefolder = FilePath.GetDataFaceFolder(cd.GetSex(), cd.GetAge());
			string moto = cd.FileName;
			// A character with no file yet gets the name its file would have in TempFolder, so the
			// bitmap is still named after it.
			if (moto.Equals(string.Empty))
			{
				moto = FilePath.GetCharacterFileName(this.TempFolder, cd.CardName);
			}
			// Example: a character file ...\abc.ext gives PM_abc.bmp in the face folder chosen by
			// sex and age.
			string path = savefolder + "\\PM_" + System.IO.Path.GetFileNameWithoutExtension(moto) + ".bmp";

			using (FileStream fs = File.Create(path)) cd.Image.baseBitmap.Save(fs, ImageFormat.Bmp);
			// FixBitmap runs on the finished file, after the using statement has closed the
			// stream.
			Util3.FixBitmap(path);
		}

		/// <summary>
		/// アイテムカードを噂にセーブする
		/// </summary>
		public void ItemToGossip()
		{
			// For each resource Item1 to Item59, the template card gives the name and expression
			// that identify the item in CardIndexDatas.
			for (int i = 1; i <= itemEnd; i++)
			{
				WidCard tempCard = new WidCard();
				try
				{
					tempCard.Read(FilePath.GetFileResource("Item" + i.ToString()));
				}
				catch (Exception)
				{
					PartyMaker.EVNEVIOErrorMessage("リソースが読み込めません。:Item" + i.ToString());
				}

				string name = tempCard.CardName;
				string expressStr = tempCard.Expression;

				string goshipItemHeader = itemGossipHeader + name + "_";
				int goshipItemCount = 0;

				// 数が減っても残すために、処理済みのものを操作しておく。
				int foundIndex = -1;
				// The first entry containing the header supplies the stored count, and foundIndex
				// lets the new total be written back in place.
				for (int caret = 0; caret < this.Gossips.Count; caret++)
				{
					string str = this.Gossips[caret];
					if (str.Contains(goshipItemHeader))
					{
						// The text after the header is parsed as an int; non-digits there raise
						// FormatException out of this method.
						goshipItemCount = int.Parse(str.Substring(goshipItemHeader.Length));
						foundIndex = caret;
						break;
					}
				}

				// GetCardCount reads the index entry's Count, the total across the bank box and
				// all party bags, and DeleteAllTargetCards removes all those copies.
				uint targetItemCount = GetCardCount(name, expressStr);
				if (targetItemCount > 0)
				{
					DeleteAllTargetCards(name, expressStr);
					if (this.GetCardCount(name, expressStr) > 0)
					{
						PartyMaker.EVNEVIOErrorMessage("カード削除に失敗しました。(ItemToGoship)");
					}

					if (foundIndex != -1)
					{
						// Example: an entry ending 000004 plus 3 cards found becomes 000007; the
						// stored count is raised, not replaced.
						this.Gossips[foundIndex] = goshipItemHeader + (goshipItemCount + targetItemCount).ToString("D" + itemGossipKeta);
					}
					else
					{
						// No entry yet: a new one is appended, so 5 cards give header + 000005.
						this.Gossips.Add(goshipItemHeader + (goshipItemCount + targetItemCount).ToString("D" + itemGossipKeta));
					}
				}
			}
		}

		/// <summary>
		/// 噂アイテムをカードにセーブする
		/// </summary>
		public void GossipToItem()
		{
			// Reverse of ItemToGossip: each counter found is removed from Gossips and that many
			// copies are placed in the bank box.
			for (int i = 1; i <= itemEnd; i++)
			{
				WidCard tempCard = new WidCard();
				try
				{
					tempCard.Read(FilePath.GetFileResource("Item" + i.ToString()));
				}
				catch (Exception)
				{
					PartyMaker.EVNEVIOErrorMessage("リソースが読み込めません。:Item" + i.ToString());
				}

				string name = tempCard.CardName;
				string expressStr = tempCard.Expression;

				string goshipItemHeader = itemGossipHeader + name + "_";

				// とにかく数をゼロにしとく
				int goshipItemCount = 0;

				// 後ろから見るのは削除を簡単にできるから
				for (int caret = this.Gossips.Count - 1; caret >= 0; caret--)
				{
					// Searching from the end takes the last matching entry, and only that one is
					// removed.
					string str = Gossips[caret];
					if (str.Contains(goshipItemHeader))
					{
						goshipItemCount = int.Parse(str.Substring(goshipItemHeader.Length));
						this.Gossips.RemoveAt(caret);
						break;
					}
				}

				// A zero or missing counter adds nothing.
				if (goshipItemCount != 0)
				{
					if (this.GetCardCount(name, expressStr) > 0)
					{
						// Known card: the indexed WidCard is reused, so AddRenamedCardData only
						// raises its Count and adds entries.
						int targetIndex = GetCardIndex(name, expressStr);
						AddRenamedCardData(this.BankBoxCards, this.WidCards[targetIndex], goshipItemCount);
					}
					else
					{
						try
						{
							// ないので情報を注入
							string widPath = FilePath.GetWidFileName(WidIDtype.アイテム, this.TempFolder, name);
							// No index entry yet: the template is written to a wid file in
							// TempFolder first; AddRenamedCardData then creates the index entry
							// and writes its own copy under the renamed name.
							tempCard.FileName = widPath;
							tempCard.Write(widPath);
						}
						catch (Exception)
						{
							PartyMaker.EVNEVIOErrorMessage("Widファイルが読み込めません。（GoshipToItem）");
						}
						AddRenamedCardData(this.BankBoxCards, tempCard, goshipItemCount);
					}
				}
			}
		}

		public StarDustState CheckStarDust()
		{
			// Coupon is tested first, so when Gossips holds both marker strings the coupon mode
			// wins; with neither, the result is None.
			StarDustState result = StarDustState.None;

			if (this.Gossips.Contains("SD_管理情報_クーポン"))
			{
				result = StarDustState.Coupon;
			}
			else if (this.Gossips.Contains("SD_管理情報_ゴシップ"))
			{
				result = StarDustState.Gossip;
			}

			return result;
		}

		public int CountLotus()
		{
			int num = 0;

			PartyData currentParty = this.CurrentParty;
			if (currentParty == null)
				return num;

			// Each member counts at most once, since the inner loop stops at the first lotus
			// coupon.
			foreach (CharacterData cd in currentParty.Characters)
			{
				foreach (CouponData coupon in cd.Coupons)
				{
					if (coupon.Name == "＿ロータス(Star Dust)")
					{
						num++;
						break;
					}
				}
			}

			return num;
		}

		/// <summary>
		/// Returns the first current-party member holding the lotus coupon, or null when there is
		/// no party or no holder.
		/// </summary>
		public CharacterData FindLotus()
		{
			PartyData currentParty = this.CurrentParty;
			if (currentParty == null)
				return null;

			foreach (CharacterData cd in currentParty.Characters)
			{
				foreach (CouponData coupon in cd.Coupons)
				{
					if (coupon.Name == "＿ロータス(Star Dust)")
					{
						return cd;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// アイテムカードをスターダストにセーブする
		/// </summary>
		public void ItemToStarDust()
		{
			// In coupon mode the counters live on the lotus member's coupons, so without such a
			// member nothing is done.
			StarDustState currentSetting = CheckStarDust();
			CharacterData lotus = null;
			if (currentSetting == StarDustState.Coupon)
			{
				lotus = FindLotus();
				if (lotus == null)
					return;
			}

			for (int i = 1; i <= starDustEnd; i++)
			{
				WidCard tempCard = new WidCard();
				try
				{
					tempCard.Read(FilePath.GetFileResource("Item" + i.ToString()));
				}
				catch (Exception)
				{
					PartyMaker.EVNEVIOErrorMessage("リソースが読み込めません。:Item" + i.ToString());
				}

				string name = tempCard.CardName;
				string expressStr = tempCard.Expression;

				string starDustHeader = stardustHeader + name + "_";
				int starDustCount = 0;

				// 数が減っても残すために、処理済みのものを操作しておく。
				int foundIndex = -1;
				// Gossip mode looks the counter up in Gossips, coupon mode in the lotus member's
				// coupon names; foundIndex refers to whichever list was searched.
				if (currentSetting == StarDustState.Gossip)
				{
					for (int caret = 0; caret < this.Gossips.Count; caret++)
					{
						string str = this.Gossips[caret];
						if (str.Contains(starDustHeader))
						{
							starDustCount = int.Parse(str.Substring(starDustHeader.Length));
							foundIndex = caret;
							break;
						}
					}
				}
				else if (currentSetting == StarDustState.Coupon)
				{
					// ロータスを探して...
					for (int caret = 0; caret < lotus.Coupons.Count; caret++)
					{
						string str = lotus.Coupons[caret].Name;
						if (str.Contains(starDustHeader))
						{
							starDustCount = int.Parse(str.Substring(starDustHeader.Length));
							foundIndex = caret;
							break;
						}
					}
				}

				#region 50対応
				// Only counters below 50 take more cards, and only from the current party's bag.
				// Example: counter 45 with 8 cards in the bag takes 5 (deleting 5) and stores 50;
				// with 3 cards it takes all 3 and stores 48.
				if (starDustCount < starDustMax)
				{
					// 足りなかったら...
					uint useCount = GetCurrentBagCardCount(name, expressStr);
					if (useCount > 0)
					{
						if (starDustCount + useCount <= starDustMax)
						{
							DeleteAllTargetCurrentBagCards(name, expressStr);
						}
						else
						{
							// 調整した数だけ消化させる
							useCount = (uint)(starDustMax - starDustCount);
							DeleteTargetCurrentBagCards(name, expressStr, useCount);
						}
					}

					// ここを見ると、現在の登録状況と同じ場所を見に行っています
					// データの加算が必要な対応
					if (currentSetting == StarDustState.Gossip)
					{
						if (foundIndex != -1)
						{
							this.Gossips[foundIndex] = starDustHeader + (starDustCount + useCount).ToString("D" + starDustKeta);
						}
						else
						{
							this.Gossips.Add(starDustHeader + (starDustCount + useCount).ToString("D" + starDustKeta));
						}
					}
					else if (currentSetting == StarDustState.Coupon)
					{
						if (foundIndex != -1)
						{
							// 最大値調整
							lotus.Coupons[foundIndex].Name = starDustHeader + (starDustCount + useCount).ToString("D" + starDustKeta);
						}
						else
						{
							// A missing counter is added as a new coupon with Point 0 on the lotus
							// member.
							CouponData cd = new CouponData();
							cd.Name = starDustHeader + (starDustCount + useCount).ToString("D" + starDustKeta);
							cd.Point = 0;
							lotus.Coupons.Add(cd);
						}
					}
				}
				#endregion
			}
		}

		private uint GetCurrentBagCardCount(string name, string exp)
		{
			// Counts entries in the current party's bag; 0 when there is no current party.
			return this.CurrentParty == null ? 0 : (uint)this.CountCards(this.CurrentParty.BagCards, name, exp);
		}

		public void StarDustToItem()
		{
			// Reverse of ItemToStarDust: each counter is read, reset to header + "00" rather than
			// removed, and that many copies go into the current party's bag, so CurrentParty has
			// to be set.
			StarDustState currentSetting = CheckStarDust();
			CharacterData lotus = null;
			if (currentSetting == StarDustState.Coupon)
			{
				lotus = FindLotus();
				if (lotus == null)
					return;
			}

			for (int i = 1; i <= starDustEnd; i++)
			{
				WidCard tempCard = new WidCard();
				try
				{
					tempCard.Read(FilePath.GetFileResource("Item" + i.ToString()));
				}
				catch (Exception)
				{
					PartyMaker.EVNEVIOErrorMessage("リソースが読み込めません。:Item" + i.ToString());
				}

				string name = tempCard.CardName;
				string expressStr = tempCard.Expression;

				string starDustHeader = stardustHeader + name + "_";

				// とにかく数をゼロにしとく
				int starDustCount = 0;

				// 後ろから見るのは削除を簡単にできるから
				if (currentSetting == StarDustState.Gossip)
				{
					for (int caret = this.Gossips.Count - 1; caret >= 0; caret--)
					{
						string str = Gossips[caret];
						if (str.Contains(starDustHeader))
						{
							starDustCount = int.Parse(str.Substring(starDustHeader.Length));
							this.Gossips[caret] = starDustHeader + "00";
							break;
						}
					}
				}
				else if (currentSetting == StarDustState.Coupon)
				{
					// ロータスを探して...
					for (int caret = lotus.Coupons.Count - 1; caret >= 0; caret--)
					{
						string str = lotus.Coupons[caret].Name;
						if (str.Contains(starDustHeader))
						{
							starDustCount = int.Parse(str.Substring(starDustHeader.Length));
							lotus.Coupons[caret].Name = starDustHeader + "00";
							break;
						}
					}
				}

				// 0でない時のみ処理
				if (starDustCount != 0)
				{
					// カードがあったら...
					if (this.GetCardCount(name, expressStr) > 0)
					{
						int targetIndex = GetCardIndex(name, expressStr);
						AddRenamedCardData(this.CurrentParty.BagCards, this.WidCards[targetIndex], starDustCount);
					}
					else
					{
						try
						{
							// ないので情報を注入
							string widPath = FilePath.GetWidFileName(WidIDtype.アイテム, this.TempFolder, name);
							tempCard.FileName = widPath;
							tempCard.Write(widPath);
						}
						catch (Exception)
						{
							PartyMaker.EVNEVIOErrorMessage("Widファイルが読み込めません。（StarDustToItem）");
						}
						AddRenamedCardData(this.CurrentParty.BagCards, tempCard, starDustCount);
					}
				}
			}
		}

		/// <summary>
		/// 引数のカード名称・説明文を指すInnData内の全カードの枚数を集計して返す
		/// </summary>
		/// <param name="name">カード名称</param>
		/// <param name="exp">カードを一意に指定する説明文</param>
		/// <returns>指定されたカードの枚数</returns>
		public uint GetCardCount(string name, string exp)
		{
			// Returns the Count of the first index entry with this name and expression, the total
			// copies in the bank box and party bags; 0 when no entry matches.
			uint returnNum = 0;

			for (int index = 0; index < this.CardIndexDatas.Count; index++)
			{
				CardIndexData c = this.CardIndexDatas[index];
				if (c.Name == name && c.Expression == exp)
				{
					returnNum += (uint)c.Count;
					break;
				}
			}

			return returnNum;
		}

		/// <summary>
		/// 引数の情報を元に、Inn内のCardIndexDataを見つけて、その配列番号を返す
		/// </summary>
		/// <param name="name">カード名</param>
		/// <param name="exp">カードの説明文</param>
		/// <returns>見つからなければ-1</returns>
		public int GetCardIndex(string name, string exp)
		{
			// The position in CardIndexDatas is also the position of the card's WidCard in
			// WidCards.
			for (int index = 0; index < this.CardIndexDatas.Count; index++)
			{
				CardIndexData c = this.CardIndexDatas[index];
				if (c.Name == name && c.Expression == exp)
				{
					return index;
				}
			}

			return -1;
		}

		/// <summary>
		/// 宿箱の中の指定のカードの枚数を調査して返す
		/// </summary>
		/// <param name="name">カード名称</param>
		/// <param name="exp">カードを一意に指定する説明文</param>
		/// <returns>指定されたカードの枚数</returns>
		public int GetYadoCardCount(string name, string exp)
		{
			return this.CountCards(this.BankBoxCards, name, exp);
		}

		/// <summary>
		/// cards の中の指定のカードの枚数
		/// </summary>
		private int CountCards(List<RenamedCardData> cards, string name, string exp)
		{
			// Counts the entries of cards whose RenamedName equals that of the matching index
			// entry; unlike GetCardCount it counts one list only, and gives 0 when the card is not
			// indexed.
			int returnNum = 0;

			for (int index = 0; index < this.CardIndexDatas.Count; index++)
			{
				CardIndexData c = this.CardIndexDatas[index];
				if (c.Name == name && c.Expression == exp)
				{
					foreach (RenamedCardData rc in cards)
					{
						if (rc.RenamedName == c.RenamedName)
						{
							returnNum++;
						}
					}
					break;
				}
			}

			return returnNum;
		}

		/// <summary>
		/// 引数のRenamedNameからIndexedCardDataを見つけて返す
		/// Index、CardData、WidDataがセットされるので、状況に応じて使い分けて
		/// </summary>
		/// <param name="renamedName">検索キーになるRenamedName</param>
		/// <returns>IndexCardData</returns>
		public IndexCardData FindIndexedCardData(String renamedName)
		{
			// Looks up by renamed name; WidData is taken from WidCards at the same position, so it
			// relies on the two lists being aligned. Not found gives Index -1 and null data.
			IndexCardData returnObj = new IndexCardData();

			for (int index = 0; index < this.CardIndexDatas.Count; index++)
			{
				CardIndexData carddata = this.CardIndexDatas[index];
				if (carddata.RenamedName == renamedName)
				{
					returnObj.Index = index;
					returnObj.CardData = carddata;
					returnObj.WidData = this.WidCards[index];

					return returnObj;
				}
			}

			// 見つからなかった
			returnObj.Index = -1;
			returnObj.CardData = null;
			returnObj.WidData = null;

			return returnObj;
		}

		/// <summary>
		/// 引数のRenamedCardから(取得したrenameで)IndexedCardDataを見つけて返す
		/// Index、CardData、WidDataがセットされるので、状況に応じて使い分けて
		/// </summary>
		/// <param name="renameCard">検索キーになるRenamedCard</param>
		/// <returns>IndexCardData</returns>
		public IndexCardData FindIndexedCardData(RenamedCardData renameCard)
		{
			// Also sets ItemData to the given entry and builds a BagHandCard with its image; the
			// swap methods use this overload when they need ItemData.UseCount.
			IndexCardData returnObj = new IndexCardData();

			for (int index = 0; index < this.CardIndexDatas.Count; index++)
			{
				CardIndexData carddata = this.CardIndexDatas[index];
				if (carddata.RenamedName == renameCard.RenamedName)
				{
					returnObj.Index = index;
					returnObj.CardData = carddata;
					returnObj.ItemData = renameCard;
					returnObj.WidData = this.WidCards[index];

					EVNEVIO.Card.BagHandCard card = new EVNEVIO.Card.BagHandCard(returnObj.WidData, renameCard);
					card.UpdateImage();

					returnObj.HandCard = card;

					return returnObj;
				}
			}

			// 見つからなかった
			returnObj.Index = -1;
			returnObj.CardData = null;
			returnObj.ItemData = null;
			returnObj.WidData = null;

			return returnObj;
		}

		/// <summary>
		/// 引数のカードから名称と説明文で情報を探し、Indexを構築して返す
		/// Index、CardData、WidDataがセットされるので、状況に応じて使い分けて
		/// </summary>
		/// <param name="card">WidCard</param>
		/// <returns>IndexCardData</returns>
		public IndexCardData FindIndexedCardData(WidCard card)
		{
			// Matches by card name and expression, the identity AddRenamedCardData uses to choose
			// between a new index entry and a higher Count.
			IndexCardData returnObj = new IndexCardData();

			for (int index = 0; index < this.CardIndexDatas.Count; index++)
			{
				CardIndexData carddata = this.CardIndexDatas[index];
				if (card.CardName == carddata.Name && card.Expression == carddata.Expression)
				{
					returnObj.Index = index;
					returnObj.CardData = carddata;
					returnObj.WidData = this.WidCards[index];

					return returnObj;
				}
			}

			// 見つからなかった
			returnObj.Index = -1;
			returnObj.CardData = null;
			returnObj.WidData = null;

			return returnObj;
		}
		#endregion

		#region 宿のアイテムの操作メソッド
		/// <summary>
		/// 運ぶ先に渡すカード：元カードの写しに種類を固定し、アイテムなら使用回数も持たせる（「宿に行き」なので、使用回数だけ先に運ぶ）
		/// </summary>
		private static WidCard CardToCarry(IndexCardData originalCard, uint useCount)
		{
			// The caller makes this copy from the indexed WidCard before deleting the source
			// entry, since that deletion can remove the index entry and its WidCard once Count
			// reaches 0. An unknown kind leaves the copied type unchanged.
			WidCard carried = new WidCard(originalCard.WidData);
			switch (originalCard.CardData.CardKind)
			{
				case CardIndexData.Kind.skill:
					carried.SetCardType(WidIDtype.スキル);
					break;
				case CardIndexData.Kind.item:
					carried.SetCardType(WidIDtype.アイテム);
					carried.ItemRemainUseCount = useCount;
					break;
				case CardIndexData.Kind.beast:
					carried.SetCardType(WidIDtype.召喚獣);
					break;
			}
			return carried;
		}

		/// <summary>
		/// 他宿のBankBoxの内容を全部この宿に輸送する
		/// </summary>
		public void MoveAllOtherInnCard()
		{
			// Iterates a snapshot because DeleteRenamedCardData removes from the live list. Each
			// card leaves the other inn's index and is added here one copy at a time, keeping both
			// inns' Counts consistent.
			List<RenamedCardData> rcList = new List<RenamedCardData>();
			rcList.AddRange(OtherInn.BankBoxCards);

			foreach (RenamedCardData item in rcList)
			{
				IndexCardData originalCard = this.OtherInn.FindIndexedCardData(item.RenamedName);
				WidCard tempWidCard = CardToCarry(originalCard, item.UseCount);

				OtherInn.DeleteRenamedCardData(OtherInn.BankBoxCards, item);
				this.AddRenamedCardData(this.BankBoxCards, tempWidCard, 1);
			}

			OtherInn.BankBoxCards.Clear();
		}

		/// <summary>
		/// BankBoxの内容を全部他宿に輸送する
		/// </summary>
		public void MoveAllCardToOtherInn()
		{
			// Same transfer in the other direction; OtherInn has to be set.
			List<RenamedCardData> rcList = new List<RenamedCardData>();
			rcList.AddRange(this.BankBoxCards);

			foreach (RenamedCardData item in rcList)
			{
				IndexCardData originalCard = this.FindIndexedCardData(item.RenamedName);
				WidCard tempWidCard = CardToCarry(originalCard, item.UseCount);

				this.DeleteRenamedCardData(this.BankBoxCards, item);
				OtherInn.AddRenamedCardData(OtherInn.BankBoxCards, tempWidCard, 1);
			}

			this.BankBoxCards.Clear();
		}

		/// <summary>
		/// 自分のパーティー準備室箱のカードを全部、宿箱に輸送する
		/// </summary>
		public void MoveAllCardFromPartyBag()
		{
			// Both lists belong to this inn, so each copy is first removed from the index,
			// possibly dropping the entry and its wid file, and then added back for the bank box.
			List<RenamedCardData> rcList = new List<RenamedCardData>();
			rcList.AddRange(this.CurrentParty.BagCards);
			foreach (RenamedCardData item in rcList)
			{
				IndexCardData originalCard = this.FindIndexedCardData(item.RenamedName);
				WidCard tempWidCard = CardToCarry(originalCard, item.UseCount);

				this.DeleteRenamedCardData(this.CurrentParty.BagCards, item);
				this.AddRenamedCardData(this.BankBoxCards, tempWidCard, 1);
			}

			this.CurrentParty.BagCards.Clear();
		}

		/// <summary>
		/// 宿箱のカードを全部、パーティー準備室箱に輸送する
		/// </summary>
		public void MoveAllCardToPartyBag()
		{
			List<RenamedCardData> rcList = new List<RenamedCardData>();
			rcList.AddRange(this.BankBoxCards);

			foreach (RenamedCardData item in rcList)
			{
				IndexCardData originalCard = this.FindIndexedCardData(item.RenamedName);
				WidCard tempWidCard = CardToCarry(originalCard, item.UseCount);

				this.DeleteRenamedCardData(this.BankBoxCards, item);
				this.AddRenamedCardData(this.CurrentParty.BagCards, tempWidCard, 1);
			}

			this.BankBoxCards.Clear();
		}

		/// <summary>
		/// 作成用メソッド。
		/// 使い方には気をつけて。
		/// </summary>
		private void DeleteAllTargetCards(string name, string exp)
		{
			// Removes every copy of one card: the bank box first, then the party bags if copies
			// remain. If the bank step empties the index entry, the entry is gone and the second
			// GetCardCount returns 0, so the party step is skipped.
			for (int i = 0; i < this.CardIndexDatas.Count; i++)
			{
				CardIndexData card = this.CardIndexDatas[i];
				if (card.Name == name && card.Expression == exp)
				{
					if (this.GetCardCount(name, exp) > 0)
						this.DeleteTargetYadoCards(i);

					if (this.GetCardCount(name, exp) > 0)
						this.DeleteTargetPartyBagCards(i);

					break;
				}
			}
		}

		/// <summary>
		/// 指定したカードをeraseCountの数だけ削除する。
		/// 箱中から消した後、全パーティーから指定した数になるまで削除する
		/// </summary>
		private void DeleteTargetCards(string name, string exp, uint eraseCount)
		{
			// Removes up to eraseCount copies, taking from the bank box before the party bags;
			// target is the index entry's total Count.
			uint erase = eraseCount;
			uint target = 0;

			for (int index = 0; index < this.CardIndexDatas.Count; index++)
			{
				CardIndexData card = this.CardIndexDatas[index];
				if (card.Name == name && card.Expression == exp)
				{
					target = this.GetCardCount(name, exp);
					if (target > 0)
					{
						if (erase >= target)
						{
							this.DeleteTargetYadoCards(index);
							erase -= target;
							if (erase == 0)
								return;
						}
						else
						{
							this.DeleteTargetYadoCards(index, erase);
							return;
						}

					}

					target = this.GetCardCount(name, exp);
					if (target > 0)
					{
						if (erase >= target)
						{
							this.DeleteTargetPartyBagCards(index);
							return;
						}
						else
						{
							this.DeleteTargetPartyBagCards(index, erase);
							return;
						}
					}

					break;
				}
			}
		}

		/// <summary>
		/// Removes every copy from the current party's bag only.
		/// </summary>
		private void DeleteAllTargetCurrentBagCards(string name, string exp)
		{
			for (int i = 0; i < this.CardIndexDatas.Count; i++)
			{
				CardIndexData card = this.CardIndexDatas[i];
				if (card.Name == name && card.Expression == exp)
				{
					if (this.GetCardCount(name, exp) > 0)
						this.DeleteTargetCurrentPartyBagCards(i);

					break;
				}
			}
		}

		private void DeleteTargetCurrentBagCards(string name, string exp, uint eraseCount)
		{
			// Removes up to eraseCount copies from the current party's bag; when eraseCount is at
			// least the index Count, all the bag's copies go.
			uint erase = eraseCount;
			uint target = 0;

			for (int index = 0; index < this.CardIndexDatas.Count; index++)
			{
				CardIndexData card = this.CardIndexDatas[index];
				if (card.Name == name && card.Expression == exp)
				{
					target = this.GetCardCount(name, exp);
					if (target > 0)
					{
						if (erase >= target)
						{
							this.DeleteTargetCurrentPartyBagCards(index);
							return;
						}
						else
						{
							this.DeleteTargetCurrentPartyBagCards(index, erase);
							return;
						}
					}

					break;
				}
			}
		}
		#endregion

		#region 宿の手札操作メソッド
		/// <summary>
		/// PCのカードを全部、宿箱に輸送する
		/// </summary>
		public void MoveAllPCCardToInnCard()
		{
			// Each waiting character's skills, items and beasts go into the bank box with HoldCard
			// cleared, the hand lists are emptied, and the character is rewritten to its temp
			// file.
			foreach (CharacterData cardList in this.Characters)
			{
				foreach (WidCard item in cardList.Skills)
				{
					// そのままだと手札にして持ち込んできたので、ここでその設定を取りやめて湯ブにする。
					item.HoldCard = false;
					this.AddRenamedCardData(this.BankBoxCards, item, 1);
				}
				cardList.Skills.Clear();

				foreach (WidCard item in cardList.Items)
				{
					// そのままだと手札にして持ち込んできたので、ここでその設定を取りやめて湯ブにする。
					item.HoldCard = false;
					this.AddRenamedCardData(this.BankBoxCards, item, 1);
				}
				cardList.Items.Clear();

				foreach (WidCard item in cardList.Beasts)
				{
					// そのままだと手札にして持ち込んできたので、ここでその設定を取りやめて湯ブにする。
					item.HoldCard = false;
					this.AddRenamedCardData(this.BankBoxCards, item, 1);
				}
				cardList.Beasts.Clear();

				AddCharacterFile(cardList);
			}
		}
		#endregion

		#region 宿のカードの追加・削除メソッド
		/// <summary>
		/// RenamedCardDataに新規アイテムを追加する
		/// </summary>
		/// <param name="renamedCards">追加するリスト</param>
		/// <param name="card">追加するHandCard</param>
		/// <param name="count">追加する枚数</param>
		public void AddRenamedCardData(List<RenamedCardData> renamedCards, WidCard card, int count)
		{
			// Counts of zero or less add nothing.
			if (count <= 0)
				return;

			// Identity is name plus expression; FindIndexedCardData gives null CardData when no
			// entry matches.
			CardIndexData cardData = FindIndexedCardData(card).CardData;
			if (cardData == null)
			{
				// ここでWidDataとIndexが整合性を保たれる
				cardData = NewIndexedCardData(card);
				cardData.Count = (uint)count;
				// Inserting at 0 in both lists keeps them aligned but shifts every existing
				// position by one, so Index values obtained earlier are stale afterwards.
				this.WidCards.Insert(0, card);
				this.CardIndexDatas.Insert(0, cardData);

				// カードのセーブもないとだめじゃん？
				// ここでTempに正確なWidファイルが作成されます
				try
				{
					// The card's wid file is written into TempFolder under the new renamed name.
					card.Write(FilePath.GetNameWithWid(this.TempFolder, cardData.RenamedName));
				}
				catch
				{
					PartyMaker.EVNEVIOErrorMessage("カードのセーブに失敗。強制終了");
				}

				// Example: adding 3 copies of a new card gives an index entry with Count 3 and
				// three entries sharing its RenamedName, each with the card's ItemRemainUseCount.
				for (; count > 0; count--)
				{
					renamedCards.Add(NewRenamedCardData(card.ItemRemainUseCount, cardData.RenamedName));
				}
			}
			else
			{
				// Known card: Count rises by exactly the number of entries added.
				cardData.Count += (uint)count;
				for (; count > 0; count--)
				{
					renamedCards.Add(NewRenamedCardData(card.ItemRemainUseCount, cardData.RenamedName));
				}
			}
		}

		/// <summary>
		/// RenamedCardDataを新規作成する
		/// </summary>
		public RenamedCardData NewRenamedCardData(uint useCount, String renamed)
		{
			RenamedCardData returnCard = new RenamedCardData()
			{
				UseCount = useCount,
				RenamedName = renamed,
				FixPossession = false
			};

			return returnCard;
		}

		/// <summary>
		/// indexedCardDataを新規作成する
		/// </summary>
		public CardIndexData NewIndexedCardData(WidCard card)
		{
			// Kind comes from the card's WidID; any other WidID leaves CardKind at its default.
			// Count starts at 1 and AddRenamedCardData overwrites it.
			CardIndexData returnCard = new CardIndexData();

			returnCard.Name = card.CardName;
			returnCard.Expression = card.Expression;
			switch (card.WidID)
			{
				case WidIDtype.スキル:
					returnCard.CardKind = CardIndexData.Kind.skill;
					break;
				case WidIDtype.アイテム:
					returnCard.CardKind = CardIndexData.Kind.item;
					break;
				case WidIDtype.召喚獣:
					returnCard.CardKind = CardIndexData.Kind.beast;
					break;
			}
			returnCard.RenamedName = FilePath.GetRenamedCardName(this.TempFolder, returnCard.Name);
			returnCard.Count = 1;

			return returnCard;
		}

		/// <summary>
		/// 作成用メソッド。
		/// 使い方には気をつけて。
		/// </summary>
		private void DeleteTargetYadoCards(int cardIndex)
		{
			// 削除した数を覚えておく
			uint deleteCount = 0;

			// Removes every bank box entry for this index entry, walking backward so removals do
			// not skip elements, then lowers Count by the number removed. At Count 0 the index
			// entry and the WidCard at the same position are removed and the temp wid file
			// deleted.
			CardIndexData cardData = this.CardIndexDatas[cardIndex];

			// 箱にあるカードの削除
			List<RenamedCardData> renamedList = this.BankBoxCards;
			for (int index = renamedList.Count - 1; index >= 0; index--)
			{
				RenamedCardData rCard = renamedList[index];
				if (rCard.RenamedName == cardData.RenamedName)
				{
					renamedList.Remove(rCard);
					deleteCount++;
				}
			}

			// で、ここでカードリストに入っているカードリストの整合性を取る
			if (cardData.Count < deleteCount)
			{
				PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了(InnData.DeleteTargetYadoCards)");
			}
			cardData.Count -= deleteCount;
			if (cardData.Count == 0)
			{
				// 配列から消して......
				this.CardIndexDatas.RemoveAt(cardIndex);
				this.WidCards.RemoveAt(cardIndex);

				// セーブを削除する前に....
				String path = FilePath.GetNameWithWid(this.TempFolder, cardData.RenamedName);
				try
				{
					File.Delete(path);
				}
				catch
				{
					PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了");
				}
			}
		}

		/// <summary>
		/// Same, but stops after cardCount entries: with Count 5 and cardCount 2, two box entries
		/// go and Count becomes 3.
		/// </summary>
		private void DeleteTargetYadoCards(int cardIndex, uint cardCount)
		{
			// 削除した数を覚えておく
			uint deleteCount = 0;

			CardIndexData cardData = this.CardIndexDatas[cardIndex];

			// 箱にあるカードの削除
			List<RenamedCardData> renamedList = this.BankBoxCards;
			for (int index = renamedList.Count - 1; index >= 0; index--)
			{
				RenamedCardData rCard = renamedList[index];
				if (rCard.RenamedName == cardData.RenamedName)
				{
					renamedList.Remove(rCard);
					deleteCount++;

					if (deleteCount == cardCount)
						break;
				}
			}

			// で、ここでカードリストに入っているカードリストの整合性を取る
			if (cardData.Count < deleteCount)
			{
				PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了(InnData.DeleteTargetYadoCards)");
			}
			cardData.Count -= deleteCount;
			if (cardData.Count == 0)
			{
				// 配列から消して......
				this.CardIndexDatas.RemoveAt(cardIndex);
				this.WidCards.RemoveAt(cardIndex);

				// セーブを削除する前に....
				String path = FilePath.GetNameWithWid(this.TempFolder, cardData.RenamedName);
				try
				{
					File.Delete(path);
				}
				catch
				{
					PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了");
				}
			}
		}

		private void DeleteTargetPartyBagCards(int cardIndex)
		{
			// Walks every party's bag, removing all entries for the card until the index Count
			// reaches 0. A changed party other than CurrentParty is rewritten to its temp file at
			// once; the current party is not written here.
			CardIndexData cardData = this.CardIndexDatas[cardIndex];

			// 作成中の物はEnd()の時点で登録させる
			int currentIndex = -1;
			if (this.currentParty != null)
				currentIndex = this.GetPartyIndex(this.CurrentParty);

			for (int i = 0; i < this.Parties.Count; i++)
			{
				// 一枚もなかったら...
				if (this.GetCardCount(cardData.Name, cardData.Expression) == 0)
					break;

				uint deleteCount = 0;

				PartyData pd = this.Parties[i];
				List<RenamedCardData> renamedList = pd.BagCards;
				for (int index = renamedList.Count - 1; index >= 0; index--)
				{
					RenamedCardData rCard = renamedList[index];
					if (rCard.RenamedName == cardData.RenamedName)
					{
						renamedList.Remove(rCard);
						deleteCount++;
					}
				}

				if (deleteCount != 0)
				{
					if (i != currentIndex)
					{
						//パーティー情報の削除と追加
						int index = this.GetPartyIndex(pd);
						this.AddParyFile(pd);

						this.Parties[index] = pd;
					}

					if (cardData.Count < deleteCount)
					{
						PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了(InnData.DeleteTargetPartyBagCards)");
					}
					cardData.Count -= deleteCount;
					if (cardData.Count == 0)
					{
						// 配列から消して......
						this.CardIndexDatas.RemoveAt(cardIndex);
						this.WidCards.RemoveAt(cardIndex);

						// セーブを削除する前に....
						String path = FilePath.GetNameWithWid(this.TempFolder, cardData.RenamedName);
						try
						{
							File.Delete(path);
						}
						catch
						{
							PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了");
						}
						// Stops once the index entry is gone; cardIndex would otherwise point at
						// another card.
						break;
					}
				}
			}
		}

		private void DeleteTargetPartyBagCards(int cardIndex, uint cCount)
		{
			CardIndexData cardData = this.CardIndexDatas[cardIndex];

			// Same walk, but count limits the total removed across all parties.
			uint count = cCount;

			// 作成中の物はEnd()の時点で登録させる
			int currentIndex = -1;
			if (this.currentParty != null)
				currentIndex = this.GetPartyIndex(this.CurrentParty);

			for (int i = 0; i < this.Parties.Count; i++)
			{
				// 一枚もなかったら...
				if (this.GetCardCount(cardData.Name, cardData.Expression) == 0)
					break;

				uint deleteCount = 0;

				PartyData pd = this.Parties[i];
				List<RenamedCardData> renamedList = pd.BagCards;
				for (int index = renamedList.Count - 1; index >= 0; index--)
				{
					RenamedCardData rCard = renamedList[index];
					if (rCard.RenamedName == cardData.RenamedName)
					{
						if (count > 0)
						{
							renamedList.Remove(rCard);
							deleteCount++;
							count--;
						}
						else
						{
							break;
						}
					}
				}

				if (deleteCount != 0)
				{
					if (i != currentIndex)
					{
						//パーティー情報の削除と追加
						int index = this.GetPartyIndex(pd);
						this.AddParyFile(pd);

						this.Parties[index] = pd;
					}

					if (cardData.Count < deleteCount)
					{
						PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了(InnData.DeleteTargetPartyBagCards)");
					}
					cardData.Count -= deleteCount;
					if (cardData.Count == 0)
					{
						// 配列から消して......
						this.CardIndexDatas.RemoveAt(cardIndex);
						this.WidCards.RemoveAt(cardIndex);

						// セーブを削除する前に....
						String path = FilePath.GetNameWithWid(this.TempFolder, cardData.RenamedName);
						try
						{
							File.Delete(path);
						}
						catch
						{
							PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了");
						}
						break;
					}
				}
			}
		}

		private void DeleteTargetCurrentPartyBagCards(int cardIndex)
		{
			// Current party only, and no party file is written; returns early when the card has no
			// copies or the bag holds none.
			CardIndexData cardData = this.CardIndexDatas[cardIndex];
			if (this.GetCardCount(cardData.Name, cardData.Expression) == 0)
				return;

			// 作成中の物はEnd()の時点で登録させる
			uint deleteCount = 0;

			PartyData pd = this.CurrentParty;
			List<RenamedCardData> renamedList = pd.BagCards;
			for (int index = renamedList.Count - 1; index >= 0; index--)
			{
				RenamedCardData rCard = renamedList[index];
				if (rCard.RenamedName == cardData.RenamedName)
				{
					renamedList.Remove(rCard);
					deleteCount++;
				}
			}

			if (deleteCount == 0)
				return;

			if (cardData.Count < deleteCount)
			{
				PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了(InnData.DeleteTargetPartyBagCards)");
			}
			cardData.Count -= deleteCount;
			if (cardData.Count == 0)
			{
				// 配列から消して......
				this.CardIndexDatas.RemoveAt(cardIndex);
				this.WidCards.RemoveAt(cardIndex);

				// セーブを削除する前に....
				String path = FilePath.GetNameWithWid(this.TempFolder, cardData.RenamedName);
				try
				{
					File.Delete(path);
				}
				catch
				{
					PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了");
				}

				return;
			}
		}

		private void DeleteTargetCurrentPartyBagCards(int cardIndex, uint cCount)
		{
			CardIndexData cardData = this.CardIndexDatas[cardIndex];

			// Like the overload above, limited to cCount entries.
			uint count = cCount;

			if (this.GetCardCount(cardData.Name, cardData.Expression) == 0)
				return;

			// 作成中の物はEnd()の時点で登録させる
			uint deleteCount = 0;

			PartyData pd = this.CurrentParty;
			List<RenamedCardData> renamedList = pd.BagCards;
			for (int index = renamedList.Count - 1; index >= 0; index--)
			{
				RenamedCardData rCard = renamedList[index];
				if (rCard.RenamedName == cardData.RenamedName)
				{
					if (count > 0)
					{
						renamedList.Remove(rCard);
						deleteCount++;
						count--;
					}
					else
					{
						break;
					}
				}
			}

			if (deleteCount == 0)
				return;

			if (cardData.Count < deleteCount)
			{
				PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了(InnData.DeleteTargetPartyBagCards)");
			}
			cardData.Count -= deleteCount;
			if (cardData.Count == 0)
			{
				// 配列から消して......
				this.CardIndexDatas.RemoveAt(cardIndex);
				this.WidCards.RemoveAt(cardIndex);

				// セーブを削除する前に....
				String path = FilePath.GetNameWithWid(this.TempFolder, cardData.RenamedName);
				try
				{
					File.Delete(path);
				}
				catch
				{
					PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了");
				}

				return;
			}
		}

		/// <summary>
		/// RenamedCardか、その集合体であるRenamedCardDataからRenamedCardを削除する
		/// ポインタだから、どれで消しても整合性が取れる
		/// </summary>
		public void DeleteRenamedCardData(List<RenamedCardData> renamedCards, RenamedCardData rcard)
		{
			// The lookup runs before removal because the index entry has to be known to lower its
			// Count. When Count reaches 0, the entry and its WidCard are removed with List.Remove
			// and the temp wid file is deleted.
			IndexCardData indCard = this.FindIndexedCardData(rcard.RenamedName);
			CardIndexData cardData = indCard.CardData;

			// 単純にLISTの方は削除できるけど
			renamedCards.Remove(rcard);

			// このカードのIndexが存在しなかったらたどる道ないよね
			if (cardData == null)
				return;

			cardData.Count--;

			if (cardData.Count == 0)
			{
				// IndexedCardData中のカード情報を削除
				this.CardIndexDatas.Remove(cardData);
				this.WidCards.Remove(indCard.WidData);
				try
				{
					File.Delete(FilePath.GetNameWithWid(this.TempFolder, rcard.RenamedName));
				}
				catch
				{
					PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了");
				}
			}
		}

		/// <summary>
		/// 宿箱のカードをひとつ削除する。
		/// ただし、Renamed側は残される。
		/// </summary>
		/// <returns>なければfalse</returns>
		public bool DeleteRenamedCard(List<RenamedCardData> renamedCards, WidCard card)
		{
			// Removes the first entry whose index entry matches the card's kind, name and
			// expression; returning right after the removal keeps the foreach from continuing over
			// the changed list. Returns false when no entry matches.
			foreach (RenamedCardData r in renamedCards)
			{
				IndexCardData indCard = this.FindIndexedCardData(r.RenamedName);
				CardIndexData cardData = indCard.CardData;

				if (cardData != null)
				{
					if ((cardData.CardKind == CardIndexData.Kind.item && card.WidID == WidIDtype.アイテム) ||
						(cardData.CardKind == CardIndexData.Kind.skill && card.WidID == WidIDtype.スキル) ||
						cardData.CardKind == CardIndexData.Kind.beast && card.WidID == WidIDtype.召喚獣)
					{
						if (cardData.Name == card.CardName && cardData.Expression == card.Expression)
						{
							renamedCards.Remove(r);
							cardData.Count--;

							if (cardData.Count == 0)
							{
								// IndexedCardData中のカード情報を削除
								this.CardIndexDatas.Remove(cardData);
								this.WidCards.Remove(indCard.WidData);
								try
								{
									File.Delete(FilePath.GetNameWithWid(this.TempFolder, cardData.RenamedName));
								}
								catch
								{
									PartyMaker.EVNEVIOErrorMessage("カードの削除に失敗。強制終了");
								}
							}
							return true;
						}
					}
				}
			}
			return false;
		}
		#endregion

		#region private メソッド、列挙体
		/// <summary>
		/// 宿箱のカードの場所を入れ替える
		/// </summary>
		/// <param name="oldIndex">元の場所の番号</param>
		/// <param name="newIndex">先の場所の番号</param>
		public void SwapCard(int oldIndex, int newIndex)
		{
			this.SwapRenamedCard(this.BankBoxCards, oldIndex, newIndex);
		}

		public void SwapPartyBagCard(int oldIndex, int newIndex)
		{
			this.SwapRenamedCard(this.CurrentParty.BagCards, oldIndex, newIndex);
		}

		/// <summary>
		/// 指定のリストの指定の場所を入れ替える
		/// </summary>
		/// <param name="list">RenamedCardのリスト</param>
		/// <param name="oldIndex">入れ替え元のカードを示す、そのリスト中の列挙番号</param>
		/// <param name="newIndex">入れ替え先のカードを示す、そのリスト中の列挙番号</param>
		private void SwapRenamedCard(List<RenamedCardData> list, int oldIndex, int newIndex)
		{
			// Both indices have to be valid positions in the list.
			RenamedCardData temp = list[newIndex];

			list[newIndex] = list[ oldIndex ];
			list[ oldIndex ] = temp;
		}

		/// <summary>
		/// 宿のカードを移動する
		/// </summary>
		/// <param name="oldIndex">移動元のリスト番号</param>
		/// <param name="insertPos">挿入ラインの番号。1~Count</param>
		public void MoveCard(int oldIndex, int insertPos)
		{
			this.MoveRenamedCard(this.BankBoxCards, oldIndex, insertPos);
		}

		/// <summary>
		/// パーティーのカードを移動する
		/// </summary>
		/// <param name="oldIndex">移動元のリスト番号</param>
		/// <param name="insertPos">挿入ラインの番号。1~Count</param>
		public void MovePartyBagCard(int oldIndex, int insertPos)
		{
			this.MoveRenamedCard(this.CurrentParty.BagCards, oldIndex, insertPos);
		}

		/// <summary>
		/// 指定のリストのカードを挿入ラインに移動する
		/// </summary>
		/// <param name="list">RenamedCardのリスト</param>
		/// <param name="oldIndex">移動元のカードを示す、そのリスト中の列挙番号</param>
		/// <param name="insertPos">挿入ラインの番号</param>
		private void MoveRenamedCard(List<RenamedCardData> list, int oldIndex, int insertPos)
		{
			// insertPos is a gap between elements, 0 to Count. Example: [A,B,C,D] with oldIndex 0
			// and insertPos 3: the gap drops to 2 because removing A shifts later elements, giving
			// [B,C,A,D]. Gaps directly before or after the element mean no move.
			if (insertPos == oldIndex || insertPos == oldIndex + 1)
				return;
			if (insertPos > oldIndex)
				insertPos--;

			RenamedCardData temp = list[oldIndex];

			list.RemoveAt(oldIndex);

			if (insertPos < list.Count)
			{
				list.Insert(insertPos, temp);
			}
			else
			{
				list.Add(temp);
			}
		}

		/// <summary>
		/// カードを移動する
		/// </summary>
		/// <param name="oldIndex">移動元のリスト中の番号。（-1）=装備の最後尾 （-読込アイテム合計-1）=アンロック済みの最後尾　（箱では無効）</param>
		/// <param name="newIndex">入れ替え先のカードを示す、そのリスト中の列挙番号。（-1）=装備の最後尾 （-読込アイテム合計-1）=アンロック済みの最後尾　（箱では無効）</param>
		/// <returns>装備枚数がMaxならfalse</returns>
		public bool SwapCharacterCard(int charNoOld, int charNoNew, 手札種類 tefuda, int oldIndex, int newIndex)
		{
			// Moves or swaps one hand card between two members of CurrentParty. A negative index
			// marks the receiving side: -1 appends, -k-2 inserts at position k, and values below
			// -1 minus the list's Count append. Example: with 4 cards in the receiving list, -3
			// inserts at position 1.
			CharacterData CharaOld = this.CurrentParty.Characters[charNoOld];
			CharacterData CharaNew = this.CurrentParty.Characters[charNoNew];
			int maxCountOld = (int)CharaOld.GetMaxHandCard(tefuda);
			int maxCountNew = (int)CharaNew.GetMaxHandCard(tefuda);
			List<WidCard> handList1 = this.GetCardTypeList(CharaOld, tefuda);
			List<WidCard> handList2 = this.GetCardTypeList(CharaNew, tefuda);

			// 枚数チェック
			if (oldIndex < 0)	// インベントリにあるので...
			{
				// The capacity check applies only between different members; moving within one
				// member never changes its count.
				if (charNoOld != charNoNew && maxCountOld == handList1.Count)
					return false;
			}

			WidCard temp;
			// どうパターンへの対応をしていくのか分からないので、複数の場所に同じ処理が出てくるけど一個にまとめない
			if (oldIndex < 0)	// 在庫から持ってくるという意味
			{
				temp = handList2[newIndex];

				// 移民したらただの在庫にする
				if (charNoOld != charNoNew)
				{
					// A card that changes owner loses HoldCard.
					temp.HoldCard = false;
				}

				handList2.RemoveAt(newIndex);

				if (oldIndex == -1 || oldIndex < -1 - handList1.Count)
				{
					handList1.Add(temp);
				}
				else
				{
					handList1.Insert(-oldIndex - 2, temp);
				}
			}
			else
			{
				if (newIndex < 0)	// 在庫の位置は変わらない
				{
					if (charNoOld != charNoNew && maxCountNew == handList2.Count)
						return false;

					temp = handList1[oldIndex];

					// 移民したらただの在庫にする
					if (charNoOld != charNoNew)
					{
						temp.HoldCard = false;
					}

					handList1.RemoveAt(oldIndex);

					if (newIndex == -1 || newIndex < -1 - handList2.Count)
					{
						handList2.Add(temp);
					}
					else
					{
						handList2.Insert(-newIndex - 2, temp);
					}
				}
				else
				{
					// Both indices valid: the cards trade places with no capacity check, since
					// each list keeps its count.
					WidCard temp1 = handList1[oldIndex];
					WidCard temp2 = handList2[newIndex];

					// 移民したらただの在庫にする
					if (charNoOld != charNoNew)
					{
						temp1.HoldCard = false;
						temp2.HoldCard = false;
					}

					handList1[oldIndex] = temp2;
					handList2[newIndex] = temp1;
				}
			}

			// ここでスキルの使用回数も調整しておく
			if (tefuda == 手札種類.所持スキル)
			{
				// Skill changes trigger Util3.SetAllSkillRecover on both members.
				Util3.SetAllSkillRecover(CharaOld);
				Util3.SetAllSkillRecover(CharaNew);
			}

			return true;
		}

		/// <summary>
		/// 2宿間の移動
		/// </summary>
		/// <param name="oIndex">他宿箱の番号。（-1）=他宿箱へ</param>
		/// <param name="cIndex">宿箱の番号。（-1）=宿箱へ</param>
		public void SwapOtherInnCardAndCard(int oIndex, int cIndex)
		{
			// oIndex -1 sends bank box card cIndex to the other inn, cIndex -1 brings other-inn
			// card oIndex here, and both set exchange them. Each move copies the card with
			// CardToCarry, removes it from the source inn's index and adds it to the target's.
			if (oIndex == -1)	// 在庫からインベントリへの場合
			{
				// 基本的にソートする上と下を入れ替えながら台場所を目的地に合わせていくので、
				// 以下の方法で入れ替えを行う。
				RenamedCardData targetCard = this.BankBoxCards[cIndex];
				IndexCardData originalCard = this.FindIndexedCardData(targetCard);
				// ItemData comes from the RenamedCardData overload and carries this copy's use
				// count.
				WidCard tempWidCard = CardToCarry(originalCard, originalCard.ItemData.UseCount);

				this.DeleteRenamedCardData(this.BankBoxCards, this.BankBoxCards[cIndex]);
				this.OtherInn.AddRenamedCardData(this.OtherInn.BankBoxCards, tempWidCard, 1);
			}
			else
			{
				if (cIndex == -1)	// インベントリから在庫への場合
				{
					RenamedCardData targetCard = this.OtherInn.BankBoxCards[oIndex];
					IndexCardData originalCard = this.OtherInn.FindIndexedCardData(targetCard);
					WidCard tempWidCard = CardToCarry(originalCard, originalCard.ItemData.UseCount);

					this.OtherInn.DeleteRenamedCardData(this.OtherInn.BankBoxCards, this.OtherInn.BankBoxCards[oIndex]);
					this.AddRenamedCardData(this.BankBoxCards, tempWidCard, 1);
				}
				else	// 在庫から在庫への場合
				{
					RenamedCardData otherCard = this.OtherInn.BankBoxCards[oIndex];
					IndexCardData otherOriginalCard = this.OtherInn.FindIndexedCardData(otherCard);
					WidCard otherWidCard = CardToCarry(otherOriginalCard, otherOriginalCard.ItemData.UseCount);

					this.OtherInn.DeleteRenamedCardData(this.OtherInn.BankBoxCards, this.OtherInn.BankBoxCards[oIndex]);

					RenamedCardData targetCard = this.BankBoxCards[cIndex];
					IndexCardData originalCard = this.FindIndexedCardData(targetCard);
					WidCard tempWidCard = CardToCarry(originalCard, originalCard.ItemData.UseCount);

					this.DeleteRenamedCardData(this.BankBoxCards, this.BankBoxCards[cIndex]);
					this.OtherInn.AddRenamedCardData(this.OtherInn.BankBoxCards, tempWidCard, 1);
					this.AddRenamedCardData(this.BankBoxCards, otherWidCard, 1);

					// The added card lands at the end, and adjacent swaps move it back to cIndex.
					// Example: box [A,B,C], cIndex 1: removing B gives [A,C], adding X gives
					// [A,C,X], one swap gives [A,X,C].
					for (int j = this.BankBoxCards.Count - 1; j > cIndex; j--)
					{
						RenamedCardData item = this.BankBoxCards[j];

						this.BankBoxCards[j] = this.BankBoxCards[j - 1];
						this.BankBoxCards[j - 1] = item;
					}

					RenamedCardData temp2;
					// Same repositioning for the other inn's box at oIndex.
					for (int j = this.OtherInn.BankBoxCards.Count - 1; j > oIndex; j--)
					{
						temp2 = this.OtherInn.BankBoxCards[j];

						this.OtherInn.BankBoxCards[j] = this.OtherInn.BankBoxCards[j - 1];
						this.OtherInn.BankBoxCards[j - 1] = temp2;
					}
				}
			}
		}

		/// <summary>
		/// パーティー準備室箱と宿箱の間の移動を行うメソッド。
		/// 上下に関係なく変更は実質不可能（処理変更しないと）
		/// </summary>
		/// <param name="oIndex">パーティー準備室箱の番号。（-1）=パーティー準備室箱へ</param>
		/// <param name="cIndex">宿箱の番号。（-1）=宿箱へ</param>
		public void SwapPartyBagCardAndCard(int oIndex, int cIndex)
		{
			// Same scheme between CurrentParty.BagCards (oIndex) and the bank box (cIndex), within
			// this inn's index.
			if(oIndex == -1)	// 箱から在庫への場合
			{
				// 基本的にソートする上と下を入れ替えながら台場所を目的地に合わせていくので、
				// 以下の方法で入れ替えを行う。
				RenamedCardData targetCard = this.BankBoxCards[cIndex];
				IndexCardData originalCard = this.FindIndexedCardData(targetCard);
				WidCard tempWidCard = CardToCarry(originalCard, originalCard.ItemData.UseCount);

				this.DeleteRenamedCardData(this.BankBoxCards, this.BankBoxCards[cIndex]);
				this.AddRenamedCardData(this.CurrentParty.BagCards, tempWidCard, 1);
			}
			else
			{
				if (cIndex == -1)	// 在庫から箱への場合
				{
					RenamedCardData targetCard = this.CurrentParty.BagCards[oIndex];
					IndexCardData originalCard = this.FindIndexedCardData(targetCard);
					WidCard tempWidCard = CardToCarry(originalCard, originalCard.ItemData.UseCount);

					this.DeleteRenamedCardData(this.CurrentParty.BagCards, this.CurrentParty.BagCards[oIndex]);
					this.AddRenamedCardData(this.BankBoxCards, tempWidCard, 1);
				}
				else	// 在庫から在庫への場合
				{
					RenamedCardData bagCard = this.CurrentParty.BagCards[oIndex];
					IndexCardData bagOriginalCard = this.FindIndexedCardData(bagCard);
					WidCard bagWidCard = CardToCarry(bagOriginalCard, bagOriginalCard.ItemData.UseCount);

					this.DeleteRenamedCardData(this.CurrentParty.BagCards, this.CurrentParty.BagCards[oIndex]);

					RenamedCardData targetCard = this.BankBoxCards[cIndex];
					IndexCardData originalCard = this.FindIndexedCardData(targetCard);
					WidCard tempWidCard = CardToCarry(originalCard, originalCard.ItemData.UseCount);

					this.DeleteRenamedCardData(this.BankBoxCards, this.BankBoxCards[cIndex]);
					this.AddRenamedCardData(this.CurrentParty.BagCards, tempWidCard, 1);
					this.AddRenamedCardData(this.BankBoxCards, bagWidCard, 1);

					for (int j = this.BankBoxCards.Count - 1; j > cIndex; j--)
					{
						RenamedCardData item = this.BankBoxCards[j];

						this.BankBoxCards[j] = this.BankBoxCards[j - 1];
						this.BankBoxCards[j - 1] = item;
					}

					RenamedCardData temp2;
					for (int j = this.CurrentParty.BagCards.Count - 1; j > oIndex; j--)
					{
						temp2 = this.CurrentParty.BagCards[j];

						this.CurrentParty.BagCards[j] = this.CurrentParty.BagCards[j - 1];
						this.CurrentParty.BagCards[j - 1] = temp2;
					}
				}
			}
		}

		public bool SwapCharacterCardAndCard(int charNo, 手札種類 tefuda, int oIndex, int cIndex)
		{
			// Moves cards between member charNo's hand list chosen by tefuda and the bank box:
			// oIndex -1 takes bank card cIndex into the hand, cIndex -1 returns hand card oIndex,
			// and both set exchange them.
			CharacterData CharaCd = this.CurrentParty.Characters[charNo];
			List<WidCard> handList = this.GetCardTypeList(CharaCd, tefuda);

			if (oIndex == -1)	// 在庫からインベントリへの場合
			{
				int maxCount = (int)CharaCd.GetMaxHandCard(tefuda);
				// A full hand refuses the card before anything changes, returning false.
				if (handList.Count >= maxCount)
					return false;

				// 基本的にソートする上と下を入れ替えながら台場所を目的地に合わせていくので、
				// 以下の方法で入れ替えを行う。
				RenamedCardData targetCard = this.BankBoxCards[cIndex];
				IndexCardData originalCard = this.FindIndexedCardData(targetCard);
				// The hand gets a fresh WidCard copied from the indexed one and typed by tefuda;
				// items also take the bank copy's remaining uses.
				WidCard tempWidCard = new WidCard(originalCard.WidData);
				switch (tefuda)
				{
					case 手札種類.所持スキル:
						tempWidCard.SetCardType(WidIDtype.スキル);
						break;
					case 手札種類.所持アイテム:
						tempWidCard.SetCardType(WidIDtype.アイテム);
						tempWidCard.ItemRemainUseCount = originalCard.ItemData.UseCount;	// 使用回数のせっていも
						break;
					case 手札種類.所有召喚獣:
						tempWidCard.SetCardType(WidIDtype.召喚獣);
						break;
				}

				this.DeleteRenamedCardData(this.BankBoxCards, this.BankBoxCards[cIndex]);
				handList.Add(tempWidCard);
			}
			else
			{
				// 在庫の変更はない
				if (cIndex == -1)	// インベントリから在庫への場合
				{
					WidCard tempWidCard = handList[oIndex];
					tempWidCard.HoldCard = false;	// 在庫は無期限なのでここで解く

					handList.RemoveAt(oIndex);
					AddRenamedCardData(this.BankBoxCards, tempWidCard, 1);
				}
				else	// 在庫から在庫への場合
				{
					RenamedCardData targetCard = this.BankBoxCards[cIndex];
					IndexCardData originalCard = this.FindIndexedCardData(targetCard);
					WidCard tempWidCard = new WidCard(originalCard.WidData);
					switch (tefuda)
					{
						case 手札種類.所持スキル:
							tempWidCard.SetCardType(WidIDtype.スキル);
							break;
						case 手札種類.所持アイテム:
							tempWidCard.SetCardType(WidIDtype.アイテム);
							tempWidCard.ItemRemainUseCount = originalCard.ItemData.UseCount;	// 使用回数のせっていも
							break;
						case 手札種類.所有召喚獣:
							tempWidCard.SetCardType(WidIDtype.召喚獣);
							break;
					}

					this.DeleteRenamedCardData(this.BankBoxCards, this.BankBoxCards[cIndex]);

					WidCard hCard = handList[oIndex];
					hCard.HoldCard = false;
					handList.RemoveAt(oIndex);
					// The bank card takes the hand card's position, so the hand keeps its order
					// and count.
					handList.Insert(oIndex, tempWidCard);

					this.AddRenamedCardData(this.BankBoxCards, hCard, 1);

					// ソートする上と下を入れ替えながら台場所を目的地に合わせていくので、
					for (int j = this.BankBoxCards.Count - 1; j > cIndex; j--)
					{
						// Moves the returned hand card from the end of the box back to cIndex.
						RenamedCardData item = this.BankBoxCards[j];

						this.BankBoxCards[j] = this.BankBoxCards[j - 1];
						this.BankBoxCards[j - 1] = item;
					}
				}
			}

			// ここでスキルの使用回数も調整しておく
			if (tefuda == 手札種類.所持スキル)
			{
				Util3.SetAllSkillRecover(CharaCd);
			}

			return true;
		}

		/// <summary>
		/// キャラクターのカードを全部宿箱に入れる。
		/// </summary>
		/// <param name="charNo">キャラクターの番号</param>
		public void MoveAllCharacterCardToYado(int charNo)
		{
			CharacterData CharaCd = this.CurrentParty.Characters[charNo];

			// 直接操作をかきます。
			// パーティーも直なのだから、使っていいでしょう。
			// 上から削除していかないと、Indexが整合取れなくなるから後ろからね。
			for(int i = CharaCd.Skills.Count - 1 ; i >= 0 ; i--)
			{
				// Passing cIndex -1 selects the return branch, so the capacity check never stops
				// these moves.
				SwapCharacterCardAndCard(charNo, 手札種類.所持スキル, i, -1);
			}

			// 上から削除していかないと、Indexが整合取れなくなるから後ろからね。
			for (int i = CharaCd.Items.Count - 1; i >= 0; i--)
			{
				SwapCharacterCardAndCard(charNo, 手札種類.所持アイテム, i, -1);
			}
			for (int i = CharaCd.Beasts.Count - 1; i >= 0; i--)
			{
				SwapCharacterCardAndCard(charNo, 手札種類.所有召喚獣, i, -1);
			}
		}

		/// <summary>
		/// パーティー準備室箱との移動も行うメソッド。
		/// 上下に関係なく変更は実質不可能（処理変更しないと）
		/// </summary>
		public bool SwapCharacterCardAndPartyBagCard(int charNo, 手札種類 tefuda, int oIndex, int cIndex)
		{
			// Party-bag counterpart of SwapCharacterCardAndCard; here the capacity check in the
			// take branch runs after the copy is built but still before the bag entry is removed.
			CharacterData CharaCd = this.CurrentParty.Characters[charNo];
			List<WidCard> handList = this.GetCardTypeList(CharaCd, tefuda);

			if (oIndex == -1)	// 在庫からインベントリへの場合
			{
				// 基本的にソートする上と下を入れ替えながら台場所を目的地に合わせていくので、
				// 以下の方法で入れ替えを行う。
				RenamedCardData targetCard = this.CurrentParty.BagCards[cIndex];
				IndexCardData originalCard = this.FindIndexedCardData(targetCard);
				WidCard tempWidCard = new WidCard(originalCard.WidData);
				switch (tefuda)
				{
					case 手札種類.所持スキル:
						tempWidCard.SetCardType(WidIDtype.スキル);
						break;
					case 手札種類.所持アイテム:
						tempWidCard.SetCardType(WidIDtype.アイテム);
						tempWidCard.ItemRemainUseCount = originalCard.ItemData.UseCount;	// 使用回数のせっていも
						break;
					case 手札種類.所有召喚獣:
						tempWidCard.SetCardType(WidIDtype.召喚獣);
						break;
				}

				int maxCount = (int)CharaCd.GetMaxHandCard(tefuda);
				if (handList.Count >= maxCount)
					return false;

				this.DeleteRenamedCardData(this.CurrentParty.BagCards, this.CurrentParty.BagCards[cIndex]);
				handList.Add(tempWidCard);
			}
			else
			{
				// 在庫の変更はない
				if (cIndex == -1)	// インベントリから在庫への場合
				{
					WidCard tempWidCard = handList[oIndex];
					tempWidCard.HoldCard = false;	// 在庫は無期限なのでここで解く

					handList.RemoveAt(oIndex);
					AddRenamedCardData(this.CurrentParty.BagCards, tempWidCard, 1);
				}
				else	// 在庫から在庫への場合
				{
					RenamedCardData targetCard = this.CurrentParty.BagCards[cIndex];
					IndexCardData originalCard = this.FindIndexedCardData(targetCard);
					WidCard tempWidCard = new WidCard(originalCard.WidData);
					switch (tefuda)
					{
						case 手札種類.所持スキル:
							tempWidCard.SetCardType(WidIDtype.スキル);
							break;
						case 手札種類.所持アイテム:
							tempWidCard.SetCardType(WidIDtype.アイテム);
							tempWidCard.ItemRemainUseCount = originalCard.ItemData.UseCount;	// 使用回数のせっていも
							break;
						case 手札種類.所有召喚獣:
							tempWidCard.SetCardType(WidIDtype.召喚獣);
							break;
					}

					this.DeleteRenamedCardData(this.CurrentParty.BagCards, this.CurrentParty.BagCards[cIndex]);

					WidCard hCard = handList[oIndex];
					hCard.HoldCard = false;
					handList.RemoveAt(oIndex);
					handList.Insert(oIndex, tempWidCard);

					this.AddRenamedCardData(this.CurrentParty.BagCards, hCard, 1);

					// ソートする上と下を入れ替えながら台場所を目的地に合わせていくので、
					for (int j = this.CurrentParty.BagCards.Count - 1; j > cIndex; j--)
					{
						RenamedCardData item = this.CurrentParty.BagCards[j];

						this.CurrentParty.BagCards[j] = this.CurrentParty.BagCards[j - 1];
						this.CurrentParty.BagCards[j - 1] = item;
					}
				}
			}

			// ここでスキルの使用回数も調整しておく
			if (tefuda == 手札種類.所持スキル)
			{
				Util3.SetAllSkillRecover(CharaCd);
			}

			return true;
		}

		/// <summary>
		/// キャラクターのカードを全部パーティー準備室に入れる。
		/// </summary>
		/// <param name="charNo">キャラクターの番号</param>
		public void MoveAllCharacterCardToPartyBag(int charNo)
		{
			CharacterData CharaCd = this.CurrentParty.Characters[charNo];

			// 直接操作をかきます。
			// パーティーも直なのだから、使っていいでしょう。
			// 上から削除していかないと、Indexが整合取れなくなるから後ろからね。
			for (int i = CharaCd.Skills.Count - 1; i >= 0; i--)
			{
				// Same return-branch calls, sending every hand card to the party bag.
				SwapCharacterCardAndPartyBagCard(charNo, 手札種類.所持スキル, i, -1);
			}

			// 上から削除していかないと、Indexが整合取れなくなるから後ろからね。
			for (int i = CharaCd.Items.Count - 1; i >= 0; i--)
			{
				SwapCharacterCardAndPartyBagCard(charNo, 手札種類.所持アイテム, i, -1);
			}
			for (int i = CharaCd.Beasts.Count - 1; i >= 0; i--)
			{
				SwapCharacterCardAndPartyBagCard(charNo, 手札種類.所有召喚獣, i, -1);
			}
		}

		/// <summary>
		/// キャラクターからリストを取り出す
		/// </summary>
		public List<WidCard> GetCardTypeList(CharacterData cd, 手札種類 tefuda)
		{
			// Returns the character's own list, so callers' changes apply to the character
			// directly; an unknown tefuda gives null after a message.
			List<WidCard> returnList;
			// ここで該当するListを捕まえてくる
			switch (tefuda)
			{
				case 手札種類.所持スキル:
					returnList = cd.Skills;
					break;
				case 手札種類.所持アイテム:
					returnList = cd.Items;
					break;
				case 手札種類.所有召喚獣:
					returnList = cd.Beasts;
					break;
				default:
					PartyMaker.EVNEVIOErrorMessage("ありえない手札種類です。（InnData:GetCardTypeList）");
					return null;
			}

			return returnList;
		}

		/// <summary>
		/// 宿箱かパーティー準備室箱のカードを指定の形にソートする
		/// </summary>
		/// <param name="sortObject">ソートする箱</param>
		/// <param name="sortType">並べる順番</param>
		public void SortCards(ソート対象 sortObject, ソート種類 sortType)
		{
			// ここで選択対象のリストを引っ張ってくる
			List<RenamedCardData> renamed;
			// Any value other than 宿箱 sorts the current party's bag.
			if (sortObject == ソート対象.宿箱)
			{
				renamed = this.BankBoxCards;
			}
			else
			{
				renamed = this.CurrentParty.BagCards;
			}

			// Entries are split by the kind of their WidCard into items, skills and beasts, each
			// with a parallel list of lookups that carry the names used for comparison.
			List<RenamedCardData> sorted1 = new List<RenamedCardData>();
			List<RenamedCardData> sorted2 = new List<RenamedCardData>();
			List<RenamedCardData> sorted3 = new List<RenamedCardData>();
			List<IndexCardData> indexe1 = new List<IndexCardData>();
			List<IndexCardData> indexe2 = new List<IndexCardData>();
			List<IndexCardData> indexe3 = new List<IndexCardData>();

			// 種類に合わせて分類していく
			foreach (RenamedCardData item in renamed)
			{
				// 種類分けをしながらWidふぁいるも抜いておく
				IndexCardData temp = this.FindIndexedCardData(item);
				if (temp.Index == -1)
				{
					PartyMaker.EVNEVIOErrorMessage("カード情報が取得できません（ソート）");
				}
				switch (temp.WidData.WidID)
				{
					case WidIDtype.アイテム:
						sorted1.Add(item);
						indexe1.Add(temp);
						break;
					case WidIDtype.スキル:
						sorted2.Add(item);
						indexe2.Add(temp);
						break;
					case WidIDtype.召喚獣:
						sorted3.Add(item);
						indexe3.Add(temp);
						break;
					default:
						PartyMaker.EVNEVIOErrorMessage("カード種類が設定されていません（ソート）");
						break;
				}
			}

			// ソート。箱作成時にも呼ばれるので、シェーカーソートにしておく
			for (int i = sorted1.Count - 1; i > 0; i--)
			{
				// Bubble sort by card name with string.CompareTo; only strictly greater names are
				// swapped, so equal names keep their order, and the lookup list is swapped in step
				// so names stay matched to entries.
				for (int j = 0; j < i; j++)
				{
					if (indexe1[j].WidData.CardName.CompareTo(indexe1[j + 1].WidData.CardName) > 0)
					{
						RenamedCardData temp = sorted1[j];
						sorted1[j] = sorted1[j + 1];
						sorted1[j + 1] = temp;

						// インデックスは比較で使っただけなので、整合を取るためにそのまま捨てるのではいけない。
						IndexCardData temp2 = indexe1[j];
						indexe1[j] = indexe1[j + 1];
						indexe1[j + 1] = temp2;
					}
				}
			}
			for (int i = sorted2.Count - 1; i > 0; i--)
			{
				for (int j = 0; j < i; j++)
				{
					if (indexe2[j].WidData.CardName.CompareTo(indexe2[j + 1].WidData.CardName) > 0)
					{
						RenamedCardData temp = sorted2[j];
						sorted2[j] = sorted2[j + 1];
						sorted2[j + 1] = temp;

						// インデックスは比較で使っただけなので、整合を取るためにそのまま捨てるのではいけない。
						IndexCardData temp2 = indexe2[j];
						indexe2[j] = indexe2[j + 1];
						indexe2[j + 1] = temp2;
					}
				}
			}
			for (int i = sorted3.Count - 1; i > 0; i--)
			{
				for (int j = 0; j < i; j++)
				{
					if (indexe3[j].WidData.CardName.CompareTo(indexe3[j + 1].WidData.CardName) > 0)
					{
						RenamedCardData temp = sorted3[j];
						sorted3[j] = sorted3[j + 1];
						sorted3[j + 1] = temp;

						// インデックスは比較で使っただけなので、整合を取るためにそのまま捨てるのではいけない。
						IndexCardData temp2 = indexe3[j];
						indexe3[j] = indexe3[j + 1];
						indexe3[j + 1] = temp2;
					}

				}
			}

			// 元のリストをクリア
			renamed.Clear();

			// 順番に再度入れ込む
			switch (sortType)
			{
				// The three sorted groups are appended in the order the sort type names, refilling
				// the same list object.
				case ソート種類.アイテム_スキル_召喚獣:
					renamed.AddRange(sorted1);
					renamed.AddRange(sorted2);
					renamed.AddRange(sorted3);
					break;
				case ソート種類.アイテム_召喚獣_スキル:
					renamed.AddRange(sorted1);
					renamed.AddRange(sorted3);
					renamed.AddRange(sorted2);
					break;
				case ソート種類.スキル_召喚獣_アイテム:
					renamed.AddRange(sorted2);
					renamed.AddRange(sorted3);
					renamed.AddRange(sorted1);
					break;
				case ソート種類.スキル_アイテム_召喚獣:
					renamed.AddRange(sorted2);
					renamed.AddRange(sorted1);
					renamed.AddRange(sorted3);
					break;
				case ソート種類.召喚獣_アイテム_スキル:
					renamed.AddRange(sorted3);
					renamed.AddRange(sorted1);
					renamed.AddRange(sorted2);
					break;
				case ソート種類.召喚獣_スキル_アイテム:
					renamed.AddRange(sorted3);
					renamed.AddRange(sorted2);
					renamed.AddRange(sorted1);
					break;
				default:
					PartyMaker.EVNEVIOErrorMessage("ありえない列挙型値です（ソート）");
					break;
			}
		}

		/// <summary>
		/// このメソッドは、パーティーリストに集積された棚も消さないと広がりまくるので、
		/// 一度情報を削除してからパーティーを作成するメソッドを追加したらいいと思う
		/// </summary>
		public void MakeShelf()
		{
			// 宿の箱からコピーしておく
			List<RenamedCardData> newList = new List<RenamedCardData>(this.BankBoxCards.ToArray());

			//--------宿箱の整理-------
			// 種類ごとにリストを作る
			List<RenamedCardData> list1 = new List<RenamedCardData>();
			// Empties the bank box into shelf parties: entries are classified by kind and removed
			// from the box, while their indexed WidCards go into box characters.
			List<RenamedCardData> list2 = new List<RenamedCardData>();
			List<RenamedCardData> list3 = new List<RenamedCardData>();
			List<IndexCardData> index1 = new List<IndexCardData>();
			List<IndexCardData> index2 = new List<IndexCardData>();
			List<IndexCardData> index3 = new List<IndexCardData>();

			// 種類に合わせて分類していく
			foreach (RenamedCardData item in newList)
			{
				// 種類分けをしつつ宿箱から出しておく
				IndexCardData temp = this.FindIndexedCardData(item);
				if (temp.Index == -1)
				{
					PartyMaker.EVNEVIOErrorMessage("カード情報が取得できません（ソート）");
				}

				switch (temp.WidData.WidID)
				{
					case WidIDtype.アイテム:
						list1.Add(item);
						index1.Add(temp);
						break;
					case WidIDtype.スキル:
						list2.Add(item);
						index2.Add(temp);
						break;
					case WidIDtype.召喚獣:
						list3.Add(item);
						index3.Add(temp);
						break;
					default:
						PartyMaker.EVNEVIOErrorMessage("カード種類が設定されていません（ソート）");
						break;
				}

				// 宿箱から削除する
				this.DeleteRenamedCardData(this.BankBoxCards, item);
			}
			//--------宿箱の整理-------

			// ソートは行わず、まとめたままパーティー作成に回す

			//ここからパーティーに分けた集団ができていく
			int list1Count = list1.Count;
			int list2Count = list2.Count;
			int list3Count = list3.Count;
			// max is the largest of the three kind counts.
			int max = 0;
			// list１=100 list2=100 list3=８０のとき、100の方
			if (list1Count >= list2Count)
			{
				if (list1Count >= list3Count)
				{
					max = list1Count;
				}
				else
				{
					max = list3Count;
				}
			}
			else
			{
				if (list2Count >= list3Count)
				{
					max = list2Count;
				}
				else
				{
					max = list3Count;
				}
			}

			// 10ずつ入る。100個に対して符号変換するので、+9。余りが出ても+1をして良いようにする
			int needPartyNum = (int)((max + 9) / 10);

			// 6人ずつ入る
			int needSheif = (int)((needPartyNum + 5) / 6);
			// Each box holds up to 10 of each kind and each shelf party up to 6 boxes, so both
			// counts round up. Example: max 23 gives (23+9)/10 = 3 boxes and (3+5)/6 = 1 shelf; an
			// empty box gives 0 and 0, the message is shown and no shelf is made.
			if (needSheif == 0)
				PartyMaker.EVNEVIOErrorMessage("エラーです。（棚作成）");


			// CharacterDlg supplies MakeBox, which creates each box character.
			using (CharacterDlg chara = new CharacterDlg(this))
			{
				// 棚パーティを作る。全部に振り分けるまでループ
				int cBox = 0;
				for (int i = 0; i < needSheif; i++)
				{
					// 余りが６以上あるとき６個セット。余りが６未満なら余り数だけセット
					int item = needPartyNum >= 6 ? 6 : needPartyNum;

					// 棚セットを作る
					PartyData pd = new PartyData();
					for (int j = 0; j < item; j++)
					{
						// 棚箱を作って・・・
						CharacterData cd = chara.MakeBox();
						// Box cBox takes entries cBox*10 to cBox*10+9 of each kind list, so box 2
						// holds entries 20 to 29 where they exist.
						for (int k = cBox * 10; k < cBox * 10 + 10 && k < list2Count; k++)
						{
							cd.Skills.Add(index2[k].WidData);
						}
						for (int k = cBox * 10; k < cBox * 10 + 10 && k < list1Count; k++)
						{
							cd.Items.Add(index1[k].WidData);
						}
						for (int k = cBox * 10; k < cBox * 10 + 10 && k < list3Count; k++)
						{
							cd.Beasts.Add(index3[k].WidData);
						}
						pd.Characters.Add(cd);

						// もう入れた箱の分だけ進める
						cBox++;
					}

					// 棚一本分の設定
					pd.PartyName = "棚";

					// まず、リストに登録しないと位置を指定できない
					this.Parties.Add(pd);
					// The party is added to Parties before AddParyFile writes it to TempFolder.
					int partyIndex = this.GetPartyIndex(pd);
					// 棚は各自保存して、棚セット保存
					this.AddParyFile(pd);
					this.Parties[partyIndex] = pd;

					// 使った箱の分だけ引く
					needPartyNum -= 6;
					// これで箱を使い切ってしまったら終了
					if (needPartyNum <= 0)
						return;
				}
			}
		}

		/// <summary>
		/// パーティー箱、零細箱の全てを一行箱に戻す
		/// </summary>
		public void AllBoxPartyBreakUp()
		{
			// セーブデータに干渉するつもりなので、リストのコピーをしてカリカリ削る。
			List<PartyData> notCopyPDList = new List<PartyData>(this.Parties.ToArray());

			// プレイするときの箱パーティーはまだ削除しない
			notCopyPDList.Remove(this.CurrentParty);

			// Works on a snapshot without CurrentParty, so the current party survives and Parties
			// can change inside the loop. Only parties named 棚 or 箱一行 are broken up.
			foreach(PartyData pd in notCopyPDList)
			{
				if (pd.PartyName == "棚" || pd.PartyName == "箱一行")
				{
					// そのパーティーの情報を削除する
					int index = this.GetPartyIndex(pd);

					// 配列から削除して、ファイルも削除しておく
					this.DeletePartyFile(pd);
					this.Parties.RemoveAt(index);

					// PCを全部読み込んでいく
					foreach (CharacterData chara in pd.Characters)
					{
						// それぞれのPCにカードが入っているかを調べる
						// 入っていないならPCにして良い。
						if (chara.CardName == "箱")
						{
							// 棚なので、単に情報を戻してあげるだけ
							foreach (WidCard card in chara.Skills)
							{
								// そのままだと手札にして持ち込んできたので、ここでその設定を取りやめて湯ブにする。
								card.HoldCard = false;
								// Box characters (card name 箱) hand back their cards as new bank
								// box copies; any other member returns to the waiting list with a
								// new temp file.
								this.AddRenamedCardData(this.BankBoxCards, card, 1);
							}

							foreach (WidCard card in chara.Items)
							{
								// そのままだと手札にして持ち込んできたので、ここでその設定を取りやめて湯ブにする。
								card.HoldCard = false;
								this.AddRenamedCardData(this.BankBoxCards, card, 1);
							}

							foreach (WidCard card in chara.Beasts)
							{
								// そのままだと手札にして持ち込んできたので、ここでその設定を取りやめて湯ブにする。
								card.HoldCard = false;
								this.AddRenamedCardData(this.BankBoxCards, card, 1);
							}
						}
						else
						{
							// ちゃんと人だった・・・
							chara.FileName = string.Empty;

							// 新規扱いをして終了する。Index修正もこのメソッド内で自動で行われる。
							AddCharacterFile(chara);

							// リストに加えておく
							this.Characters.Add(chara);
						}
					}

					//-------------カード、お金、PCもすべて回収完了-------------
					// 箱行きカードを全部戻す
					this.BankBoxCards.AddRange(pd.BagCards);
					// 箱行きお金を全部戻す
					this.YadoMoney += pd.Money;
					// 箱行きPCは上で回収された。
				}
			}
		}

		/// <summary>
		/// 作成中のパーティーを保存する
		/// </summary>
		public void SaveCurrentPartyPrimeFile()
		{
			// Writes CurrentParty straight into the inn folder, not TempFolder; Save calls this
			// after copying temp back.
			AddPartyCommon(this.CurrentParty, this.folder);
		}

		/// <summary>
		/// パーティーリスト内にある作成中のパーティーを保存する
		/// </summary>
		public void SaveCurrentParty()
		{
			// Rewrites CurrentParty's files in TempFolder; CurrentParty has to be in Parties.
			int index = GetPartyIndex(this.CurrentParty);

			// パーティー情報の削除と追加
			this.AddParyFile(this.CurrentParty);

			this.Parties[index] = this.CurrentParty;
		}

		/// <summary>
		/// パーティー情報から自動でファイル名をつけて、PartyDataファイルとそのIndexファイルを作って保存する
		/// </summary>
		/// <param name="party">保存するパーティー情報</param>
		private void AddParyFile(PartyData party)
		{
			AddPartyCommon(party, this.tempFolder);
		}

		/// <summary>
		/// 起動時の「箱箱」パーティー登録
		/// </summary>
		/// <param name="party">保存するパーティー情報</param>
		/// <param name="yadoName">保存先の宿の名前</param>
		private void AddPrimePartyFile(PartyData party, string yadoName)
		{
			AddPartyCommon(party, FilePath.GetSystemYadoFolder() + '\\' + yadoName);
		}

		/// <summary>
		/// パーティー情報から自動でファイル名をつけて、PartyDataファイルとそのIndexファイルを作って保存する
		/// </summary>
		/// <param name="party">保存するパーティー情報</param>
		/// <param name="folderPath">保存先フォルダ</param>
		private void AddPartyCommon(PartyData party, string folderPath)
		{
			// Deletes the party's previous files first, then writes the party file and its index
			// file (same name, FilePath.ExtIndexPartyData extension) into folderPath, updating
			// FileName so the next delete finds them.
			try
			{
				// 削除すべき人を消す
				this.DeletePartyFile(party);

				String path = FilePath.GetPartyFileName(folderPath, party.PartyName);

				party.FileName = path;
				party.Write(path);

				// キャラクタのIndexは一部のデータを利用するだけなので独自の内部クラスを使用
				String indPath = System.IO.Path.ChangeExtension(path, FilePath.ExtIndexPartyData);
				PartyIndexData indCd = Util1.MakePartyIndexData(this, party);

				indCd.Write(indPath);
			}
			catch (Exception e)
			{
				PartyMaker.EVNEVIOErrorMessage("パーティ情報の書き込みに失敗：" + e.Message);
			}
		}

		private void LoadAllParty(DirectoryInfo di)
		{
			try
			{
				// ListにpartyDataを追加
				this.Parties.Clear();
				// Parties is cleared first, so a reload replaces the list; a failure midway leaves
				// the parties read so far.
				foreach (FileInfo tempFile in di.GetFiles(FilePath.MaskPartyData))
				{
					this.Parties.Add(new PartyData(tempFile.FullName));
				}
			}
			catch (Exception e)
			{
				PartyMaker.EVNEVIOErrorMessage("パーティーの読み込みに失敗しました。" + e.Message);
			}
		}

		private PartyData SelectAutoParty(String AutoPartyRenameName)
		{
			// プロパティを使って得られる動作を続ける
			String autoPartyRenamePath = this.tempFolder + '\\' + AutoPartyRenameName + FilePath.ExtPartyData;
			foreach (PartyData party in this.Parties)
			{
				// Compared by file name: the listed path and the built one may join the folder with different separators.
				if (System.IO.Path.GetFileName(party.FileName) == System.IO.Path.GetFileName(autoPartyRenamePath))
				{
					return party;
				}
			}

			PartyMaker.EVNEVIOErrorMessage("パーティーリストにパーティーは存在しません。");
			return null;
		}
		#endregion

		#region データベース操作メソッド
		/// <summary>
		/// 引数で渡したpartyDataと一致する情報をListから見つけて返すメソッド。
		/// </summary>
		/// <param name="partyData">検索したいパーティー情報</param>
		/// <returns>見つかる→配列番号  見つからない→-1</returns>
		public Int32 GetPartyIndex(PartyData partyData)
		{
			// Compares references, so an equal copy of a party is not found; not found reports and
			// returns -1.
			for(Int32 i = 0; i < this.Parties.Count ; i++)
			{
				if ((Object)Parties[i] == (Object)partyData)
				{
					return i;
				}
			}

			PartyMaker.EVNEVIOErrorMessage("パーティ情報がリスト中に見つかりません。");
			return -1;
		}

		/// <summary>
		/// 現在のパーティーを解散させて、それぞれを宿の情報に戻す
		/// </summary>
		public void BreakParty()
		{
			// リストもPCも戻してFolderを内容をいじらんといて .System直下のリストだけいじればいい。
			int index = GetPartyIndex(this.CurrentParty);
			// CurrentParty has to be in Parties. Its members become waiting characters with new
			// temp files, its money is added, and its bag entries are appended to the bank box as
			// they are, which needs no index change since Count already includes them.
			PartyData pd = this.Parties[index];

			//-------PCを戻す-------
			foreach (CharacterData cd in pd.Characters)
			{
				// 新規扱いをして終了する。Index修正もこのメソッド内で自動で行われる。
				cd.FileName = string.Empty;
				AddCharacterFile(cd);

				// それから待機リストに加える
				this.Characters.Add(cd);
			}

			//-------カード、お金、PCもすべて回収完了-------
			// 箱行きカードを全部戻す
			this.BankBoxCards.AddRange(pd.BagCards);

			// 箱行きお金を全部戻す
			this.YadoMoney += pd.Money;

			// 箱行きPCは上で回収された。

			// 配列から削除して、ファイルも削除しておく
			this.DeletePartyFile(pd);
			this.Parties.RemoveAt(index);

			// 使用パーティーを未使用者として登録しておく
			CurrentParty = null;
		}

		/// <summary>
		/// 予約パーティーを解散させて削除する
		/// </summary>
		public void BreakOtherParty(PartyData party)
		{
			//-------PCを戻す-------
			foreach (CharacterData cd in party.Characters)
			{
				// 新規扱いをして終了する。Index修正もこのメソッド内で自動で行われる。
				cd.FileName = string.Empty;
				AddCharacterFile(cd);

				// それから待機リストに加える
				this.Characters.Add(cd);
			}

			//-------カード、お金、PCもすべて回収完了-------
			// 箱行きカードを全部戻す
			this.BankBoxCards.AddRange(party.BagCards);

			// 箱行きお金を全部戻す
			this.YadoMoney += party.Money;

			// 箱行きPCは上で回収された。

			// 配列から削除して、ファイルも削除しておく
			this.DeletePartyFile(party);
			this.Parties.Remove(party);
		}

		/// <summary>
		/// 予約パーティーから任意のキャラを削除する
		/// </summary>
		public void RemoveOtherPartyChara(PartyData party, CharacterData chara)
		{
			//-------temp書き換え-------
			int index = GetPartyIndex(party);
			// The party's files are deleted and rewritten without the character, which becomes a
			// waiting character with its own temp file.
			DeletePartyFile(party);

			//-------PCを戻す-------
			// 新規扱いをして終了する。Index修正もこのメソッド内で自動で行われる。
			chara.FileName = string.Empty;
			AddCharacterFile(chara);

			// それから待機リストに加える
			this.Characters.Add(chara);

			//-------削除-------
			party.Characters.Remove(chara);
			AddParyFile(party);
			this.Parties[index] = party;
		}

		/// <summary>
		/// 全ての予約パーティーを解散させて削除する
		/// </summary>
		public void BreakAllParty(bool removeCard)
		{
			// セーブデータに干渉するつもりなので、リストのコピーをしてカリカリ削る。
			List<PartyData> notCopyPDList = new List<PartyData>(this.Parties.ToArray());

			// プレイするときの箱パーティーはまだ削除しない
			notCopyPDList.Remove(this.CurrentParty);

			// Breaks up every party but CurrentParty from a snapshot. With removeCard, each
			// member's hand cards first move into the bank box with HoldCard cleared; in both
			// cases members join the waiting list and bag entries and money return to the inn.
			foreach (PartyData pd in notCopyPDList)
			{
				// そのパーティーの情報を削除する
				int index = GetPartyIndex(pd);

				// 配列から削除して、ファイルも削除しておく
				this.DeletePartyFile(pd);
				this.Parties.RemoveAt(index);

				if (removeCard)
				{
					// PCを全部読み込んでいく
					foreach (CharacterData chara in pd.Characters)
					{
						// ちゃんと人だった・・・
						chara.FileName = string.Empty;

						foreach (WidCard card in chara.Skills)
						{
							// そのままだと手札にして持ち込んできたので、ここでその設定を取りやめて湯ブにする。
							card.HoldCard = false;
							this.AddRenamedCardData(this.BankBoxCards, card, 1);
						}
						chara.Skills.Clear();

						foreach (WidCard card in chara.Items)
						{
							// そのままだと手札にして持ち込んできたので、ここでその設定を取りやめて湯ブにする。
							card.HoldCard = false;
							this.AddRenamedCardData(this.BankBoxCards, card, 1);
						}
						chara.Items.Clear();

						foreach (WidCard card in chara.Beasts)
						{
							// そのままだと手札にして持ち込んできたので、ここでその設定を取りやめて湯ブにする。
							card.HoldCard = false;
							this.AddRenamedCardData(this.BankBoxCards, card, 1);
						}
						chara.Beasts.Clear();

						// 新規扱いをして終了する。Index修正もこのメソッド内で自動で行われる。
						AddCharacterFile(chara);

						// リストに加えておく
						this.Characters.Add(chara);
					}
				}
				else	// 箱行きにしないなら
				{
					foreach (CharacterData chara in pd.Characters)
					{
						// ちゃんと人だった・・・
						chara.FileName = string.Empty;

						// 新規扱いをして終了する。Index修正もこのメソッド内で自動で行われる。
						AddCharacterFile(chara);

						// リストに加えておく
						this.Characters.Add(chara);
					}
				}

				//-------カード、お金、PCもすべて回収完了-------
				// 箱行きカードを全部戻す
				this.BankBoxCards.AddRange(pd.BagCards);
				// 箱行きお金を全部戻す
				this.YadoMoney += pd.Money;
				// 箱行きPCは上で回収された。
			}
		}

		/// <summary>
		/// 引数にあるキャラクタのListを元に新規にパーティーを作成して、
		/// PCもListからも削除して登録する
		/// </summary>
		/// <param name="list">パーティーにするキャラクタのリスト</param>
		public void CreateParty(List<CharacterData> list)
		{
			// Members leave the waiting list and lose their temp files; the new party is named
			// after its first member plus FilePath.PartyInitialNameEnd and becomes CurrentParty,
			// but no party file is written here. An empty list only shows a message.
			if (list.Count > 0)
			{
				// とりあえず実体も作っておかないといけないので、リストに入れる。
				PartyData newpd = new PartyData();
				foreach (CharacterData item in list)
				{
					// 宿PCの情報削除
					int index = GetCharacterIndex(item);
					DeleteCharacterFile(item);
					Characters.RemoveAt(index);

					item.FileName = string.Empty;
					newpd.Characters.Add(item);
				}

				newpd.PartyName = newpd.Characters[0].CardName + FilePath.PartyInitialNameEnd;
				Parties.Add(newpd);
				CurrentParty = newpd;
			}
			else
			{
				// 引数を渡す箇所まで操作をやり直します・・・
				PartyMaker.EVNEVIOErrorMessage("キャラクタを選択せずにパーティーを作成しようとしました。" + System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// PCリストを全部登録して、そのPCも削除する
		/// </summary>
		public void CreatePartyFromAllPC(bool moveCard)
		{
			// Turns every waiting character into parties of up to six in list order, writing each
			// party to TempFolder; 14 characters give parties of 6, 6 and 2.
			CharacterData tempChara = null;

			// 無限ループ注意
			int charaCount = Characters.Count;
			List<CharacterData> pcList = new List<CharacterData>();

			if (charaCount > 0)
			{
				if (moveCard)
				{
					// カードを採取用のリストを更新
					List<RenamedCardData> newList = new List<RenamedCardData>(this.BankBoxCards.ToArray());

					//--------宿箱の整理-------
					// 種類ごとにリストを作る
					List<RenamedCardData> list1 = new List<RenamedCardData>();
					// With moveCard, the bank box is classified by kind from a snapshot, without
					// deleting anything yet.
					List<RenamedCardData> list2 = new List<RenamedCardData>();
					List<RenamedCardData> list3 = new List<RenamedCardData>();
					List<IndexCardData> index1 = new List<IndexCardData>();
					List<IndexCardData> index2 = new List<IndexCardData>();
					List<IndexCardData> index3 = new List<IndexCardData>();

					// 種類に合わせて分類していく
					foreach (RenamedCardData item in newList)
					{
						// 種類分けはするけどwidは見ない。
						// カードの削除も行わない
						IndexCardData temp = this.FindIndexedCardData(item);
						if (temp.Index == -1)
						{
							PartyMaker.EVNEVIOErrorMessage("カード情報が取得できません（ソート）");
						}

						switch (temp.WidData.WidID)
						{
							case WidIDtype.アイテム:
								list1.Add(item);
								index1.Add(temp);
								break;
							case WidIDtype.スキル:
								list2.Add(item);
								index2.Add(temp);
								break;
							case WidIDtype.召喚獣:
								list3.Add(item);
								index3.Add(temp);
								break;
							default:
								PartyMaker.EVNEVIOErrorMessage("カード種類が設定されていません（ソート）");
								break;
						}
					}
					//--------宿箱の整理-------

					// コピーしておく
					int cNum1 = list1.Count;
					int cNum2 = list2.Count;
					int cNum3 = list3.Count;
					

					// Cursors into the item, skill and beast lists; they carry across parties, so
					// cards are dealt in order and each bank entry goes to at most one member.
					int r1 = 0;
					int r2 = 0;
					int r3 = 0;
					int maxCardNum;

					// ここからが新規作成の部分
					while (Characters.Count > 0)
					{
						maxCardNum = 0;
						pcList.Clear();
						for (int i = 0; i < 6 && i < Characters.Count; i++)	// 6以下のループ
						{
							tempChara = Characters[i];

							// とりあえず枚数として（MAXー所持数）枚入れる
							maxCardNum = (int)tempChara.GetMaxHandCard(手札種類.所持スキル) - tempChara.Skills.Count;
							// Each member is filled up to its hand limit: a limit of 10 with 3
							// skills held takes up to 7 more skills.
							for (int j = 0; j < maxCardNum && r2 < cNum2; j++, r2++)
							{
								// The indexed WidCard object itself is handed over, with its
								// FileName cleared.
								index2[r2].WidData.FileName = string.Empty;
								tempChara.Skills.Add(index2[r2].WidData);
							}

							// とりあえず枚数として（MAXー所持数）枚入れる
							maxCardNum = (int)tempChara.GetMaxHandCard(手札種類.所持アイテム) - tempChara.Items.Count;
							for (int j = 0; j < maxCardNum && r1 < cNum1; j++, r1++)
							{
								index1[r1].WidData.FileName = string.Empty;
								tempChara.Items.Add(index1[r1].WidData);
							}

							// とりあえず枚数として（MAXー所持数）枚入れる
							maxCardNum = (int)tempChara.GetMaxHandCard(手札種類.所有召喚獣) - tempChara.Beasts.Count;
							for (int j = 0; j < maxCardNum && r3 < cNum3; j++, r3++)
							{
								index3[r3].WidData.FileName = string.Empty;
								tempChara.Beasts.Add(index3[r3].WidData);
							}

							// べつリストにコピー
							pcList.Add(tempChara);
						}

						// とりあえず実体も作っておかないといけないので、新しくパーティを作る。
						PartyData newpd = new PartyData();
						foreach (CharacterData item in pcList)
						{
							// 宿PCの情報削除
							int index = GetCharacterIndex(item);
							DeleteCharacterFile(item);
							Characters.RemoveAt(index);

							item.FileName = string.Empty;
							newpd.Characters.Add(item);
						}

						// パーティ情報の設定
						newpd.PartyName = newpd.Characters[0].CardName + FilePath.PartyInitialNameEnd;
						// もう作ってしまったので設定を書き込み
						Parties.Add(newpd);

						// まず、リストをちゃんと登録しないと位置指定できない
						int partyIndex = this.GetPartyIndex(newpd);
						this.AddParyFile(newpd);
						this.Parties[partyIndex] = newpd;
					}

					//--------宿箱の設定-------
					// インデックスも削除しながら、リストも削除
					for (int j = 0; j < r2; j++)
					{
						// Only after all parties exist are the dealt entries removed from the box:
						// the first r2 skills, r1 items and r3 beasts of the snapshot, which
						// lowers the index Counts.
						DeleteRenamedCardData(this.BankBoxCards, list2[j]);
					}

					// インデックスも削除しながら、リストも削除
					for (int j = 0; j < r1; j++)
					{
						DeleteRenamedCardData(this.BankBoxCards, list1[j]);
					}

					// インデックスも削除しながら、リストも削除
					for (int j = 0; j < r3; j++)
					{
						DeleteRenamedCardData(this.BankBoxCards, list3[j]);
					}
					//--------宿箱の設定-------
				}
				else	// カード移動なしの時は6人ずつパーティーにするだけ
				{
					// Without moveCard the members are grouped in sixes and keep their own cards.
					while (Characters.Count > 0)
					{
						pcList.Clear();
						for (int i = 0; i < 6 && i < Characters.Count; i++)	// 6以下のループ
						{
							tempChara = Characters[i];
							pcList.Add(tempChara);
						}

						// とりあえず実体も作っておかないといけないので、リストに入れる。
						PartyData newpd = new PartyData();
						foreach (CharacterData item in pcList)
						{
							// 宿PCの情報削除
							int index = GetCharacterIndex(item);
							DeleteCharacterFile(item);
							Characters.RemoveAt(index);

							item.FileName = string.Empty;
							newpd.Characters.Add(item);
						}

						// パーティ情報の設定
						newpd.PartyName = newpd.Characters[0].CardName + FilePath.PartyInitialNameEnd;
						// もう作ってしまったので設定を書き込み
						Parties.Add(newpd);

						// まず、リストをちゃんと登録しないと位置指定できない
						int partyIndex = this.GetPartyIndex(newpd);
						this.AddParyFile(newpd);
						this.Parties[partyIndex] = newpd;
					}
				}
			}
			else
			{
				// 引数を渡す箇所まで操作をやり直します・・・
				PartyMaker.EVNEVIOErrorMessage("待機PCがいないのにパーティーを作成しようとしました。" + System.Reflection.MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// CurrentPartyを引数の宿に移動する
		/// パーティーを宿間移動させる。使ってないパーティーはすでに書き込みがあるので問題ない。
		/// </summary>
		/// <param name="data">移動先の宿</param>
		public void MoveCurrentPartyToOtherInn(YadoSelectData data)
		{
			/*
			 * 移動予定のパーティを抹殺
			 * 他宿の情報を抹殺
			 * それぞれのカードリスト退避
			 * 他宿の移動クラス生成
			 * 他宿にデータ移動
			 * 退避したカード書きこみ
			 * 自宿書き込み
			*/

			//-------移動する方のセーブデータ改変-------
			// 現在のパーティー情報
			int pIndex = GetPartyIndex(this.CurrentParty);

			// そのパーティー情報が存在していた時だけ
			if (pIndex >= 0 && pIndex < this.Parties.Count)
			{
				// 移動用に一部情報をコピー
				PartyData tempPdCurrentParty = this.CurrentParty;

				// パーティー準備室カードも同様に移動用のカードを取り出す。
				List<RenamedCardData> currentRenamedCardList = new List<RenamedCardData>();
				// Bag cards are turned into carried copies and removed from this inn's index
				// before the party leaves, so this inn's Counts and wid files no longer include
				// them.
				currentRenamedCardList.AddRange(this.CurrentParty.BagCards);
				List<WidCard> widCardList = new List<WidCard>();

				foreach (RenamedCardData item in currentRenamedCardList)
				{
					// 移動用に取り出した分を削除しておく。
					IndexCardData iicd = this.FindIndexedCardData(item.RenamedName);
					WidCard tempWidCard = CardToCarry(iicd, item.UseCount);
					this.DeleteRenamedCardData(this.CurrentParty.BagCards, item);

					widCardList.Add(tempWidCard);
				}
				this.CurrentParty.BagCards.Clear();

				//パーティー情報の削除
				DeletePartyFile(this.CurrentParty);
				// 削除なので、そのまま抜けて問題なし
				this.Parties.RemoveAt(pIndex);
				// 念のため
				CurrentParty = null;


				// 移動先
				otherInn = new InnData(data);
				// The destination inn goes through the usual load order: its constructor reads its
				// environment file, its folder is copied to temp, parties are read, and
				// AfterTempFolderProc removes the temp environment file and auto-load party files.
				DirectoryInfo di = otherInn.CopyFolderToTemp();
				otherInn.ReadParties(di);
				otherInn.AfterTempFolderProc();
				// 現在の宿のパーティも保存しておかないといけないので、ここで確認する
				if (otherInn.CurrentParty != null)
				{
					// 使っているパーティはもう保存されている...でも、性格引数は空のはずなのでセーブしとく
					otherInn.SaveCurrentParty();
					// Its previous current party is written to its temp folder and deselected, so
					// the moved party can become its CurrentParty.
					otherInn.CurrentParty = null;
				}

				// The moved party keeps its members; only its bag cards are re-added below,
				// creating index entries and wid files in the destination's temp folder.
				otherInn.Parties.Add(tempPdCurrentParty);

				// 他宿にパーティーを輸送
				otherInn.CurrentParty = tempPdCurrentParty;

				// 他宿にカードを輸送
				foreach (WidCard item in widCardList)
				{
					otherInn.AddRenamedCardData(otherInn.CurrentParty.BagCards, item, 1);
				}

				// 性格ファイルに書き込みを行います。
				Save();
				// Both inns are saved, so the destination writes the moved party into its folder
				// as its auto-load party.
				otherInn.Save();
			}
			else
			{
				PartyMaker.EVNEVIOErrorMessage("パーティー情報がパーティーリスト中に見つかりません。(宿移動)");
			}
		}

		/// <summary>
		/// パーティー情報のファイルを削除する
		/// </summary>
		/// <param name="party">削除するパーティー情報</param>
		public void DeletePartyFile(PartyData party)
		{
			// Null or a party with no file is ignored; otherwise the party file and its index file
			// are deleted.
			if (party != null && party.FileName != string.Empty)
			{
				String path = party.FileName;
				String indPath = System.IO.Path.ChangeExtension(path, FilePath.ExtIndexPartyData);

				FilePath.DeleteFile(path);
				FilePath.DeleteFile(indPath);
			}
		}

		/// <summary>
		/// 起動中に最初の宿が消えるのを避けるため（エラー防止）に分けて作る
		/// BreakAllPartyするとTempを消去するタイミングで再度削除されてエラーが続出する。
		/// partyは参照で、パーティーリストの宿を見た際に見つけたpartyではないので注意
		/// </summary>
		/// <param name="party">削除するパーティー情報</param>
		private void DeletePrimePartyFile(PartyData party)
		{
			// Deletes the same-named files in Folder rather than wherever FileName points.
			if (party.FileName != string.Empty)
			{
				String path = this.Folder + '\\' + FilePath.FileNameFromPath(party.FileName);
				String indPath = System.IO.Path.ChangeExtension(path, FilePath.ExtIndexPartyData);

				FilePath.DeleteFile(path);
				FilePath.DeleteFile(indPath);
			}
		}
		#endregion

		#region パーティーPC操作メソッド
		/// <summary>
		///  互いのデータを交換する。リスト要素の場所が変わるだけ
		/// </summary>
		/// <param name="oldIndex">交換元の添え字</param>
		/// <param name="newIndex">交換先の添え字</param>
		public void SwapPartyCharacter(int oldIndex, int newIndex)
		{
			List<CharacterData> charas = this.CurrentParty.Characters;

			CharacterData tempCd = charas[newIndex];

			charas[newIndex] = charas[ oldIndex ];
			charas[ oldIndex ] = tempCd;
			return;
		}

		/// <summary>
		/// 基本仕様は、引数listの新旧間データを行成敗挿入ラインに移動させる。
		/// ただし、新の各値は取得させない仕様で行くことにする。
		/// </summary>
		/// <param name="oldIndex">移動元の添え字</param>
		/// <param name="insertPos">挿入ラインの列挙番号の親。値は0～Count</param>
		public void MovePartyCharacter(int oldIndex, int insertPos)
		{
			// おかしな位置だったら何もしない
			if (insertPos == oldIndex || insertPos == oldIndex + 1)
				return;

			// ちゃんと場所を作っておかないと不味い
			List<CharacterData> dt = this.CurrentParty.Characters;
			// insertPos is a gap 0 to Count. Example: [A,B,C] with oldIndex 0: insertPos 3 equals
			// the old count and appends, giving [B,C,A]; insertPos 2 inserts at 1, giving [B,A,C].
			// Gaps next to the element change nothing.
			int oldCount = dt.Count;

			// どの位置でも仕組みとしては 旧　→　新　という動きにさせる
			// だから新を一時記憶後旧を削除して新側に入れる
			CharacterData temp = dt[oldIndex];

			// まず消去して
			dt.RemoveAt(oldIndex);

			if (insertPos == oldCount)	// 最後尾に移動させる場合
			{
				dt.Add(temp);
			}
			else if (insertPos < oldIndex)
			{
				dt.Insert(insertPos, temp);
			}
			else
			{
				dt.Insert(insertPos-1, temp);
			}
		}
		#endregion

		#region 宿PCのリスト操作メソッド
		/// <summary>
		///  互いのデータを交換する。リスト要素の場所が変わるだけ
		/// </summary>
		/// <param name="oldIndex">交換元の添え字</param>
		/// <param name="newIndex">交換先の添え字</param>
		public void SwapCharacter(int oldIndex, int newIndex)
		{
			List<CharacterData> charas = this.Characters;

			CharacterData tempCd = charas[newIndex];

			charas[newIndex] = charas[ oldIndex ];
			charas[ oldIndex ] = tempCd;
			return;
		}
			
		/// <summary>
		/// 他宿のリスト内での移動
		/// </summary>
		/// <param name="oldIndex">交換元の添え字</param>
		/// <param name="newIndex">交換先の添え字</param>
		public void SwapOtherInnCharacter(int oldIndex, int newIndex)
		{
			// Requires OtherInn; only its in-memory list changes.
			List<CharacterData> charas = this.OtherInn.Characters;

			CharacterData tempCd = charas[newIndex];

			charas[newIndex] = charas[oldIndex];
			charas[oldIndex] = tempCd;
		}

		/// <summary>
		/// パーティーと待機リストの間の移動を行うメソッド。
		/// 上下に関係なく変更は実質不可能（処理変更しないと）
		/// </summary>
		/// <param name="pIndex">パーティー内の番号。（-1）=パーティーの最後尾</param>
		/// <param name="cIndex">待機リストの番号。（-1）=待機リストへ</param>
		public void SwapPartyPCAndPC(int pIndex, int cIndex)
		{
			// pIndex -1 appends waiting character cIndex to CurrentParty; pIndex from -2 down to
			// -(Count+1) inserts at -pIndex-2, so -2 inserts first. Otherwise party member pIndex
			// returns to the waiting list (cIndex -1) or trades places with waiting character
			// cIndex. Characters entering the party lose their waiting file; characters leaving it
			// get one in TempFolder.
			if (pIndex == -1)	// 在庫から待機リストへ
			{
				CharacterData charaP = this.Characters[cIndex];
				this.Characters.RemoveAt(cIndex);
				DeleteCharacterFile(charaP);
				charaP.FileName = string.Empty;

				// パーティーリストに注入して・・・
				this.CurrentParty.Characters.Add(charaP);
			}
			else if(pIndex < -1 && pIndex > -this.CurrentParty.Characters.Count-2)
			{
				CharacterData charaP = this.Characters[cIndex];
				this.Characters.RemoveAt(cIndex);
				DeleteCharacterFile(charaP);
				charaP.FileName = string.Empty;

				// パーティーリストに注入して・・・
				this.CurrentParty.Characters.Insert(-pIndex - 2, charaP);
			}
			else
			{
				if (cIndex == -1)	// 宿箱リストから在庫へ
				{
					CharacterData charaP = this.CurrentParty.Characters[pIndex];

					// パーティーを解除して・・・
					this.CurrentParty.Characters.RemoveAt(pIndex);
					charaP.FileName = string.Empty;

					// 待機リストに注入
					AddCharacterFile(charaP);
					this.Characters.Add(charaP);
				}
				else // 在庫と待機リストの入れ替え
				{
					CharacterData charaP = this.CurrentParty.Characters[pIndex];
					CharacterData charaN = this.Characters[cIndex];

					// 旧側を入れ替え。FileNameはReplaceCharacterの内部で保存されるので空にしておく
					charaP.FileName = string.Empty;
					// ReplaceCharacter deletes the waiting character's file, writes the party
					// member to a new temp file and puts it at that waiting position.
					this.ReplaceCharacter(charaN, charaP);

					// 宿から抜いて
					charaN.FileName = string.Empty;

					// パーティーリストに注入して・・・
					this.CurrentParty.Characters[pIndex] = charaN;
				}
			}
		}

		/// <summary>
		/// 別の宿との移動も行うメソッド。
		/// 上下に関係なく変更は実質不可能（処理変更しないと）
		/// </summary>
		/// <param name="oIndex">他宿の待機リストの番号。（-1）=他宿へ</param>
		/// <param name="cIndex">待機リストの番号。（-1）=待機リストへ</param>
		public void SwapOtherPCAndPC(int oIndex, int cIndex)
		{
			// Moves waiting characters between this inn and OtherInn. AddCharacterCommon deletes
			// the file named by FileName before writing, so AddCharacterFile on the receiving inn
			// both removes the file from the sender's temp and writes one in its own.
			if (oIndex == -1)	// 在庫から待機リストへ
			{
				CharacterData charaC = this.Characters[cIndex];
				this.Characters.RemoveAt(cIndex);
				this.OtherInn.AddCharacterFile(charaC);

				// パーティーリストに注入して・・・
				this.OtherInn.Characters.Add(charaC);
			}
			else
			{
				if (cIndex == -1)	// 宿箱リストから在庫へ
				{
					CharacterData charaO = this.OtherInn.Characters[oIndex];
					this.OtherInn.Characters.RemoveAt(oIndex);
					AddCharacterFile(charaO);

					// 待機リストに注入
					this.Characters.Add(charaO);
				}
				else // 在庫と待機リストの入れ替え
				{
					CharacterData charaO = this.OtherInn.Characters[oIndex];
					this.OtherInn.DeleteCharacterFile(charaO);	// Indexに反映するので、これは情報を変更しない
					CharacterData charaC = this.Characters[cIndex];
					this.DeleteCharacterFile(charaC);			// Indexに反映するので、これは情報を変更しない

					this.AddCharacterFile(charaO);				// ここで情報を変更する
					this.OtherInn.AddCharacterFile(charaC);		// ここで情報を変更する

					// パーティーリストに注入して・・・
					this.OtherInn.Characters[oIndex] = charaC;
					this.Characters[cIndex] = charaO;
				}
			}
		}

		/// <summary>
		/// PCをソートする。
		/// </summary>
		/// <param name="sortType">ソートする際の基準。</param>
		/// <param name="selectString">特定の文字列を含む名前のみソートするのに使う。</param>
		public void PCSort(PCソート種類 sortType, string selectString)
		{
			// 普通に入れ替えていくのでコピー
			List<CharacterData> charaList = new List<CharacterData>(this.Characters.ToArray());

			// Works on a copy first sorted by card name with a bubble sort, and every mode starts
			// from that order; each mode assigns the resulting list to Characters, replacing the
			// list object.
			int i, j;
			CharacterData cdtemp;

			// 全体ソートは奥原系使用にしておく。
			for (i = charaList.Count - 1; i > 0; i--)
			{
				for (j = 0; j < i; j++)
				{
					if (charaList[j].CardName.CompareTo(charaList[j + 1].CardName) > 0)
					{
						cdtemp = charaList[j];

						charaList[j] = charaList[j + 1];
						charaList[j + 1] = cdtemp;
					}
				}
			}

			switch (sortType)
			{
				case PCソート種類.名前昇順:
					this.Characters = charaList;
					break;
				case PCソート種類.名前降順:
					// Descending reverses the ascending name order.
					charaList.Reverse();
					this.Characters = charaList;
					break;
				default:
					if (sortType == PCソート種類.クーポン)
					{
						// Characters with a coupon containing selectString come first, then the
						// rest, each group keeping name order.
						List<CharacterData> find = new List<CharacterData>();
						List<CharacterData> notfind = new List<CharacterData>();

						bool targetFound; ;
						foreach (CharacterData data in charaList)
						{
							targetFound = false;
							foreach (CouponData obj in data.Coupons)
							{
								if (obj.Name.Contains(selectString))
								{
									// 見つかったら
									targetFound = true;
									break;
								}
							}

							if (targetFound)
							{
								find.Add(data);
							}
							else
							{
								notfind.Add(data);
							}
						}

						charaList.Clear();
						charaList.AddRange(find);
						charaList.AddRange(notfind);

						this.Characters = charaList;
					}
					else if (sortType == PCソート種類.カード名)
					{
						// Same split, matching selectString in any skill, item or beast card name.
						List<CharacterData> find = new List<CharacterData>();
						List<CharacterData> notfind = new List<CharacterData>();

						bool targetFound;;
						foreach (CharacterData data in charaList)
						{
							targetFound = false;
							foreach (WidCard obj in data.Skills)
							{
								if (obj.CardName.Contains(selectString))
								{
									// 見つかったら
									targetFound = true;
									break;
								}
							}
							if (targetFound == false)
							{
								foreach (WidCard obj in data.Items)
								{
									if (obj.CardName.Contains(selectString))
									{
										// 見つかったら
										targetFound = true;
										break;
									}
								}
							}
							if (targetFound == false)
							{
								foreach (WidCard obj in data.Beasts)
								{
									if (obj.CardName.Contains(selectString))
									{
										// 見つかったら
										targetFound = true;
										break;
									}
								}
							}

							if (targetFound)
							{
								find.Add(data);
							}
							else
							{
								notfind.Add(data);
							}
						}

						charaList.Clear();
						charaList.AddRange(find);
						charaList.AddRange(notfind);

						this.Characters = charaList;
					}
					else
					{
						// Any other sort type sorts by level with a bubble sort that swaps only
						// strictly greater levels, so equal levels stay in name order; the
						// descending case reverses the list, which also reverses name order within
						// a level.
						for (i = charaList.Count - 1; i > 0; i--)
						{
							for (j = 0; j < i; j++)
							{
								if (charaList[j].Level > charaList[j + 1].Level)
								{
									cdtemp = charaList[j];

									charaList[j] = charaList[j + 1];
									charaList[j + 1] = cdtemp;
								}
							}
						}

						if (sortType == PCソート種類.レベル昇順)
						{
							this.Characters = charaList;
						}
						else
						{
							charaList.Reverse();
							this.Characters = charaList;
						}
					}

					break;
			}
		}

		/// <summary>
		/// 引数のCharacterDataと同じ値を持つ検索して、配列番号を返す
		/// </summary>
		/// <param name="chara">検索したいキャラクタ情報</param>
		/// <returns>見つかる→配列番号  見つからない→-1</returns>
		public Int32 GetCharacterIndex(CharacterData chara)
		{
			// Reference comparison, as in GetPartyIndex; not found reports and returns -1.
			for (Int32 i = 0; i < this.Characters.Count; i++)
			{
				if ((Object)Characters[i] == (Object)chara)
				{
					return i;
				}
			}

			PartyMaker.EVNEVIOErrorMessage("キャラクタ情報がリスト中に見つかりません。");
			return -1;
		}
		/// <summary>
		/// Characterリストを全てロードする
		/// MethodList.Loadで他のキャラを読み込むと追加される
		/// </summary>
		private void LoadAllPC(DirectoryInfo di)
		{
			// ListにCharacterDataを追加
			this.Characters.Clear();
			// Characters is cleared first and refilled from the files matching
			// FilePath.MaskCharacterData.
			foreach (FileInfo tempFile in di.GetFiles(FilePath.MaskCharacterData))
			{
				this.Characters.Add(new CharacterData(tempFile.FullName));
			}
		}

		/// <summary>
		/// パーティーのシナリオの初期状態フォルダからMateだけを読んでくる。
		/// また、MateもリストとTempに追加、ファイルも作る
		/// </summary>
		/// <param name="scenaFolder">シナリオのフォルダ</param>
		public void GetMates(string scenaFolder)
		{
			// Reads top-level Mate*.wid files in the scenario folder as characters, saves each to
			// TempFolder and adds it to the waiting list. Only IOExceptions are caught and
			// reported; other exceptions propagate.
			DirectoryInfo di = new DirectoryInfo(scenaFolder);
			FileInfo[] fileList = di.GetFiles("Mate*.wid",
				System.IO.SearchOption.TopDirectoryOnly);

			CharacterData tempData;
			foreach (FileInfo file in fileList)
			{
				tempData = new CharacterData();

				try
				{
					tempData.Read(file.FullName);

					// 新規扱いをして終了する。Index修正もこのメソッド内で自動で行われる。
					tempData.FileName = string.Empty;
					AddCharacterFile(tempData);

					// それから待機リストに加える
					this.Characters.Add(tempData);
				}
				catch (System.IO.IOException)
				{
					PartyMaker.EVNEVIOErrorMessage("Mateの読み込みに失敗");
				}
			}
		}

		/// <summary>
		/// Characterリストにキャラを追加する
		/// </summary>
		public void AddCharacterFile(CharacterData cd)
		{
			AddCharacterCommon(cd, this.tempFolder);
		}

		/// <summary>
		/// 新規の待機リストにキャラを追加する
		/// </summary>
		private void AddPrimeCharacterFile(CharacterData cd, string yadoName)
		{
			// Writes into the named inn's own folder rather than a temp folder, as
			// MovePCToOtherInn needs.
			AddCharacterCommon(cd, FilePath.GetSystemYadoFolder() + '\\' + yadoName);
		}

		/// <summary>
		/// CharacterList追加メソッドの本隊
		/// </summary>
		private void AddCharacterCommon(CharacterData cd, string folderPath)
		{
			// 削除すべき人を消す
			this.DeleteCharacterFile(cd);

			// Deleting the previous file first means a character that already had a file, in this
			// or another inn's temp, moves instead of being duplicated. The data file goes to a
			// path built from the folder and card name, the index file beside it with
			// FilePath.ExtIndexCharacterData, and FileName is updated to the new path.
			String path = FilePath.GetCharacterFileName(folderPath, cd.CardName);
			String indPath = System.IO.Path.ChangeExtension(path, FilePath.ExtIndexCharacterData);

			// ここでWidファイルのセーブを辞めさせる 良いんかなぁ
			cd.Image.NoSave = true;
			// NoSave is true only around Write and is reset right after.
			cd.Write(path);
			cd.Image.NoSave = false;

			// 追加したファイルのパスで更新
			cd.FileName = path;

			// キャラクタのIndexは一部のデータを利用するだけなので独自の内部クラスを使用
			IndexCharacterData indCd = Util1.MakeCharacterIndexData(cd);
			indCd.Write(indPath);
		}

		public void AddAlbumFile(AlbumCharacter ac)
		{
			// 削除すべきファイルを消す
			if (ac.FileName != string.Empty)
			{
				// Same pattern for album entries: the old file is deleted, the new one written to
				// TempFolder and FileName updated.
				FilePath.DeleteFile(ac.FileName);
			}

			String path = FilePath.GetAlbumFileName(this.tempFolder, ac.Name);

			ac.Write(path);

			// 追加したファイルのパスで更新
			ac.FileName = path;
		}

		/// <summary>
		/// 指定したCharacterDataを任意のに指定し直して、そのFileの情報更新へ
		/// </summary>
		private void ReplaceCharacter(CharacterData oldCd, CharacterData newCd)
		{
			//-------temp書き換え-------
			int index = GetCharacterIndex(oldCd);
			// The old character's position is found before its file is deleted; newCd then takes
			// that position with a new temp file.
			DeleteCharacterFile(oldCd);

			AddCharacterFile(newCd);

			//----リスト書き換え-----
			this.Characters[index] = newCd;
		}

		/// <summary>
		/// 引数で指定したキャラを見つけて削除する。
		/// </summary>
		public void DeleteCharacter(int index)
		{
			// Out-of-range indices are reported and change nothing.
			if (index >= 0 && index < this.Characters.Count)
			{
				//-------temp書き換え-------
				CharacterData cd = Characters[index];
				DeleteCharacterFile(cd);

				//----リスト書き換え-----
				this.Characters.RemoveAt(index);
			}
			else
			{
				PartyMaker.EVNEVIOErrorMessage("キャラクタ情報がPCリスト中に見つかりません。(削除)");
			}
		}

		/// <summary>
		/// キャラクタ情報のファイルを削除する
		/// </summary>
		private void DeleteCharacterFile(CharacterData cd)
		{
			// An empty FileName means the character has no file; otherwise the data file and its
			// index file are deleted.
			if (cd.FileName != string.Empty)
			{
				String path = cd.FileName;
				String indPath = System.IO.Path.ChangeExtension(path, FilePath.ExtIndexCharacterData);

				FilePath.DeleteFile(path);
				FilePath.DeleteFile(indPath);
			}
		}

		/// <summary>
		/// 起動中に最初の宿が消えるのを避けるため（エラー防止）に分けて作る
		/// BreakAllPartyするとTempを消去するタイミングで再度削除されてエラーが続出する。
		/// </summary>
		private void DeletePrimeCharacterFile(CharacterData cd)
		{
			if (cd.FileName != string.Empty)
			{
				// Targets same-named files in Folder, not the path stored in FileName.
				String path = this.Folder + '\\' + FilePath.FileNameFromPath(cd.FileName);
				String indPath = System.IO.Path.ChangeExtension(path, FilePath.ExtIndexCharacterData);

				FilePath.DeleteFile(path);
				FilePath.DeleteFile(indPath);
			}
		}

		/// <summary>
		/// 他宿にあるPCを全部移動させる
		/// </summary>
		public void MoveAllOtherInnPC()
		{
			// Each character is rewritten into this inn's temp folder, which deletes its file in
			// the other inn's temp, and added here; the other list is cleared after the loop,
			// since it cannot change during foreach.
			foreach(CharacterData cd in this.OtherInn.Characters)
			{
				AddCharacterFile(cd);
				Characters.Add(cd);
			}
			this.OtherInn.Characters.Clear();
		}

		/// <summary>
		/// 自宿にあるPCを他宿に全部移動させる
		/// </summary>
		public void MoveAllPCToOtherInn()
		{
			foreach (CharacterData cd in Characters)
			{
				this.OtherInn.AddCharacterFile(cd);
				this.OtherInn.Characters.Add(cd);
			}
			Characters.Clear();
		}

		/// <summary>
		/// 他宿に指定したPCを移動させる
		/// </summary>
		/// <param name="innChara">移動させるPC</param>
		/// <param name="moveYadoName">移動先の宿の名前</param>
		public void MovePCToOtherInn(CharacterData innChara, string moveYadoName)
		{
			// Removes the character and its temp file from this inn, saves this inn so the removal
			// reaches its folder, then writes the character directly into the target inn's folder
			// found by name.
			int index = GetCharacterIndex(innChara);
			if (index >= 0 && index < Characters.Count)
			{
				// PC移動の処理
				DeleteCharacterFile(innChara);
				Characters.RemoveAt(index);
				/*
				 * 実際に移動させるときにPCというか宿の情報が
				 * このままだとパーティーとして保存されてしまうので、
				 * 宿保存処理をぶち込む
				*/
				//性格などを以下略
				//結局丸ごと保存でもとおもったが、動かしてしまったカードやPCの情報は
				//初期状態に戻らないとの指摘があったので不可
				Save();

				AddPrimeCharacterFile(innChara, moveYadoName);
			}
			else
			{
				PartyMaker.EVNEVIOErrorMessage("キャラクタ情報がPCリスト中に見つかりません。(宿移動)");
			}
		}
		#endregion

		public void ResetWidCard()
		{
			// The next WidCards read rebuilds the list from CardIndexDatas and the temp wid files.
			this.readWidCards = false;
		}

	}
}
