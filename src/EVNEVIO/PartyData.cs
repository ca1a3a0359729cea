/*
 * Holds a party's living and vanished characters, its bag cards, money, and any scenario in
 * progress. DataWithIO reads and writes all of it as one binary record. Read works out the
 * record's version from the first count field and then reads the sections in a fixed order; Write
 * always emits the version-5 layout. The file constructor calls SetSenarioData after loading; it
 * resolves the scenario folder, loads that scenario's summary, and builds the BGM path and the
 * level text. Failures in the constructor and in the summary loads are reported through
 * PartyMaker.CWIErrorMessage rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CWIDatas;

namespace EVNEVIO
{
	/// <summary>
	/// パーティ.
	/// </summary>
	public class PartyData : DataWithIO  {
		/// <summary>
		/// Read sets this to 4 or 5; Write does not consult it.
		/// </summary>
		private int version;
		List<CharacterData> characterList = null;
		List<CharacterData> vanishCharacterList = null;
		private string partyName = null;	// バージョン:5から追加(それ以前は空)
		private List<RenamedCardData> bagCardList = null;	// バージョン:5から追加(それ以前は空)
		private uint money;
		private uint moneyAtStart;
		/// <summary>
		/// パーティが冒険中か？(0:非冒険中、1:冒険中)
		/// </summary>
		private byte inScenario;

		/// <summary>
		/// 生存キャラ
		/// </summary>
		public List<CharacterData> Characters {
			// Created on first access, so callers and Read never see a null list; VanishCharacters
			// and BagCards do the same.
			get { if (null == characterList) characterList = new List<CharacterData>(); return characterList; }
		}
		/// <summary>
		/// すでに消滅したキャラ
		/// </summary>
		public List<CharacterData> VanishCharacters {
			get { if (null == vanishCharacterList) vanishCharacterList = new List<CharacterData>(); return vanishCharacterList; }
		}

		/// <summary>
		/// パーティ名。
		/// </summary>
		public string PartyName{
			get{ return partyName;}
			set{ partyName = value;}
		}
		public List<RenamedCardData> BagCards {
			get { if (null == bagCardList) bagCardList = new List<RenamedCardData>();  return bagCardList; }
		}
		public uint Money {
			get { return money; }
			set {
				// Values above CWData.MaxMoneyValue are stored as the maximum. Read assigns the
				// field directly and bypasses this clamp.
				if (value > CWData.MaxMoneyValue) {
					money = CWData.MaxMoneyValue;
				} else if (value < 0) {
					money = 0;
				} else {
					money = value;
				}
			}
		}
		public uint MoneyAtStart {
			get { return moneyAtStart; }
			set { moneyAtStart = value; }
		}
		/// <summary>
		/// パーティが冒険勤かどうか
		/// </summary>
		public bool InScenario {
			// Any non-zero byte read from the file counts as being in a scenario.
			get { return (inScenario != 0); }
		}
		ScenarioData scenarioData = null;
		public ScenarioData PlayingScenarioData {
			get { return scenarioData; }
			set {
				// Replacing the scenario also replaces Summary. A non-null value reads a fresh
				// summary from the scenario folder; null clears both the flag and the summary.
				scenarioData = value;
				if (null != scenarioData) {
					inScenario = 1;
					Summary = new SummaryData();
					try {
						Summary.Read(FilePath.GetSummaryFile(scenarioData.ScenarioFolder));
					} catch (Exception) {
						PartyMaker.CWIErrorMessage("サマリファイルの読み込みに失敗(PlayingScenarioData)：");
					}
				} else {
					inScenario = 0;
					Summary = null;
				}
			}
		}

		private string fileName = string.Empty;
		public string FileName {
			get { return fileName; }
			set { fileName = value; }
		}
		SummaryData summary = null;
		/// <summary>
		/// Summary属性
		/// </summary>
		public SummaryData Summary {
			get { return summary; }
			set { summary = value; }
		}
		private string scenarioBGMFile = null;
		public string ScenarioBGMFile
		{
			get { return scenarioBGMFile; }
			set { scenarioBGMFile = value; }
		}
		private string scenarioLevelText = null;
		public string ScenarioLevelText
		{
			get { return scenarioLevelText; }
			set { scenarioLevelText = value; }
		}
		public PartyData() { }
		public PartyData(string file) {
			try {
				Read(file);
				SetSenarioData();
			} catch (Exception e) {
				PartyMaker.CWIErrorMessage("パーティ情報ファイルの読み込みに失敗：" + e.Message);
			}
		}

		private void SetSenarioData()
		{
			if (InScenario) {
				// This is built before the folder check below, so it keeps the original folder
				// even if a fallback path replaces ScenarioFolder.
				scenarioBGMFile = PlayingScenarioData.ScenarioFolder + @"\" + PlayingScenarioData.BGMFile;
				{
					if (false == System.IO.Directory.Exists(PlayingScenarioData.ScenarioFolder)) {
						bool doesError = true;
						// シナリオフォルダが見つからない時のために、
						// CardWirthPyで付属シナリオの所に"(n)"の表記がついたものの可能性を考え、
						// "(n)"を除去して再検索する。
						int ix = PlayingScenarioData.ScenarioFolder.IndexOf(FilePath.SystemScenarioFolderName);
						// The part of the stored path after the system scenario folder name is
						// appended to the current scenario folder. The result replaces
						// ScenarioFolder only when that folder and its summary file both exist.
						if (0 <= ix) {
							ix += FilePath.SystemScenarioFolderName.Length;
							//"(n)"を除去して再検索
							string wPath = EVNEVIO.FilePath.GetScenarioFolder() + PlayingScenarioData.ScenarioFolder.Substring(ix);
							if (System.IO.Directory.Exists(wPath) && System.IO.File.Exists(EVNEVIO.FilePath.GetSummaryFile(wPath))) {
								PlayingScenarioData.ScenarioFolder = wPath;
								doesError = false;
							}
						}
						if (doesError) {
							PartyMaker.CWIErrorMessage(PartyName + "の進行中シナリオ：" + System.Environment.NewLine
								+ PlayingScenarioData.ScenarioFolder + "が存在しません。");
						}
					}
				}
				Summary = new SummaryData();
				try {
					Summary.Read(FilePath.GetSummaryFile(PlayingScenarioData.ScenarioFolder));
					//対象レベルの表記
					if (Summary.LevelLow == Summary.LevelHigh) {
						if (Summary.LevelLow == 0) {
							scenarioLevelText = string.Empty;
						} else {
							scenarioLevelText = " 対象レベル : " + Summary.LevelLow.ToString();
						}
					} else {
						scenarioLevelText = " 対象レベル : " + Summary.LevelLow.ToString() + " ～ " + Summary.LevelHigh.ToString();
					}
					// Returning here skips the reset below. The reset runs only when the party is
					// not in a scenario or its summary failed to load.
					return;
				} catch (Exception) {
					PartyMaker.CWIErrorMessage(PartyName + "の進行中シナリオ：" + System.Environment.NewLine
						+ PlayingScenarioData.ScenarioFolder + "が読み込めません。");
				}
			}
			scenarioBGMFile = string.Empty;
			Summary = null;
			scenarioLevelText = string.Empty;
		}

		/// <summary>
		/// Assigning the property first sets the in-scenario flag that the parameterless overload
		/// tests.
		/// </summary>
		public void SetSenarioData(ScenarioData sd) {
			PlayingScenarioData = sd;
			SetSenarioData();
		}
		
		// ファイルを読み込み
		public override void Read(string file) {
			FileName = file;
			base.Read(file);
		}

		/// <summary>
		/// When writing, these offsets are added to the living-character count, and Read uses them
		/// to tell the two layouts apart.
		/// </summary>
		static readonly uint characterCount_base_v5 = 30;
		static readonly uint characterCount_base_v4 = 10;
		public override void Read(BinaryReader r) {
			uint characterBase = (uint)r.ReadUInt32();
			// A first value above 16 means version 5, so 33 is read as 3 characters. A smaller
			// value means version 4, so 13 is also read as 3 characters.
			if (characterBase > 16) {
				characterBase -= characterCount_base_v5;
				version = 5;
			} else {
				characterBase -= characterCount_base_v4;
				version = 4;
			}
			for (;characterBase > 0;--characterBase) {
				CharacterData c = new CharacterData();
				c.Read(r);
				Characters.Add(c);
			}
			// Only the version-5 layout has the vanished-character section.
			if (5 == version) {
				characterBase = r.ReadUInt32();
				for (; characterBase > 0; --characterBase) {
					CharacterData c = new CharacterData();
					c.Read(r);
					VanishCharacters.Add(c);
				}
			}

			// With the version being only 4 or 5, this has the same effect as the check above: the
			// party name and bag cards exist only in version 5.
			if (4 != version) {
				partyName = r.ReadString();
				// The bag count is read as a signed int and cast; Write emits List.Count, which is
				// also an int.
				characterBase = (uint)r.ReadInt32();
				for (; characterBase > 0; --characterBase) {
					RenamedCardData card = new RenamedCardData();
					card.Read(r);
					BagCards.Add(card);
				}
			}
			money = r.ReadUInt32();
			moneyAtStart = r.ReadUInt32();
			// A scenario record follows only when this byte is non-zero.
			inScenario = r.ReadByte();
			if (InScenario) {
				scenarioData = new ScenarioData();
				scenarioData.Read(r);
			}
		}

		public override void Write(BinaryWriter w) {
			// Always written in the version-5 layout, so a version-4 file is upgraded when it is
			// saved back.
			w.Write((uint)(characterCount_base_v5 + Characters.Count));
			foreach (CharacterData c in Characters) {
				c.Write(w);
			}
			w.Write(VanishCharacters.Count);
			foreach (CharacterData c in VanishCharacters) {
				c.Write(w);
			}
			// A null name is written as an empty string, so reading the file back yields "" rather
			// than null.
			w.Write(partyName ?? string.Empty);
			w.Write(BagCards.Count);
			foreach (RenamedCardData c in BagCards) {
				c.Write(w);
			}
			w.Write(money);
			w.Write(moneyAtStart);
			w.Write(inScenario);
			// The scenario record is written only when the flag is set. The PlayingScenarioData
			// setter and Read set the flag and scenarioData together.
			if (InScenario) {
				scenarioData.Write(w);
			}
		}
	}
}
