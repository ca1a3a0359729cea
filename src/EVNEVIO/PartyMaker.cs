/*
 * Handles the button that saves the inn as if the current party had already arrived inside a
 * chosen scenario, and then starts the variant engine. The method turns the selected Ikinari value
 * into a scenario name and refuses it if the inn lists it as finished or in progress. It finds the
 * name in the summary cache to get the scenario folder, then reads that folder's summary. A large
 * switch fills a fresh ScenarioData for that one scenario: area, steps, flags, music and
 * background cells, sometimes after asking the player, rolling dice, or changing the party's
 * coupons, cards or money or the inn's gossip list. Only a case that reaches break goes on to the
 * shared tail, which tags each character, attaches the data to the party, marks the scenario as in
 * progress, saves the inn and runs CWExec.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVNEVIO.Dialog;
using CWIDatas;

namespace EVNEVIO
{
	public partial class PartyMaker : Form
	{
		/// <summary>
		/// Reads this.selectedMoveTo and this.inn.CurrentParty, so a destination must be selected
		/// and a party must be current before the click. Every early exit below is a plain return
		/// with no value. A return before the shared tail at the end skips the save and the engine
		/// launch. Changes that a case has already made to the in-memory inn or party objects stay
		/// in those objects.
		/// </summary>
		private void btnIkinari_Click(object sender, EventArgs e)
		{
			// The party is captured once here. Later code sometimes goes through
			// this.inn.CurrentParty instead. Nothing in this method assigns CurrentParty, so both
			// expressions name the same party from start to end.
			PartyData currentParty = this.inn.CurrentParty;
			// Enum member names cannot contain characters such as !, -, spaces, brackets or a
			// leading digit, so the Ikinari names spell each of them as an underscore token, which
			// is swapped back here. For example, アロマ_A_ハーブの店 becomes アロマ＆ハーブの店,
			// 希望の都_Y__L_Ｆ_Z_ベル_N_ becomes 希望の都 「Ｆ=ベル」, and _I_Cards becomes 5Cards. No replacement
			// text contains an underscore, so no call can match text produced by an earlier call.
			// The resulting string must equal the name stored in the inn's lists and in the cache.
			string ikinari = this.selectedMoveTo.ToString().Replace("_E_", "!")
				.Replace("_H_", "-")
				.Replace("_C_", "　")
				.Replace("_K_", "（")
				.Replace("_T_", "）")
				.Replace("_G_", "―")
				.Replace("_S_", "#")
				.Replace("_M_", "。")
				.Replace("_B_", "\"")
				.Replace("_L_", "「")
				.Replace("_N_", "」")
				.Replace("_A_", "＆")
				.Replace("_Q_", "？")
				.Replace("_F_", "！")
				.Replace("_Z_", "=")
				.Replace("_Y_", " ")
				.Replace("_D_", "・")
				.Replace("_I_", "5");
			// The name is compared as a whole string. A scenario already in FinishScenarios is
			// refused before any confirmation, file access or data change.
			if (this.inn.FinishScenarios.Contains(ikinari))
			{
				MessageDlg.ShowInfoDialog(ikinari + " はすでに終了しています。");
				return;
			}
			// ProgressScenarios is the same list that this method adds to just before saving. Once
			// one launch has been recorded, a second launch of the same destination from this inn
			// is stopped here.
			if (this.inn.ProgressScenarios.Contains(ikinari))
			{
				MessageDlg.ShowInfoDialog(ikinari + " は他のPTが進行中です。");
				return;
			}
			// Any answer other than Yes ends the method before the cache is opened. The \r\n
			// splits the question over two lines of the dialog.
			if (MessageDlg.ShowYesNoDialog("宿を " + ikinari + " に到着した状態で\r\n保存しバリアントを起動します。よろしいですか？") != DialogResult.Yes)
			{
				return;
			}
			// Declared outside the using block so that the table reference taken from the dialog
			// can still be searched after the dialog is disposed.
			DataTable scenarioCacheDt = null;
			// The search dialog is created only to use its cache reader and is never shown here.
			// The form is passed for two of the constructor arguments and the inn for the third.
			using (ScenarioSearchDlg scenarioSearchDlg = new ScenarioSearchDlg(this, this.inn, this))
			{
				// The cache path is FilePath.ApplicationFolder followed by \Summary.cache.
				// Returning from inside the using block still disposes the dialog, because using
				// guarantees Dispose on every exit path.
				if (!File.Exists(FilePath.ApplicationFolder + "\\Summary.cache"))
				{
					MessageDlg.ShowInfoDialog("シナリオキャッシュがありません。");
					return;
				}
				// ReadCache must run before ScenarioCacheDt is read. The next line keeps only a
				// reference to the table that the dialog filled.
				scenarioSearchDlg.ReadCache();
				scenarioCacheDt = scenarioSearchDlg.ScenarioCacheDt;
			}
			// found and cacheRow change together. cacheRow stays -1 exactly when found is false,
			// and it is read only on the found branch.
			bool found = false;
			int cacheRow = -1;
			// A linear scan over every cached row. Column 0 is compared with ikinari through
			// Equals on the cell value, which gives an exact, case-sensitive match when the cell
			// holds a string. The break keeps the first matching row if the same name appears
			// twice. An empty table leaves found false.
			for (int i = 0; i < scenarioCacheDt.Rows.Count; i++)
			{
				if (scenarioCacheDt.Rows[i][0].Equals(ikinari))
				{
					found = true;
					cacheRow = i;
					break;
				}
			}
			// A name absent from the cache only shows a message. Control then falls past the else
			// branch to the end of the method, so nothing is saved or launched.
			if (!found)
			{
				MessageDlg.ShowInfoDialog("シナリオキャッシュに " + ikinari + " がありません。");
			}
			else
			{
				// Column 7 of the matching row is the scenario folder. The existence test, the
				// summary path and every Item or Skill file read inside the switch are all built
				// from this one string.
				string scenarioFolder = scenarioCacheDt.Rows[cacheRow][7].ToString();
				// A folder value starting with a double quote is refused with the message about
				// CAB-compressed scenarios. None of the folder-based steps below run for it.
				if (scenarioFolder.StartsWith("\""))
				{
					MessageDlg.ShowInfoDialog("この機能はCAB圧縮シナリオは対象外です。");
				}
				else if (!Directory.Exists(scenarioFolder))
				{
					// A cached folder that no longer exists on disk is refused with the
					// moved-scenario message. The cache is left as it is.
					MessageDlg.ShowInfoDialog(ikinari + " は移動しています。");
				}
				else
				{
					// Most cases pass summaryData to Util3.SetInitScenarioData, so it must be read
					// successfully before the switch starts.
					SummaryData summaryData = null;
					try
					{
						summaryData = new SummaryData();
						// Any exception from building or reading the summary is reported as a
						// broken scenario, and the method returns. This happens before
						// MoneyAtStart or any party data is touched.
						summaryData.Read(FilePath.GetSummaryFile(scenarioFolder));
					}
					catch (Exception)
					{
						MessageDlg.ShowInfoDialog("シナリオ：" + ikinari + " が壊れています。");
						return;
					}
					// The current money is copied to MoneyAtStart before the switch runs. Any
					// money a case adds, such as the 1000 in the 魔道具バザー case, therefore counts as
					// gained after this snapshot. The copy is made even when a case later returns
					// without saving.
					this.inn.CurrentParty.MoneyAtStart = this.inn.CurrentParty.Money;
					// The step, flag and card collections start empty because the hand-built cases
					// append "name=value" strings to them directly. Cells is not assigned here.
					// Cases that add cells without building a list of their own, such as
					// TSUKE_Y_CLICKER, or that call Cells.Clear, such as 冒険者支援センター, need Cells to
					// be non-null after their Util3 calls.
					ScenarioData scenarioData = new ScenarioData
					{
						ScenarioFolder = scenarioFolder,
						StepValues = new StringCollection(),
						FlagValues = new StringCollection(),
						PossessInfoCards = new StringCollection(),
						PossessNpcCards = new StringCollection()
					};
					// plural is true for parties of two or more, and several cases below use it to
					// choose plural text.
					bool plural = currentParty.Characters.Count > 1;
					// One variable is reused for every cell a case builds. A new CellData object
					// is created for each cell, so assigning the variable again never changes a
					// cell already placed in the list.
					CellData cellData;
					// Each case configures one destination. Some set AreaNumber themselves and
					// write every step and flag as "name=value" text. Others start from
					// Util3.SetInitScenarioData and Util3.SetAreaInitCell and then change single
					// values with SetFlag and SetStep. A case ending in return abandons the
					// launch, and a case ending in break continues to the shared save.
					switch (this.selectedMoveTo)
					{
					// Any Ikinari value not listed below leaves the method here without saving and
					// without starting the engine.
					default:
						return;
					// A hand-built start in area 1 with one menu flag and a single 632 by 420
					// background at 0,0. That full-screen size is used by most first background
					// cells in this method.
					case PartyMaker.Ikinari.交易都市リューン:
						scenarioData.AreaNumber = 1U;
						scenarioData.FlagValues.Add("メニューの表示=1");
						scenarioData.BGMFile = "RYUNE.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "交易都市リューン.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.ゴブリンの洞窟:
						// The player must confirm that this start already has the job accepted.
						// Any answer other than Yes returns before any data is set.
						if (MessageDlg.ShowYesNoDialog("すでに600spで依頼を\r\n受けて見張りの前です。よろしいですか？") != DialogResult.Yes)
						{
							return;
						}
						// Area 2 with only the 場面 step preset to 1. No flag values are added for
						// this destination.
						scenarioData.AreaNumber = 2U;
						scenarioData.StepValues.Add("場面=1");
						scenarioData.BGMFile = "CHIPBLUE.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "背景＿洞窟.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.リューンの鍛冶屋:
						// Area 2 with every step listed at 0 and every flag written out as 0 or 1.
						// A flag left out of this list is not given a value by this case at all.
						scenarioData.AreaNumber = 2U;
						scenarioData.StepValues.Add("みっしょんの状態=0");
						scenarioData.StepValues.Add("黒曜石投入数=0");
						scenarioData.StepValues.Add("紅曜石投入数=0");
						scenarioData.StepValues.Add("緑曜石投入数=0");
						scenarioData.StepValues.Add("碧曜石投入数=0");
						scenarioData.StepValues.Add("金鉱石投入数=0");
						scenarioData.StepValues.Add("合計投入数=0");
						scenarioData.StepValues.Add("剣は？=0");
						scenarioData.StepValues.Add("お菓子を与え=0");
						scenarioData.StepValues.Add("お菓子何個？=0");
						scenarioData.StepValues.Add("でぃふぇんす=0");
						scenarioData.FlagValues.Add("行くか止めるか=1");
						scenarioData.FlagValues.Add("鍛冶屋=0");
						scenarioData.FlagValues.Add("鍛冶屋の親父=0");
						scenarioData.FlagValues.Add("黒曜石=0");
						scenarioData.FlagValues.Add("金鉱石=0");
						scenarioData.FlagValues.Add("紅曜石=0");
						scenarioData.FlagValues.Add("緑曜石=0");
						scenarioData.FlagValues.Add("碧曜石=0");
						scenarioData.FlagValues.Add("溶鉱炉=0");
						scenarioData.FlagValues.Add("鉱石を入れた=1");
						scenarioData.FlagValues.Add("黒髪少女=0");
						scenarioData.FlagValues.Add("隕鉄を……=1");
						scenarioData.FlagValues.Add("黒髪少女(2)=0");
						scenarioData.FlagValues.Add("青龍の矛を=1");
						scenarioData.FlagValues.Add("Ｇクレイモアを=1");
						scenarioData.FlagValues.Add("弟子=0");
						scenarioData.FlagValues.Add("能書き=1");
						scenarioData.FlagValues.Add("ワンダーエッグ=1");
						scenarioData.FlagValues.Add("ちんぴら=0");
						scenarioData.FlagValues.Add("鎧を投げ込む=1");
						scenarioData.FlagValues.Add("盾を=1");
						scenarioData.FlagValues.Add("聖騎士=0");
						scenarioData.FlagValues.Add("聖騎士レイ=0");
						scenarioData.FlagValues.Add("聖騎士(キセル)=0");
						scenarioData.FlagValues.Add("聖騎士オラトリオ=0");
						scenarioData.FlagValues.Add("聖珠石=0");
						scenarioData.FlagValues.Add("老剣士=0");
						scenarioData.FlagValues.Add("若剣士=0");
						scenarioData.FlagValues.Add("メニューを……=1");
						scenarioData.FlagValues.Add("女騎士=0");
						scenarioData.BGMFile = "DNCE1.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "MapOfWirth.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// The second cell is a 400 by 260 image at 116,15 drawn over the
						// full-screen map. This offset and size come back in many cases below as
						// the inner picture frame.
						cellData = new CellData();
						cellData.Left = 116;
						cellData.Top = 15;
						cellData.Version = 5U;
						cellData.Width = 400;
						cellData.Height = 260;
						cellData.FileName = "AdventurersInn.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					// Same body as the 鉱石集め case further down. Both use area 2 and the same music,
					// and both set 代表者の存在 only when Util1.CheckCoupon on the current party returns
					// true for the same coupon name.
					case PartyMaker.Ikinari.鉱石集め100:
						// SetInitScenarioData gets the summary read above, and SetAreaInitCell
						// gets the folder and an area number. The music and flags that follow are
						// applied to the data after these two calls.
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						scenarioData.BGMFile = "gm_m_068_town_005.mid";
						if (Util1.CheckCoupon(currentParty, "代表者（鉱石集め）"))
						{
							scenarioData.SetFlag("代表者の存在", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.小さな採掘場にて:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						// The ツルハシ flag is set only while the inn has no 名工のツルハシ購入済み＠Ne gossip.
						// 複数？ uses the same member-count test as plural.
						if (!this.inn.Gossips.Contains("名工のツルハシ購入済み＠Ne"))
						{
							scenarioData.SetFlag("初期\\名工のツルハシ", PartyMaker.FLAG_TRUE);
						}
						if (currentParty.Characters.Count > 1)
						{
							scenarioData.SetFlag("複数？", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.隠者の庵:
						// Parties with fewer than three members are refused with a message before
						// any scenario data is prepared.
						if (this.inn.CurrentParty.Characters.Count < 3)
						{
							MessageDlg.ShowInfoDialog("本シナリオは三人以上のパーティによるプレイを基準としています。\r\n誠に申し訳ありませんが、三人未満のパーティではプレイできない仕様になっています。");
							return;
						}
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						// With this gossip the scenario starts in its later state. Item2.wid must
						// always be readable. When the inn holds that card, matched by the name
						// and description read from the file, the card from Item3.wid replaces it.
						// If either read fails, the method returns.
						if (this.inn.Gossips.Contains("シュレックの最後の望み"))
						{
							WidCard oldScroll = null;
							try
							{
								oldScroll = new WidCard(WidIDtype.Item);
								oldScroll.Read(scenarioFolder + "\\Item2.wid");
							}
							catch
							{
								MessageDlg.ShowInfoDialog("解読の巻物が読み込めません。");
								return;
							}
							// CheckItemAll is given this.inn rather than the party. The name and
							// description come from the file just read, not from fixed text.
							if (Util1.CheckItemAll(this.inn, oldScroll.CardName, oldScroll.Expression))
							{
								WidCard newScroll = null;
								try
								{
									newScroll = new WidCard(WidIDtype.Item);
									newScroll.Read(scenarioFolder + "\\Item3.wid");
								}
								catch
								{
									MessageDlg.ShowInfoDialog("解読の巻物が読み込めません。");
									return;
								}
								// The new card is added to the current party's bag first, and then
								// Util1.DeleteCardOne is called once for the old card. Item3.wid
								// is read only after the check passes, and a failure there returns
								// before either change is made.
								this.inn.AddRenamedCardData(currentParty.BagCards, newScroll, 1);
								Util1.DeleteCardOne(this.inn, CardIndexData.Kind.item, oldScroll.CardName, oldScroll.Expression);
							}
							// Three cells: a full-screen picture, the same file again inside the
							// 400 by 260 frame, and back_frame.bmp with MaskOn true over that same
							// rectangle.
							scenarioData.Cells = new List<CellData>();
							cellData = new CellData();
							cellData.Left = 0;
							cellData.Top = 0;
							cellData.Version = 5U;
							cellData.Width = 632;
							cellData.Height = 420;
							cellData.FileName = "bg_nightcastle04.jpg";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 116;
							cellData.Top = 15;
							cellData.Version = 5U;
							cellData.Width = 400;
							cellData.Height = 260;
							cellData.FileName = "bg_nightcastle04.jpg";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 116;
							cellData.Top = 15;
							cellData.Version = 5U;
							cellData.Width = 400;
							cellData.Height = 260;
							cellData.FileName = "back_frame.bmp";
							cellData.MaskOn = true;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							scenarioData.SetFlag("シュレック氏・生", PartyMaker.FLAG_TRUE);
							scenarioData.BGMFile = "時の舟.mid";
							scenarioData.SetFlag("二回目以降来店フラグ", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("表示切り替え", PartyMaker.FLAG_TRUE);
							// The extra flag is added only when the inn also has the アナザー技能表示
							// gossip. The other flags in this branch are always set.
							if (this.inn.Gossips.Contains("アナザー技能表示"))
							{
								scenarioData.SetFlag("もう追加イベントは止めようと思っていたのに", PartyMaker.FLAG_TRUE);
							}
						}
						else
						{
							// Without the gossip, the start comes after the job was accepted and
							// the village head has spoken, so the player confirms first. Any other
							// answer returns.
							if (MessageDlg.ShowYesNoDialog("すでに300spで依頼を\r\n受けて村長の話を聞いた後です。よろしいですか？") != DialogResult.Yes)
							{
								return;
							}
							scenarioData.BGMFile = "時の舟.mid";
							scenarioData.Cells = new List<CellData>();
							cellData = new CellData();
							cellData.Left = 0;
							cellData.Top = 0;
							cellData.Version = 5U;
							cellData.Width = 632;
							cellData.Height = 420;
							cellData.FileName = "back_castle.jpg";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 116;
							cellData.Top = 15;
							cellData.Version = 5U;
							cellData.Width = 400;
							cellData.Height = 260;
							cellData.FileName = "Back_shop1.BMP";
							cellData.MaskOn = true;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 116;
							cellData.Top = 15;
							cellData.Version = 5U;
							cellData.Width = 400;
							cellData.Height = 260;
							cellData.FileName = "back_frame.bmp";
							cellData.MaskOn = true;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							scenarioData.SetFlag("村長表示ャー", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("オンリーザフラグ", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.悪魔の酒蔵:
						// BGMFile is assigned before the two Util3 calls here, while most other
						// cases assign it after them.
						scenarioData.BGMFile = "iranai.mid";
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.SetFlag("悪魔", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("メニュー", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.花散里:
						// Only the 剣術指南 flag varies. It is 1 when the inn has the ＿花散里の剣術指南 gossip
						// and 0 otherwise. Every other flag and the area are fixed.
						scenarioData.AreaNumber = 1U;
						scenarioData.FlagValues.Add("技能①=0");
						if (this.inn.Gossips.Contains("＿花散里の剣術指南"))
						{
							scenarioData.FlagValues.Add("剣術指南=1");
						}
						else
						{
							scenarioData.FlagValues.Add("剣術指南=0");
						}
						scenarioData.FlagValues.Add("技能②=0");
						scenarioData.FlagValues.Add("剣術①=0");
						scenarioData.FlagValues.Add("表示切替用=1");
						scenarioData.FlagValues.Add("剣術②=0");
						scenarioData.FlagValues.Add("移動=1");
						scenarioData.BGMFile = "int39xg.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "_BLACK.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// The second cell is 420 by 300 at 0,0, added after the black full-screen
						// cell.
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 420;
						cellData.Height = 300;
						cellData.FileName = "背景.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.槍弓術指南道場:
						scenarioData.AreaNumber = 1U;
						scenarioData.FlagValues.Add("メニューの表示=1");
						scenarioData.BGMFile = "αΩ_sakura.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "古山_japan08.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.兵法指南所ミフネ:
					{
						// The braces give these two strings their own scope inside the switch. The
						// visit gossip marks the first arrival: back\mask is 1 that time, and the
						// gossip is recorded so that launches from the saved inn later get
						// back\mask=0.
						string visitGossip = "ミフネ来店";
						string extraMenuGossip = "ミフネ：追加";
						scenarioData.AreaNumber = 2U;
						scenarioData.StepValues.Add("skill\\skill(page)=0");
						scenarioData.StepValues.Add("sp-100=0");
						scenarioData.StepValues.Add("sp-1000=0");
						scenarioData.StepValues.Add("aputitude1=0");
						scenarioData.StepValues.Add("aputitude2=0");
						scenarioData.FlagValues.Add("menu-main=1");
						scenarioData.FlagValues.Add("skill\\skill-1=0");
						scenarioData.FlagValues.Add("skill\\skill-2=0");
						scenarioData.FlagValues.Add("skill\\skill-3=0");
						scenarioData.FlagValues.Add("skill\\skill-4=0");
						scenarioData.FlagValues.Add("skill\\skill-5=0");
						scenarioData.FlagValues.Add("skill\\skill-6=0");
						scenarioData.FlagValues.Add("money=1");
						scenarioData.FlagValues.Add("back\\credit：Ask=0");
						scenarioData.FlagValues.Add("back\\credit：ComLink=0");
						if (this.inn.Gossips.Contains(visitGossip))
						{
							scenarioData.FlagValues.Add("back\\mask=0");
						}
						else
						{
							scenarioData.FlagValues.Add("back\\mask=1");
							// Added to the inn's gossip list here and written out by the save at
							// the end of the method, because no return follows in this case.
							this.inn.Gossips.Add(visitGossip);
						}
						// menu-plus follows the ミフネ：追加 gossip, which this case only reads and
						// never adds.
						if (this.inn.Gossips.Contains(extraMenuGossip))
						{
							scenarioData.FlagValues.Add("menu-plus=1");
						}
						else
						{
							scenarioData.FlagValues.Add("menu-plus=0");
						}
						scenarioData.FlagValues.Add("skill\\skill-plus=0");
						scenarioData.BGMFile = "bm3.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "black.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Left = 10;
						cellData.Top = 20;
						cellData.Version = 5U;
						cellData.Width = 430;
						cellData.Height = 240;
						cellData.FileName = "bg_1.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					}
					case PartyMaker.Ikinari.師匠屋閉店セール:
						// Area 4 with only the 到着 flag. The cells are the map and
						// AdventurersInn_.bmp inside the inner frame.
						scenarioData.AreaNumber = 4U;
						scenarioData.FlagValues.Add("到着=1");
						scenarioData.BGMFile = "apple.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "MapOfWirth.BMP";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Left = 116;
						cellData.Top = 15;
						cellData.Version = 5U;
						cellData.Width = 400;
						cellData.Height = 260;
						cellData.FileName = "AdventurersInn_.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.武の街キラナン:
						// Checks for gossips with the version letters B, C, D, E, F and G in turn.
						// A match ends the method with a message before anything is set.
						for (char c = 'B'; c <= 'G'; c++)
						{
							if (this.inn.Gossips.Contains("武の街ｷﾗﾅﾝver." + c.ToString()))
							{
								MessageDlg.ShowInfoDialog("上位バージョン（ver.Ｂ以降）を\r\nプレイした宿ではプレイ出来ません。");
								return;
							}
						}
						// Area 21. 複数形 is written as 2 for parties of two or more and as 0
						// otherwise, never as 1.
						scenarioData.AreaNumber = 21U;
						if (plural)
						{
							scenarioData.StepValues.Add("複数形=2");
						}
						else
						{
							scenarioData.StepValues.Add("複数形=0");
						}
						scenarioData.StepValues.Add("汎用ｶｳﾝﾀ1=0");
						scenarioData.StepValues.Add("訪問釈華力=0");
						scenarioData.StepValues.Add("訪問蓮=0");
						scenarioData.StepValues.Add("訪問WB=0");
						scenarioData.StepValues.Add("汎用ｶｳﾝﾀ2=0");
						scenarioData.FlagValues.Add("@主=0");
						scenarioData.FlagValues.Add("@商品1=0");
						scenarioData.FlagValues.Add("@EXIT=0");
						scenarioData.FlagValues.Add("酒娘=0");
						scenarioData.FlagValues.Add("@商品2=0");
						scenarioData.FlagValues.Add("@商品3=0");
						scenarioData.FlagValues.Add("@商品物色中=0");
						scenarioData.FlagValues.Add("@主名無=0");
						scenarioData.FlagValues.Add("@主と会話=0");
						scenarioData.FlagValues.Add("*wb会話ﾌﾞﾀ=0");
						scenarioData.FlagValues.Add("①蓮刀/wb掌1/毒蛇6=0");
						scenarioData.FlagValues.Add("①蓮本/wb掌2/毒瓶=0");
						scenarioData.FlagValues.Add("①wb掌3/毒掌1=0");
						scenarioData.FlagValues.Add("①wb掌4/毒掌2=0");
						scenarioData.FlagValues.Add("①wb掌5/毒掌3=0");
						scenarioData.FlagValues.Add("①wb掌6/毒掌4=0");
						scenarioData.FlagValues.Add("①wbﾌﾞﾀ/毒壷=0");
						scenarioData.FlagValues.Add("@主2=0");
						scenarioData.FlagValues.Add("①釈2木/wb兎01/毒蛇眼=0");
						scenarioData.FlagValues.Add("①釈2木枯/wb兎02=0");
						scenarioData.FlagValues.Add("①釈2攻1/wb兎03=0");
						scenarioData.FlagValues.Add("①釈2攻2/wb兎04=0");
						scenarioData.FlagValues.Add("①釈2攻3/wb兎05=0");
						scenarioData.FlagValues.Add("①釈瓶/蓮壷a/wb兎06=0");
						scenarioData.FlagValues.Add("①蓮壷b/wb兎07/毒蛇1=0");
						scenarioData.FlagValues.Add("①蓮壷c/wb兎08/毒蛇2=0");
						scenarioData.FlagValues.Add("①蓮壷d/wb兎09/毒蛇3=0");
						scenarioData.FlagValues.Add("①釈盃1/蓮壷1/wb兎10=0");
						scenarioData.FlagValues.Add("①釈盃2/蓮壷2/wb兎11=0");
						scenarioData.FlagValues.Add("①釈盃3/蓮壷3/wb兎12=0");
						scenarioData.FlagValues.Add("①釈盃4/蓮壷4/wb兎13=0");
						scenarioData.FlagValues.Add("①釈盃5/蓮壷5/wb兎14=0");
						scenarioData.FlagValues.Add("①釈盃6/蓮壷6/wb兎15=0");
						scenarioData.FlagValues.Add("①蓮壷e/wb兎16/毒蛇4=0");
						scenarioData.FlagValues.Add("①蓮壷f/wb兎17/毒蛇5=0");
						scenarioData.FlagValues.Add("①wb兎18/毒掌6=0");
						scenarioData.FlagValues.Add("@flip1=0");
						scenarioData.FlagValues.Add("@flip2=0");
						scenarioData.FlagValues.Add("@flip3=0");
						scenarioData.FlagValues.Add("@flip4=0");
						scenarioData.FlagValues.Add("@flip5=0");
						scenarioData.FlagValues.Add("@flip6=0");
						// villain is true if any test passes. The || operator checks left to right
						// and stops at the first test that passes. The two coupon tests and the
						// first four CheckSkill calls are given currentParty, and the
						// CheckSkillAll calls are given this.inn. Each skill call passes both the
						// card name and its full description text.
						bool villain = Util1.CheckCoupon(currentParty, "毒手の使い手") || Util1.CheckCoupon(currentParty, "悪役") || Util1.CheckSkill(currentParty, "暗殺の一撃", "レベル５技能カード（技）。盗賊の技。敵一体の背後に忍び寄り、致命的な一撃を与える。暗殺を生業とする盗賊が好んで使用する技である。実体を持たない敵には効果がない。") || Util1.CheckSkill(currentParty, "盗賊の手", "レベル３技能カード（技）。盗賊の熟練の技。宝箱や扉に仕掛けられた鍵や罠を安全に解除する。") || Util1.CheckSkill(currentParty, "闇に隠れる", "レベル１技能カード（技）。盗賊の技。暗闇に同化して姿を消し、敵の攻撃を避ける。このカードを使用しているラウンドは武器による攻撃を無力化できる。") || Util1.CheckSkill(currentParty, "盗賊の眼", "レベル１技能カード（技）。盗賊の技の一つ。箱や扉などの物体を注意深く観察し、罠や常人では気付き得ない特徴を発見する技術。") || Util1.CheckSkillAll(this.inn, "烈掌破", "レベル３技能カード（技）。怒りの感情で練った気弾を掌より発し、敵一体を打ち据える。この紅蓮の気弾は高熱を放ち、触れた敵の身を焦がす。術者には、烈火の気性が要求される。しかし、同時に冷静さを持ち合わせていない場合、怒りを制御できず激昂状態となる。") || Util1.CheckSkillAll(this.inn, "陰掌破", "レベル３技能カード（技）。憎悪の感情で練った気弾を掌より発し、敵一体を打ち据える。この高密度の邪気は、攻撃と同時にその精神を蝕み、混乱状態に陥れる。術者には、邪悪な精神が要求される。しかし、同時に冷静さを持ち合わせてない場合、己の心をも蝕む事となる。") || Util1.CheckSkillAll(this.inn, "蝕心瘴", "レベル３技能カード（技）。負の感情を込めた気を全身より放つ。放たれた瘴気は、敵意ある魔術より己の身を護ると同時に、周囲の者の精神を衰弱させ、抵抗力を減少させる。しかし、味方にも同様の効果を及ぼしてしまう。この術の使い手には、邪な魂が要求される。") || Util1.CheckSkillAll(this.inn, "蛇眼", "レベル３技能カード（技）。憎悪の念を込めた瞳で、相手の瞳を凝視する。これを受けた者は極度の恐怖を感じ、まるで蛇に睨まれた蛙の如く、暫くその身を硬直させてしまう。しかし、視線を一点に集中させる為、使用時には大きな隙ができてしまう。邪な精神が求められる。") || Util1.CheckSkillAll(this.inn, "吸精陰手", "レベル５技能カード（技）。敵の肉体に手をかざし、その気を吸収して己の体力を回復させる。この術は、気血を持たない対象には効果がない。使用には、邪な精神が求められる。") || Util1.CheckSkillAll(this.inn, "陰気封殺", "レベル５技能カード（技）。極限まで高めた負の感情を凝縮した気の球で対象を包み込み、その精神を凍てつかせて特殊技能を封じる。但し、術者の純真な気質が強いと負の気を制御しきれず自らの精神を凍てつかせてしまう危険がある。使い手には邪悪な精神が要求される。") || Util1.CheckSkillAll(this.inn, "殺気滅心", "レベル７技能カード（技）。殺意を凝縮した気の球で対象を包み込む。この殺意に耐え切れぬ者は、心が死を選択し、擬似的な死亡状態に陥る。但し術者の甘い気質が強いと、殺意を制御しきれず自らの精神を蝕んでしまう危険がある。使い手には、残虐な精神が求められる。") || Util1.CheckSkillAll(this.inn, "怒髪咆", "レベル７技能カード（技）。特殊な呼吸法で肺に大量の気を溜め、爆音と共に吐き出す。敵陣を襲う強烈な衝撃波がその平衡感覚を狂わせ、召喚獣を消し去る。しかし爆音は味方にも悪影響を及ぼし、更には術者自身の咽をも破壊する。使用には荒ぶる魂が求められる。");
						// When villain is true, @建物A is 0 and @建物B (set further down) is 1.
						// Otherwise the values are reversed, so exactly one of the two is 1.
						if (villain)
						{
							scenarioData.FlagValues.Add("@建物A=0");
						}
						else
						{
							scenarioData.FlagValues.Add("@建物A=1");
						}
						// isVariant128 chooses @ver=0, and any other engine gets @ver=1. Only
						// under that engine, and only while the combined 武街覚居穿薙梟狼 gossip is
						// absent, each of the five 武街見 gossips present is replaced by the matching
						// 武街覚 gossip.
						if (this.isVariant128())
						{
							scenarioData.FlagValues.Add("@ver=0");
							if (!this.inn.Gossips.Contains("武街覚居穿薙梟狼"))
							{
								if (this.inn.Gossips.Contains("武街見居"))
								{
									// Remove comes before Add, so the 見 entry is gone by the time
									// the 覚 entry is added. The five pairs are checked
									// independently of one another.
									this.inn.Gossips.Remove("武街見居");
									this.inn.Gossips.Add("武街覚居");
								}
								if (this.inn.Gossips.Contains("武街見穿"))
								{
									this.inn.Gossips.Remove("武街見穿");
									this.inn.Gossips.Add("武街覚穿");
								}
								if (this.inn.Gossips.Contains("武街見薙"))
								{
									this.inn.Gossips.Remove("武街見薙");
									this.inn.Gossips.Add("武街覚薙");
								}
								if (this.inn.Gossips.Contains("武街見梟"))
								{
									this.inn.Gossips.Remove("武街見梟");
									this.inn.Gossips.Add("武街覚梟");
								}
								if (this.inn.Gossips.Contains("武街見狼"))
								{
									this.inn.Gossips.Remove("武街見狼");
									this.inn.Gossips.Add("武街覚狼");
								}
							}
						}
						else
						{
							scenarioData.FlagValues.Add("@ver=1");
						}
						scenarioData.FlagValues.Add("@商品2.5=0");
						scenarioData.FlagValues.Add("①wb掌A/毒掌5=0");
						scenarioData.FlagValues.Add("*入養生所=0");
						scenarioData.FlagValues.Add("@商品4=0");
						scenarioData.FlagValues.Add("*棍師口上=0");
						scenarioData.FlagValues.Add("*入寺=0");
						scenarioData.FlagValues.Add("*入邪拳処=0");
						if (villain)
						{
							scenarioData.FlagValues.Add("@建物B=1");
						}
						else
						{
							scenarioData.FlagValues.Add("@建物B=0");
						}
						scenarioData.FlagValues.Add("@街出=1");
						scenarioData.FlagValues.Add("酒ｸﾗ=0");
						scenarioData.FlagValues.Add("ｸﾗ剣見=0");
						scenarioData.FlagValues.Add("ｸﾗ梟=0");
						scenarioData.FlagValues.Add("ｸﾗ狼=0");
						scenarioData.FlagValues.Add("ｸﾗ薙=0");
						scenarioData.FlagValues.Add("ｸﾗ居=0");
						scenarioData.FlagValues.Add("ｸﾗ穿=0");
						scenarioData.FlagValues.Add("ｸﾗ技披露=0");
						// Three cells: the map, the inner picture, and BS_MoW.BMP with MaskOn true
						// at 115,15 and 401 wide. That last cell starts one pixel left of the
						// inner frame and is one pixel wider.
						scenarioData.BGMFile = "CW29.MID";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "MapOfWirth.BMP";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Left = 116;
						cellData.Top = 15;
						cellData.Version = 5U;
						cellData.Width = 400;
						cellData.Height = 260;
						cellData.FileName = "bousou03.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Left = 115;
						cellData.Top = 15;
						cellData.Version = 5U;
						cellData.Width = 401;
						cellData.Height = 260;
						cellData.FileName = "BS_MoW.BMP";
						cellData.MaskOn = true;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.ボサの散歩:
						// Area 1 with a long fixed list. The ＬＶ６ and ＬＶ３ flags come from
						// Util1.CheckPartyLevel, and the ＿カプカプ coupon adds an info card name.
						scenarioData.AreaNumber = 1U;
						scenarioData.StepValues.Add("あいさつ=0");
						scenarioData.StepValues.Add("娘=0");
						scenarioData.StepValues.Add("戦闘=0");
						scenarioData.StepValues.Add("盗賊団=0");
						scenarioData.StepValues.Add("仕事=0");
						scenarioData.StepValues.Add("ねずみ=0");
						scenarioData.StepValues.Add("猪=0");
						scenarioData.StepValues.Add("Ｘ軸=0");
						scenarioData.StepValues.Add("Ｙ軸=0");
						scenarioData.FlagValues.Add("占い=0");
						scenarioData.FlagValues.Add("金運=0");
						scenarioData.FlagValues.Add("散歩=0");
						scenarioData.FlagValues.Add("村娘=0");
						scenarioData.FlagValues.Add("野良犬=0");
						scenarioData.FlagValues.Add("盗賊=0");
						scenarioData.FlagValues.Add("盗賊団の笑い=0");
						scenarioData.FlagValues.Add("ボサ=1");
						scenarioData.FlagValues.Add("依頼=0");
						scenarioData.FlagValues.Add("貼り紙=0");
						scenarioData.FlagValues.Add("へぼへぼ=0");
						// The two level tests are independent. A party that passes the test with 6
						// is still checked separately with 3, and each result goes to its own
						// flag.
						if (Util1.CheckPartyLevel(currentParty, new decimal(6)))
						{
							scenarioData.FlagValues.Add("ＬＶ６=1");
						}
						else
						{
							scenarioData.FlagValues.Add("ＬＶ６=0");
						}
						scenarioData.FlagValues.Add("北=0");
						scenarioData.FlagValues.Add("ボサ１=0");
						scenarioData.FlagValues.Add("ボサ２=0");
						scenarioData.FlagValues.Add("ボサ３=0");
						scenarioData.FlagValues.Add("げるち=0");
						scenarioData.FlagValues.Add("ボルグ=0");
						if (Util1.CheckPartyLevel(currentParty, new decimal(3)))
						{
							scenarioData.FlagValues.Add("ＬＶ３=1");
						}
						else
						{
							scenarioData.FlagValues.Add("ＬＶ３=0");
						}
						scenarioData.FlagValues.Add("ゾーン=0");
						scenarioData.FlagValues.Add("探索=0");
						if (Util1.CheckCoupon(currentParty, "＿カプカプ"))
						{
							// PossessInfoCards gets only the card name. This is the only case in
							// the method that adds to that collection.
							scenarioData.PossessInfoCards.Add("カプカプ情報");
						}
						scenarioData.BGMFile = "DefInn.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "AdventurersInn.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.酒と露店の街デューン:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "ivysoshitebokuha.mid";
						break;
					case PartyMaker.Ikinari.落日の村オランジェル:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						// 丘へ is set only when the inn has the 落日の丘の情報済 gossip. The music file is
						// set after the flag.
						if (this.inn.Gossips.Contains("落日の丘の情報済"))
						{
							scenarioData.SetFlag("丘へ", PartyMaker.FLAG_TRUE);
						}
						scenarioData.BGMFile = "足長td- 稲穂と鍬と草笛と.mid";
						break;
					case PartyMaker.Ikinari.夜の交易都市:
						// Area 1 with six fixed flags and a single full-screen background. Nothing
						// depends on the party or the inn.
						scenarioData.AreaNumber = 1U;
						scenarioData.FlagValues.Add("メニューの表示=1");
						scenarioData.FlagValues.Add("工事中=0");
						scenarioData.FlagValues.Add("買い物=1");
						scenarioData.FlagValues.Add("入る=0");
						scenarioData.FlagValues.Add("雑貨屋－表から着た=1");
						scenarioData.FlagValues.Add("雑貨屋－裏から着た=0");
						scenarioData.BGMFile = "gr1.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "交易都市リューン.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.冒険者の街カーゾ:
						// Area 3 with no step or flag values at all, only the music and one
						// background cell.
						scenarioData.AreaNumber = 3U;
						scenarioData.BGMFile = "town3.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "bg_007h.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.冒険者の都市フォルザーヴ:
						scenarioData.AreaNumber = 2U;
						scenarioData.FlagValues.Add("メニューの表示=1");
						scenarioData.BGMFile = "town1.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "フォルザーヴ全景.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.カードマニア:
						// Starts from the summary but does not call SetAreaInitCell. AreaNumber is
						// set to 3 directly, and the cell list is built here. The gossip is added
						// only when absent, so repeated launches do not add it twice.
						Util3.SetInitScenarioData(scenarioData, summaryData);
						scenarioData.AreaNumber = 3U;
						scenarioData.SetFlag("ロディ", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("行動開始", PartyMaker.FLAG_TRUE);
						if (!this.inn.Gossips.Contains("カードマニアの館"))
						{
							this.inn.Gossips.Add("カードマニアの館");
						}
						scenarioData.BGMFile = "cw_und.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "fr002.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.ようこそ札闘亭へ:
					{
						// A card-game state written out for area 4. Most counters start at 0, the
						// seven element steps at 5, and ＊ラウンド at 1.
						scenarioData.AreaNumber = 4U;
						scenarioData.StepValues.Add("＊カードの力　Ｍｅ=0");
						scenarioData.StepValues.Add("＊カードの力　Ｙｏｕ=0");
						scenarioData.StepValues.Add("＊エレメント　Ｍｅ=0");
						scenarioData.StepValues.Add("＊エレメント　Ｙｏｕ=0");
						scenarioData.StepValues.Add("＊エレメント　ExMe=0");
						scenarioData.StepValues.Add("＊総合力　Ｍｅ=0");
						scenarioData.StepValues.Add("＊総合力　Ｙｏｕ=0");
						scenarioData.StepValues.Add("＊エレメント　ExYou=0");
						scenarioData.StepValues.Add("対戦相手=0");
						scenarioData.StepValues.Add("＊ダメージ=0");
						scenarioData.StepValues.Add("～火のエレメント=5");
						scenarioData.StepValues.Add("～風のエレメント=5");
						scenarioData.StepValues.Add("～地のエレメント=5");
						scenarioData.StepValues.Add("～水のエレメント=5");
						scenarioData.StepValues.Add("～光のエレメント=5");
						scenarioData.StepValues.Add("～闇のエレメント=5");
						scenarioData.StepValues.Add("～無のエレメント=5");
						scenarioData.StepValues.Add("～ライフ　Ｍｅ=0");
						scenarioData.StepValues.Add("～ライフ　Ｙｏｕ=0");
						scenarioData.StepValues.Add("＊会話=0");
						scenarioData.StepValues.Add("～ライフ　Ｍｅ×１０=0");
						scenarioData.StepValues.Add("～ライフ　Ｙｏｕ×１０=0");
						scenarioData.StepValues.Add("勝敗=0");
						scenarioData.StepValues.Add("＊ラウンド×１０=0");
						scenarioData.StepValues.Add("＊ラウンド=1");
						scenarioData.StepValues.Add("＃ティシューのカード=0");
						scenarioData.StepValues.Add("＃サリットのカード=0");
						scenarioData.StepValues.Add("＃コーパスのカード=0");
						scenarioData.StepValues.Add("＃ペナンスのカード=0");
						scenarioData.StepValues.Add("＊Ｓパワー　Ｙｏｕ=0");
						scenarioData.StepValues.Add("＊Ｓパワー　Ｍｅ=0");
						scenarioData.StepValues.Add("＊特殊能力　Ｍｅ=0");
						scenarioData.StepValues.Add("＊特殊光　Ｍｅ=0");
						scenarioData.StepValues.Add("＊特殊闇　Ｍｅ=0");
						scenarioData.StepValues.Add("＊特殊人　Ｍｅ=0");
						scenarioData.StepValues.Add("＊特殊能力　Ｙｏｕ=0");
						scenarioData.StepValues.Add("＊特殊人　Ｙｏｕ=0");
						scenarioData.StepValues.Add("＊特殊光　Ｙｏｕ=0");
						scenarioData.StepValues.Add("＊特殊闇　Ｙｏｕ=0");
						scenarioData.StepValues.Add("＊タイム封魔=0");
						scenarioData.StepValues.Add("＊タイム異世界=0");
						scenarioData.StepValues.Add("＊レインボー　Ｍｅ=0");
						scenarioData.StepValues.Add("＊レインボー　Ｙｏｕ=0");
						// rioMet is worked out once and used twice: 状況ステップ becomes 3 instead of 0,
						// and later ＠キース becomes 1 instead of 0.
						bool rioMet = Util1.CheckCoupon(currentParty, "椎名リオとの交渉終了") || Util1.CheckCoupon(currentParty, "椎名リオ怒る");
						if (rioMet)
						{
							scenarioData.StepValues.Add("状況ステップ=3");
						}
						else
						{
							scenarioData.StepValues.Add("状況ステップ=0");
						}
						scenarioData.StepValues.Add("思考パターン=0");
						scenarioData.StepValues.Add("＊エレメント描画=0");
						scenarioData.StepValues.Add("＃シェファーのカード=0");
						scenarioData.StepValues.Add("ヘルプ内容=0");
						scenarioData.StepValues.Add("＊さかしま=0");
						scenarioData.StepValues.Add("＊ラウンド×１００=0");
						scenarioData.StepValues.Add("＊コンボ　Ｍｅ=0");
						scenarioData.StepValues.Add("＊コンボ　Ｙｏｕ=0");
						scenarioData.StepValues.Add("＊どうでも良いステップ=0");
						scenarioData.StepValues.Add("＊勝利×１=0");
						scenarioData.StepValues.Add("＊勝利×１０=0");
						scenarioData.StepValues.Add("＊敗北×１=0");
						scenarioData.StepValues.Add("＊敗北×１０=0");
						scenarioData.StepValues.Add("＃ウィウィのカード=0");
						scenarioData.FlagValues.Add("＠ティシュー=0");
						scenarioData.FlagValues.Add("パターン=1");
						scenarioData.FlagValues.Add("エレメント減少　Ｍｅ=1");
						scenarioData.FlagValues.Add("ダメージを受けるのは=1");
						scenarioData.FlagValues.Add("＠常に表示=1");
						scenarioData.FlagValues.Add("エレメント減少　Ｙｏｕ=1");
						scenarioData.FlagValues.Add("逆パターン=0");
						scenarioData.FlagValues.Add("＠サリット=0");
						scenarioData.FlagValues.Add("サリット(2)=0");
						scenarioData.FlagValues.Add("ティシュー(2)=0");
						scenarioData.FlagValues.Add("＠ペナンス=0");
						scenarioData.FlagValues.Add("ペナンス(2)=0");
						scenarioData.FlagValues.Add("＠コーパス=0");
						scenarioData.FlagValues.Add("コーパス(2)=0");
						scenarioData.FlagValues.Add("＠汎用フラグ=0");
						scenarioData.FlagValues.Add("＊キャラカード Ｍｅ=0");
						// The 会話 flag is 0 when the inn has the デュエル台詞省略 gossip and 1 otherwise.
						if (this.inn.Gossips.Contains("デュエル台詞省略"))
						{
							scenarioData.FlagValues.Add("会話=0");
						}
						else
						{
							scenarioData.FlagValues.Add("会話=1");
						}
						// ら and 達 both follow plural, so both are 1 for parties of two or more.
						if (plural)
						{
							scenarioData.FlagValues.Add("ら=1");
						}
						else
						{
							scenarioData.FlagValues.Add("ら=0");
						}
						scenarioData.FlagValues.Add("＠椎名リオ=0");
						if (plural)
						{
							scenarioData.FlagValues.Add("達=1");
						}
						else
						{
							scenarioData.FlagValues.Add("達=0");
						}
						scenarioData.FlagValues.Add("＊無属性所有=0");
						scenarioData.FlagValues.Add("＊キャラカード　You=0");
						scenarioData.FlagValues.Add("データは極力=0");
						scenarioData.FlagValues.Add("ルールブック処理=0");
						scenarioData.FlagValues.Add("カウンター=1");
						scenarioData.FlagValues.Add("星増加方法=1");
						scenarioData.FlagValues.Add("＠シェファー=0");
						scenarioData.FlagValues.Add("シェファー(2)=0");
						// statusDisplay picks one of three modes from gossips, in priority order.
						// 数値完全隠蔽 gives 0 even if メモリ型表示 is also present, メモリ型表示 gives 1, and
						// neither gives 2. The nested ifs then write ＠数値型 and ＠メモリ型 as 0 and 0, 0
						// and 1, or 1 and 0.
						int statusDisplay = 0;
						if (this.inn.Gossips.Contains("数値完全隠蔽"))
						{
							statusDisplay = 0;
						}
						else if (this.inn.Gossips.Contains("メモリ型表示"))
						{
							statusDisplay = 1;
						}
						else
						{
							statusDisplay = 2;
						}
						if (statusDisplay != 0)
						{
							if (statusDisplay != 1)
							{
								if (statusDisplay == 2)
								{
									scenarioData.FlagValues.Add("＠数値型=1");
									scenarioData.FlagValues.Add("＠メモリ型=0");
								}
							}
							else
							{
								scenarioData.FlagValues.Add("＠数値型=0");
								scenarioData.FlagValues.Add("＠メモリ型=1");
							}
						}
						else
						{
							scenarioData.FlagValues.Add("＠数値型=0");
							scenarioData.FlagValues.Add("＠メモリ型=0");
						}
						scenarioData.FlagValues.Add("＠汎用フラグ(2)=0");
						scenarioData.FlagValues.Add("＠汎用フラグ(3)=1");
						scenarioData.FlagValues.Add("一時的フラグ(1)=0");
						scenarioData.FlagValues.Add("一時的フラグ(2)=0");
						scenarioData.FlagValues.Add("サリット酔う=0");
						scenarioData.FlagValues.Add("一時的フラグ(3)=0");
						scenarioData.FlagValues.Add("一時的フラグ(4)=0");
						scenarioData.FlagValues.Add("ホミッチ=1");
						scenarioData.FlagValues.Add("ラウンド無効=0");
						scenarioData.FlagValues.Add("＠うさグリーン=0");
						if (rioMet)
						{
							scenarioData.FlagValues.Add("＠キース=1");
						}
						else
						{
							scenarioData.FlagValues.Add("＠キース=0");
						}
						scenarioData.FlagValues.Add("＠ヘルプ用=0");
						// The same mode sets the image pair. Mode 0 writes 画像封印=1 and 画像解除=0,
						// while modes 1 and 2 both write 画像封印=0 and 画像解除=1. Only 0, 1 or 2 can
						// reach this switch, so exactly one pair is written.
						switch (statusDisplay)
						{
						case 0:
							scenarioData.FlagValues.Add("画像封印=1");
							scenarioData.FlagValues.Add("画像解除=0");
							break;
						case 1:
							scenarioData.FlagValues.Add("画像封印=0");
							scenarioData.FlagValues.Add("画像解除=1");
							break;
						case 2:
							scenarioData.FlagValues.Add("画像封印=0");
							scenarioData.FlagValues.Add("画像解除=1");
							break;
						}
						scenarioData.FlagValues.Add("カード宮殿=0");
						scenarioData.FlagValues.Add("カードの種=0");
						scenarioData.FlagValues.Add("高速描画=1");
						scenarioData.FlagValues.Add("高速描画２=1");
						scenarioData.FlagValues.Add("＊カニモイの判決=0");
						scenarioData.FlagValues.Add("＠瞬間ダメージ=0");
						scenarioData.FlagValues.Add("デバグモード=0");
						scenarioData.FlagValues.Add("＠ウィウィ=0");
						scenarioData.FlagValues.Add("ウィウィ(2)=0");
						// The new card is read from Item79.wid before any card is deleted. A
						// failed read returns with the inn's cards unchanged.
						WidCard behemoth = null;
						try
						{
							behemoth = new WidCard(WidIDtype.Item);
							behemoth.Read(scenarioFolder + "\\Item79.wid");
						}
						catch
						{
							MessageDlg.ShowInfoDialog("ベヒーモスが読み込めません。");
							return;
						}
						// Each call that returns true is followed by adding one copy of the card
						// read above to the party's bag. The loop ends at the first false. For
						// example, if DeleteCardOne returns true three times, three copies are
						// added and the fourth call ends the loop. The description must be given
						// in full, line breaks included.
						while (Util1.DeleteCardOne(this.inn, CardIndexData.Kind.item, "べヒーモス", "モンスターカード(普通・獣)\r\nレベル：7\r\n体力：140\r\nアライメント：Neutral\r\n出現場所：サイファーの館\r\n使用時の効果：敵全体にダメージ(？)\r\n肉体属性\r\n\r\n\r\n"))
						{
							this.inn.AddRenamedCardData(currentParty.BagCards, behemoth, 1);
						}
						scenarioData.BGMFile = "forgoten.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "DARK.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						cellData = new CellData();
						cellData.Left = 117;
						cellData.Top = 16;
						cellData.Version = 5U;
						cellData.Width = 400;
						cellData.Height = 260;
						cellData.FileName = "ho-17.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					}
					case PartyMaker.Ikinari.スティープルチェイサー:
						// Without the スティープルチェイサー gossip, only the story setup is used and four
						// members are required. With it, fewer than four forces the race setup,
						// and four or more lets the player choose: Yes for story, No for race.
						// This case reads the gossip but never adds it.
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						if (!this.inn.Gossips.Contains("スティープルチェイサー"))
						{
							// This count check comes after the Util3 calls, which only change the
							// local scenarioData. Returning here still leaves the inn as it was.
							if (this.inn.CurrentParty.Characters.Count < 4)
							{
								MessageDlg.ShowInfoDialog("申し訳ありませんが、\r\n4人以上のパーティで臨んで下さい。\r\n一旦終了致します。");
								return;
							}
							scenarioData.SetFlag("BACK_Rhun", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("BACK_title2", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("MENU_rider", PartyMaker.FLAG_TRUE);
						}
						else if (this.inn.CurrentParty.Characters.Count < 4)
						{
							MessageDlg.ShowInfoDialog("4人未満なので\r\nレースモードで起動します。");
							// The race setup calls Util1.SetCouponAll with ：レース版 and turns on
							// BACK_title4 and MENU_rider(2), where the story setup uses
							// BACK_title2 and MENU_rider.
							Util1.SetCouponAll(currentParty, "：レース版", 0);
							scenarioData.SetFlag("BACK_title4", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("BACK_Rhun", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("MENU_rider(2)", PartyMaker.FLAG_TRUE);
						}
						else if (MessageDlg.ShowYesNoDialog("Yes:ストーリーモード、No:レースモード") == DialogResult.Yes)
						{
							scenarioData.SetFlag("BACK_Rhun", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("BACK_title2", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("MENU_rider", PartyMaker.FLAG_TRUE);
						}
						else
						{
							Util1.SetCouponAll(currentParty, "：レース版", 0);
							scenarioData.SetFlag("BACK_title4", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("BACK_Rhun", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("MENU_rider(2)", PartyMaker.FLAG_TRUE);
						}
						scenarioData.BGMFile = "MID_steeple.mid";
						break;
					case PartyMaker.Ikinari.特殊な種:
						// Without the 1.28 engine, this destination returns with only a message,
						// before any setup.
						if (!this.isVariant128())
						{
							MessageDlg.ShowInfoDialog("このシナリオはVer1.28エンジン専用です。\r\n2009年1月12日現在、配布の最新版に\r\n対応しています。");
							return;
						}
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						break;
					case PartyMaker.Ikinari.悪魔の書:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						break;
					case PartyMaker.Ikinari.冒険者支援センター:
						// Keeps the area chosen by the Util3 calls but clears Cells afterwards and
						// puts a single full-screen 室内.jpg cell in its place.
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.Cells.Clear();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "室内.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						scenarioData.SetFlag("メニュー表示用フラグ", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.天使養成所第1課程第１話:
						// Area 18. BGMFile is set to null after the Util3 calls, so the saved data
						// has no music file name for this start.
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 18U);
						scenarioData.BGMFile = null;
						break;
					case PartyMaker.Ikinari.ジョブの街:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 5U);
						// The 時間 step is set to 3 on every launch. With the ジョブの街 gossip, job
						// coupons are also turned into per-member flags.
						scenarioData.SetStep("town\\時間", 3);
						if (this.inn.Gossips.Contains("ジョブの街"))
						{
							string jobName = string.Empty;
							CouponData couponData = null;
							// i is the character's position. The flag names use i + 1, so the
							// first member's flags end in (1) and the third member's in (3).
							for (int i = 0; i < currentParty.Characters.Count; i++)
							{
								CharacterData characterData = currentParty.Characters[i];
								// Until the inn has the ＿j称号修正済 gossip, any coupon named exactly
								// after one of Job values 0 to 14 is removed and set again with
								// the name in square brackets. This case never adds that gossip,
								// so the conversion runs on every launch while it is absent.
								if (!this.inn.Gossips.Contains("＿j称号修正済"))
								{
									for (int j = 0; j <= 14; j++)
									{
										// Casting 0 to 14 to Job and calling ToString gives each
										// member's name. An integer with no matching member would
										// give its digits instead, as Enum.ToString does.
										Job job = (Job)j;
										jobName = job.ToString();
										if ((couponData = characterData.GetCouponData(jobName)) != null)
										{
											characterData.Coupons.Remove(couponData);
											characterData.SetCoupon("[" + jobName + "]", 0);
										}
									}
								}
								// Second pass: the first bracketed job coupon in enum order,
								// skipping 格闘家, 召喚師 and 剣神, turns job non(n) off and the matching
								// job flag on. The break keeps this to one job per character. A
								// member with no bracketed job, or only skipped ones, gets neither
								// flag.
								for (int k = 0; k <= 14; k++)
								{
									Job job = (Job)k;
									jobName = job.ToString();
									if ((couponData = characterData.GetCouponData("[" + jobName + "]")) != null && !jobName.Equals("格闘家") && !jobName.Equals("召喚師") && !jobName.Equals("剣神"))
									{
										scenarioData.SetFlag("job\\job non(" + (i + 1).ToString() + ")", PartyMaker.FLAG_FALSE);
										scenarioData.SetFlag("job\\job " + jobName + "(" + (i + 1).ToString() + ")", PartyMaker.FLAG_TRUE);
										break;
									}
								}
							}
						}
						scenarioData.BGMFile = "PSMAT064.mid";
						// 転職アニメ is turned off when the inn has the もう見ねぇよ gossip. Otherwise this
						// case does not touch it.
						if (this.inn.Gossips.Contains("もう見ねぇよ"))
						{
							scenarioData.SetFlag("転職アニメ", PartyMaker.FLAG_FALSE);
						}
						break;
					case PartyMaker.Ikinari.RP5出張所:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "Festival.mid";
						// The first visit, detected by the party coupon, sets that coupon and
						// always shows リオ. Later visits show リオ when DiceRoll.RandomInt(100)
						// returns below 70 and メモ otherwise, so exactly one of the two flags is
						// set.
						if (!Util1.CheckCoupon(currentParty, "＿RP5のテントを覗く"))
						{
							Util1.SetCouponAll(currentParty, "＿RP5のテントを覗く", 0);
							scenarioData.SetFlag("リオ", PartyMaker.FLAG_TRUE);
						}
						else if (DiceRoll.RandomInt(100) < 70)
						{
							scenarioData.SetFlag("リオ", PartyMaker.FLAG_TRUE);
						}
						else
						{
							scenarioData.SetFlag("メモ", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.ジュークボックス:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bgm1.mid";
						scenarioData.SetFlag("f1", PartyMaker.FLAG_TRUE);
						// letter is set only when the dropped-letter gossip is present and the
						// picked-up gossip is absent. f2 follows the 音札：白鍋通り gossip, and f1 is
						// always on.
						if (this.inn.Gossips.Contains("郵便屋：落とした手紙") && !this.inn.Gossips.Contains("郵便屋：手紙を拾う"))
						{
							scenarioData.SetFlag("letter", PartyMaker.FLAG_TRUE);
						}
						if (this.inn.Gossips.Contains("音札：白鍋通り"))
						{
							scenarioData.SetFlag("f2", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.チュートリアル:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bgm1.mid";
						scenarioData.SetFlag("f1", PartyMaker.FLAG_TRUE);
						// f3 is set on both branches. Without the 配布済 gossip, Skill1.wid is read
						// and added to the party's bag, and then the gossip is recorded so the
						// card is given only once per inn. An exception from the read or from
						// AddRenamedCardData returns before the gossip is added.
						if (this.inn.Gossips.Contains("メレンダ値引き配布済"))
						{
							scenarioData.SetFlag("f3", PartyMaker.FLAG_TRUE);
						}
						else
						{
							scenarioData.SetFlag("f3", PartyMaker.FLAG_TRUE);
							WidCard skillCard = null;
							try
							{
								skillCard = new WidCard(WidIDtype.Skill);
								skillCard.Read(scenarioFolder + "\\Skill1.wid");
								this.inn.AddRenamedCardData(currentParty.BagCards, skillCard, 1);
							}
							catch
							{
								MessageDlg.ShowInfoDialog("discountが読み込めません。");
								return;
							}
							this.inn.Gossips.Add("メレンダ値引き配布済");
						}
						break;
					case PartyMaker.Ikinari.ペルラの市:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bgm1.mid";
						scenarioData.SetFlag("normal", PartyMaker.FLAG_TRUE);
						// Three independent draws with thresholds 80, 50 and 20. Each success sets
						// its master flag and adds a gossip, and any number of them can succeed
						// together. master4 is set every time.
						if (DiceRoll.RandomInt(100) < 80)
						{
							scenarioData.SetFlag("master1", PartyMaker.FLAG_TRUE);
							this.inn.Gossips.Add("＿1on");
						}
						if (DiceRoll.RandomInt(100) < 50)
						{
							scenarioData.SetFlag("master2", PartyMaker.FLAG_TRUE);
							this.inn.Gossips.Add("＿2on");
						}
						if (DiceRoll.RandomInt(100) < 20)
						{
							scenarioData.SetFlag("master3", PartyMaker.FLAG_TRUE);
							this.inn.Gossips.Add("＿3on");
						}
						scenarioData.SetFlag("master4", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.アロマ_A_ハーブの店:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "sn.mid";
						scenarioData.SetFlag("来店", PartyMaker.FLAG_TRUE);
						// 祭り中 follows Util1.CheckCouponAll. 餌付け needs the お弁当 coupon to fail
						// Util1.CheckCoupon while the おやつ coupon passes CheckCouponAll.
						if (Util1.CheckCouponAll(currentParty, "＿メレンダ数え歌"))
						{
							scenarioData.SetFlag("祭り中", PartyMaker.FLAG_TRUE);
						}
						if (!Util1.CheckCoupon(currentParty, "＿はらへりシスター（お弁当）") && Util1.CheckCouponAll(currentParty, "＿シスターにおやつを"))
						{
							scenarioData.SetFlag("餌付け", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.おべんと屋_B_のばら_B_:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bgm1.mid";
						scenarioData.SetFlag("f1", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("f2", PartyMaker.FLAG_TRUE);
						// letter is set only when the gossip for the のばら destination is present
						// and the one for 井戸端 is absent. f1 and f2 are always on.
						if (this.inn.Gossips.Contains("郵便屋：手紙の行方→のばら") && !this.inn.Gossips.Contains("郵便屋：手紙の行方→井戸端"))
						{
							scenarioData.SetFlag("letter", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.雑貨店ナナメナ:
					{
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						scenarioData.BGMFile = "funny.mid";
						scenarioData.SetFlag("客？", PartyMaker.FLAG_TRUE);
						// Util1.CheckItem returns a position in currentParty.Characters, and -1 is
						// treated as no holder. Only that one character receives the ：アリスと一緒
						// coupon, not the whole party.
						int aliceHolder = Util1.CheckItem(currentParty, "アリス", "名前　Alice SunFlower\r\n妖精人形である。\r\nなんだかよく分からないけど、今の主に仕えることになった人形。\r\n得意な能力は召喚詩歌で\r\n妖精の力を借りれること。\r\nただし性格は可愛くない。\r\nver02");
						if (aliceHolder != -1)
						{
							currentParty.Characters[aliceHolder].SetCoupon("：アリスと一緒", 0);
						}
						break;
					}
					case PartyMaker.Ikinari.枝折屋:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "gauche.mid";
						scenarioData.SetFlag("来店", PartyMaker.FLAG_TRUE);
						// A returning party with the お昼寝中 coupon gets the sleeping-owner flags.
						// Otherwise a draw below 70 gives the normal shop, and anything else also
						// sets ミア転んだ？. A first visit shows the normal shop and sets the ＿枝折屋来店
						// coupon for next time.
						if (Util1.CheckCoupon(currentParty, "＿枝折屋来店"))
						{
							if (Util1.CheckCoupon(currentParty, "＿枝折屋店主お昼寝中"))
							{
								scenarioData.SetFlag("商品表示", PartyMaker.FLAG_TRUE);
								scenarioData.SetFlag("眠りミア表示", PartyMaker.FLAG_TRUE);
								scenarioData.SetFlag("ミア眠った？", PartyMaker.FLAG_TRUE);
							}
							else if (DiceRoll.RandomInt(100) < 70)
							{
								scenarioData.SetFlag("ミア表示", PartyMaker.FLAG_TRUE);
								scenarioData.SetFlag("商品表示", PartyMaker.FLAG_TRUE);
							}
							else
							{
								scenarioData.SetFlag("ミア表示", PartyMaker.FLAG_TRUE);
								scenarioData.SetFlag("商品表示", PartyMaker.FLAG_TRUE);
								scenarioData.SetFlag("ミア転んだ？", PartyMaker.FLAG_TRUE);
							}
						}
						else
						{
							scenarioData.SetFlag("ミア表示", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("商品表示", PartyMaker.FLAG_TRUE);
							Util1.SetCouponAll(currentParty, "＿枝折屋来店", 0);
						}
						break;
					case PartyMaker.Ikinari.タンスの春木屋:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "up0211.mid";
						// The ＿春木屋ご来店 coupon is set on every launch, without checking for it
						// first.
						Util1.SetCouponAll(currentParty, "＿春木屋ご来店", 0);
						break;
					case PartyMaker.Ikinari.白鍋通りの話:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bgm1.mid";
						scenarioData.SetFlag("normal", PartyMaker.FLAG_TRUE);
						// 表示＿ペシュカ follows the ＿メレンダ数え歌 coupon, and 通行人カーミラ a draw below 30. normal
						// and 冒険者s are always on.
						if (Util1.CheckCoupon(currentParty, "＿メレンダ数え歌"))
						{
							scenarioData.SetFlag("表示＿ペシュカ", PartyMaker.FLAG_TRUE);
						}
						if (DiceRoll.RandomInt(100) < 30)
						{
							scenarioData.SetFlag("通行人カーミラ", PartyMaker.FLAG_TRUE);
						}
						scenarioData.SetFlag("冒険者s", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari._C__Y_道端で老婆が_G__G_:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "白鍋.mid";
						// A solo party sets the 人数 step to 1. Larger parties leave it as the Util3
						// calls set it.
						if (currentParty.Characters.Count == 1)
						{
							scenarioData.SetStep("人数", 1);
						}
						break;
					case PartyMaker.Ikinari.Millionth_Y_Edition:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "snowfield.mid";
						scenarioData.SetFlag("normal", PartyMaker.FLAG_TRUE);
						// dragonbook needs both the ring gossip and the knight gossip. The knight
						// gossip without the ring sets the other flag instead. book-1 is set on
						// every path.
						if (this.inn.Gossips.Contains("＠ウロコの指輪"))
						{
							if (this.inn.Gossips.Contains("竜鱗の騎士@MillionthEdition"))
							{
								scenarioData.SetFlag("dragonbook", PartyMaker.FLAG_TRUE);
							}
						}
						else if (this.inn.Gossips.Contains("竜鱗の騎士@MillionthEdition"))
						{
							scenarioData.SetFlag("フラグ管理めんどい", PartyMaker.FLAG_TRUE);
						}
						scenarioData.SetFlag("book-1", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.カフェ_H_ニャニャ_H_:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "up0221.mid";
						scenarioData.SetFlag("店員", PartyMaker.FLAG_TRUE);
						// The answer chooses the mode. Yes turns the menu flags on and 店員 back
						// off, and No sets お持ち帰り. Either answer goes on to the save, unlike the
						// yes/no prompts elsewhere that return on No.
						if (MessageDlg.ShowYesNoDialog("「いらっしゃいませ、\r\nお食事でいらっしゃいますか？」") == DialogResult.Yes)
						{
							scenarioData.SetFlag("めにゅぅ", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("べる", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("店員", PartyMaker.FLAG_FALSE);
						}
						else
						{
							scenarioData.SetFlag("お持ち帰り", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.黄金の釜:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "furo_after_doom.mid";
						scenarioData.SetFlag("f1", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.銀のトルトル:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bgm1.mid";
						scenarioData.SetFlag("normal", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.色硝子の窓:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "frozen-castle.mid";
						scenarioData.SetFlag("normal", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("per", PartyMaker.FLAG_TRUE);
						if (Util1.CheckCoupon(currentParty, "＿旧知@色硝子の窓"))
						{
							scenarioData.SetFlag("know", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.青果商グラニュート:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						scenarioData.BGMFile = "sw.mid";
						// Both the 称号＿製菓 and 表示＿表裏切替 flags depend on the same coupon test. A party
						// without that coupon is given ＿グラニュート青果 instead and gets neither flag.
						// The three 表示 flags in between are always on.
						if (Util1.CheckCoupon(currentParty, "＿グラニュート製菓"))
						{
							Util1.SetCouponAll(currentParty, "＿グラニュート製菓", 0);
							scenarioData.SetFlag("称号＿製菓", PartyMaker.FLAG_TRUE);
						}
						else
						{
							Util1.SetCouponAll(currentParty, "＿グラニュート青果", 0);
						}
						scenarioData.SetFlag("表示＿バクさん", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("表示＿店内", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("表示＿青果アイテム", PartyMaker.FLAG_TRUE);
						if (Util1.CheckCoupon(currentParty, "＿グラニュート製菓"))
						{
							scenarioData.SetFlag("表示＿表裏切替", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari._H_茶々_H_:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						// A solo party turns 人数 on. ハーブ確認 follows the ＿御茶屋の約束 coupon.
						if (currentParty.Characters.Count == 1)
						{
							scenarioData.SetFlag("人数", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "＿御茶屋の約束"))
						{
							scenarioData.SetFlag("ハーブ確認", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.瓶屋:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bgm.mid";
						// The visit gossip is added only when absent. 来店 is always on.
						if (!this.inn.Gossips.Contains("＿瓶屋来店"))
						{
							this.inn.Gossips.Add("＿瓶屋来店");
						}
						scenarioData.SetFlag("来店", PartyMaker.FLAG_TRUE);
						// With the 澄んだ瓶 gossip, 黒い瓶 is off and 開花 is on. Otherwise, only with the
						// 黒い瓶の噂 gossip, 黒い瓶 is on exactly when the inn holds no such card, and 開花
						// is off. With neither gossip, this case sets neither flag.
						if (!this.inn.Gossips.Contains("＿澄んだ瓶の入手"))
						{
							if (this.inn.Gossips.Contains("＿黒い瓶の噂"))
							{
								if (Util1.CheckItemAll(this.inn, "黒い瓶", "瓶屋の奥にぽつんと置かれていた黒い小瓶。真っ黒で中に何が入っているのかはわからない。"))
								{
									scenarioData.SetFlag("黒い瓶", PartyMaker.FLAG_FALSE);
								}
								else
								{
									scenarioData.SetFlag("黒い瓶", PartyMaker.FLAG_TRUE);
								}
								scenarioData.SetFlag("開花", PartyMaker.FLAG_FALSE);
							}
						}
						else
						{
							scenarioData.SetFlag("黒い瓶", PartyMaker.FLAG_FALSE);
							scenarioData.SetFlag("開花", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.木苺通りの話:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bgm1.mid";
						scenarioData.SetFlag("normal", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.かえる屋:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						// The visit gossip chooses between two layouts and tunes: a returning inn
						// opens the shop, and a first one shows seven runaway frogs. This case
						// reads the gossip but never adds it.
						if (this.inn.Gossips.Contains("＿かえる屋来店"))
						{
							scenarioData.BGMFile = "kuro.mid";
							scenarioData.SetFlag("販売中", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("表示フラグ\\帰る", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("表示フラグ\\リチャード", PartyMaker.FLAG_TRUE);
						}
						else
						{
							scenarioData.BGMFile = "Uno.mid";
							scenarioData.SetFlag("表示フラグ\\脱走カエル1", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("表示フラグ\\脱走カエル2", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("表示フラグ\\脱走カエル3", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("表示フラグ\\脱走カエル4", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("表示フラグ\\脱走カエル5", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("表示フラグ\\脱走カエル6", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("表示フラグ\\脱走カエル7", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("表示フラグ\\リチャード", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("表示フラグ\\帰る", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.ゲームで一休み:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bs.mid";
						scenarioData.SetFlag("来店", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.ゴミの山_Q_宝の山_Q_:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						// The solo refusal comes after the Util3 calls, which only change the
						// local scenarioData, so this return leaves the inn as it was.
						if (currentParty.Characters.Count == 1)
						{
							MessageDlg.ShowInfoDialog("すみませんが一人ではプレイできません。\r\n二人以上でお越しください。");
							return;
						}
						scenarioData.BGMFile = "bs.mid";
						scenarioData.SetFlag("店番", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.サンダース農場:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bs.mid";
						break;
					case PartyMaker.Ikinari.スキル屋ぎょらん:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						// A first visit adds ＿ぎょらん来店 and always starts with the owner alive. Later
						// visits let the ぎょらん店主仮死中 gossip choose between the alive and dead owner
						// flags and their two tunes.
						if (this.inn.Gossips.Contains("＿ぎょらん来店"))
						{
							scenarioData.SetFlag("営業中", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("おんなのこ", PartyMaker.FLAG_TRUE);
							if (!this.inn.Gossips.Contains("ぎょらん店主仮死中"))
							{
								scenarioData.SetFlag("店主生存中", PartyMaker.FLAG_TRUE);
								scenarioData.BGMFile = "bgm.mid";
							}
							else
							{
								scenarioData.SetFlag("店主死亡中", PartyMaker.FLAG_TRUE);
								scenarioData.BGMFile = "DefOver.mid";
							}
						}
						else
						{
							scenarioData.SetFlag("店主生存中", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("おんなのこ", PartyMaker.FLAG_TRUE);
							scenarioData.BGMFile = "bgm.mid";
							this.inn.Gossips.Add("＿ぎょらん来店");
							scenarioData.SetFlag("営業中", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.音箱:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "迷いの森.mid";
						// 店主 is set on both branches, and returning parties get two more flags. A
						// solo party has 人数 set to false.
						if (!Util1.CheckCoupon(currentParty, "＿音箱来訪"))
						{
							scenarioData.SetFlag("店主", PartyMaker.FLAG_TRUE);
						}
						else
						{
							scenarioData.SetFlag("店主", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("品物出しますか？", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("あにろに", PartyMaker.FLAG_TRUE);
						}
						if (currentParty.Characters.Count == 1)
						{
							scenarioData.SetFlag("人数", PartyMaker.FLAG_FALSE);
						}
						break;
					case PartyMaker.Ikinari.玉猪竜商店:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bgm01.mid";
						scenarioData.SetFlag("表示", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.A_Y_RAG_Y_MAN:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "黒砂糖路地.mid";
						// 背景 is turned off and 背景2 on, the same pair the メレンダ祭り cases below use.
						scenarioData.SetFlag("背景", PartyMaker.FLAG_FALSE);
						scenarioData.SetFlag("背景2", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("表示1", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("表示2", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.傷薬屋さん:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bs.mid";
						break;
					case PartyMaker.Ikinari.路地裏の隠れ酒屋:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bs.mid";
						// A returning party, known by the 来店済 coupon, gets 基本商品 on and 隠し商品 off,
						// with 商品切り替え following the 裏メニュー coupon. A first visit only sets the
						// coupon and leaves all three flags as the Util3 calls set them.
						if (Util1.CheckCoupon(currentParty, "隠れ酒屋/来店済"))
						{
							if (Util1.CheckCoupon(currentParty, "隠れ酒屋の裏メニュー"))
							{
								scenarioData.SetFlag("隠し商品", PartyMaker.FLAG_FALSE);
								scenarioData.SetFlag("基本商品", PartyMaker.FLAG_TRUE);
								scenarioData.SetFlag("商品切り替え", PartyMaker.FLAG_TRUE);
							}
							else
							{
								scenarioData.SetFlag("隠し商品", PartyMaker.FLAG_FALSE);
								scenarioData.SetFlag("基本商品", PartyMaker.FLAG_TRUE);
								scenarioData.SetFlag("商品切り替え", PartyMaker.FLAG_FALSE);
							}
						}
						else
						{
							Util1.SetCouponAll(currentParty, "隠れ酒屋/来店済", 0);
						}
						break;
					case PartyMaker.Ikinari.黒砂糖路地の話:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bgm1.mid";
						// The レナード flag needs neither レナード gossip and at least two members. bet
						// follows a draw below 40. Four other flags are always on.
						if (!this.inn.Gossips.Contains("レナード死亡") && !this.inn.Gossips.Contains("レナードと会話（黒砂糖路地の話）") && currentParty.Characters.Count >= 2)
						{
							scenarioData.SetFlag("表示：レナード", PartyMaker.FLAG_TRUE);
						}
						scenarioData.SetFlag("小此木\\逆さ吊りの人", PartyMaker.FLAG_TRUE);
						if (DiceRoll.RandomInt(100) < 40)
						{
							scenarioData.SetFlag("bet", PartyMaker.FLAG_TRUE);
						}
						scenarioData.SetFlag("normal", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("擬態", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("trap", PartyMaker.FLAG_TRUE);
						if (Util1.CheckCoupon(currentParty, "＿メレンダ数え歌"))
						{
							scenarioData.SetFlag("灰色少年＿表示", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.メレンダ祭り準備中:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "白鍋通り.mid";
						scenarioData.SetFlag("背景", PartyMaker.FLAG_FALSE);
						scenarioData.SetFlag("背景2", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("表示1", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.メレンダ祭り開催中:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "白鍋通り.mid";
						// 人数分岐 becomes 1 for two or more members. A solo party keeps the value
						// from the Util3 calls.
						if (currentParty.Characters.Count >= 2)
						{
							scenarioData.SetStep("人数分岐", 1);
						}
						scenarioData.SetFlag("背景", PartyMaker.FLAG_FALSE);
						scenarioData.SetFlag("背景2", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("吟遊詩人", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.メレンダ数え歌会議:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						// Launch needs the ＿メレンダ数え歌 coupon in the party. Without it, the method
						// returns with a message after only the Util3 calls.
						if (!Util1.CheckCoupon(currentParty, "＿メレンダ数え歌"))
						{
							MessageDlg.ShowInfoDialog("このシナリオは『メレンダ数え歌』の捜索依頼を受けた\r\n冒険者が一人でもパーティ内に居ることが開始条件です。");
							return;
						}
						scenarioData.BGMFile = "town8.mid";
						// First meeting: every member holding any of the three bard coupons gets
						// 歌：メレンダ, and then the whole party gets ＿数え歌会議. On later meetings AddStep
						// is called once for each coupon in the chain, and each call needs the
						// previous coupon, so there are 0 to 3 calls.
						if (!Util1.CheckCoupon(currentParty, "＿数え歌会議"))
						{
							foreach (CharacterData characterData in currentParty.Characters)
							{
								if (characterData.CheckCoupon("＿吟遊詩人") || characterData.CheckCoupon("吟遊詩人") || characterData.CheckCoupon("歌い手"))
								{
									characterData.SetCoupon("歌：メレンダ", 0);
									// 詩人居る？ is set to false each time a matching member is found.
									// The result is the same whether one bard or several are
									// present.
									scenarioData.SetFlag("詩人居る？", PartyMaker.FLAG_FALSE);
								}
							}
							Util1.SetCouponAll(currentParty, "＿数え歌会議", 0);
						}
						else
						{
							if (Util1.CheckCoupon(currentParty, "＿アルグレバム面識"))
							{
								scenarioData.AddStep("通行人ステップ");
								if (Util1.CheckCoupon(currentParty, "＿二人の地元民"))
								{
									scenarioData.AddStep("通行人ステップ");
									if (Util1.CheckCoupon(currentParty, "＿夫婦に聞き込み"))
									{
										scenarioData.AddStep("通行人ステップ");
									}
								}
							}
						}
						break;
					case PartyMaker.Ikinari.希望の都_Y__L_Ｆ_Z_ベル_N_:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						// Each of the following checks sets its own flag, and none reads another's
						// result, so their order does not change the outcome. 複数形 is set to 1 only
						// for parties of more than one.
						if (this.inn.CurrentParty.Characters.Count > 1)
						{
							scenarioData.SetStep("複数形", 1);
						}
						if (Util1.CheckCoupon(currentParty, "Ｆ＝ベル全依頼達成"))
						{
							scenarioData.SetFlag("表示・おまけの部屋", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "＿免許皆伝候補"))
						{
							scenarioData.SetFlag("ローズレイク奥義継承", PartyMaker.FLAG_TRUE);
						}
						if (this.isVariant128())
						{
							scenarioData.SetFlag("バージョン1.28", PartyMaker.FLAG_TRUE);
						}
						if (this.inn.Gossips.Contains("＿セラヴィ見破る"))
						{
							scenarioData.SetFlag("セラヴィ見破る", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("ウイングとセラヴィ", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("セラヴィの秘密", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "ウルフ退治（F=ベル）"))
						{
							scenarioData.SetFlag("鐘\\依頼・ウルフ", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "ゴブリン退治（F=ベル）"))
						{
							scenarioData.SetFlag("鐘\\依頼・ゴブリン", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "海賊退治（F=ベル）"))
						{
							scenarioData.SetFlag("鐘\\依頼・海賊", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "オーガ退治（F=ベル）"))
						{
							scenarioData.SetFlag("鐘\\依頼・オーガ", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "バジリスク退治（F=ベル）"))
						{
							scenarioData.SetFlag("呼び鈴\\依頼・バジリスク", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "ダークエルフ退治（F=ベル）"))
						{
							scenarioData.SetFlag("呼び鈴\\依頼・グルネル", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "バグベアード退治（F=ベル）"))
						{
							scenarioData.SetFlag("呼び鈴\\依頼・バグベアード", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "巨人退治（F=ベル）"))
						{
							scenarioData.SetFlag("呼び鈴\\依頼・巨人", PartyMaker.FLAG_TRUE);
						}
						if (this.inn.Gossips.Contains("フォーチュン＝ベル完全攻略"))
						{
							scenarioData.SetFlag("おまけ\\完全攻略", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "ローズレイク流免許皆伝"))
						{
							scenarioData.SetFlag("ローズレイク免許皆伝", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckCoupon(currentParty, "＿レフの薬"))
						{
							scenarioData.SetFlag("レフの薬", PartyMaker.FLAG_TRUE);
						}
						scenarioData.BGMFile = "BeyondMyHeart.mid";
						break;
					case PartyMaker.Ikinari.TSUKE_Y_CLICKER:
						// Unlike most cases, this one adds cells to the list left by the Util3
						// calls instead of starting a new list, so those cells stay ahead of the
						// ones added here in Cells.
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "bgm_maoudamashii_orchestra08.mp3";
						scenarioData.SetFlag("新しいフォルダ (2)\\1桁", PartyMaker.FLAG_TRUE);
						cellData = new CellData();
						cellData.Version = 5U;
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "a.png";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// Five click-count text cells follow, one for each digit count from 5 down
						// to 1. Each is tied to its own クリック数\ケタ数_N flag, and Left moves right as
						// the count falls: 500, 507, 518, 525, 532. Long text is split across
						// DispText entries, and each Add stores one entry.
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 500;
						cellData.Top = 0;
						cellData.Width = 200;
						cellData.Height = 50;
						// Cells with ExtCellType 2 carry DispText and font fields, and those with
						// 3 carry Gradation and Argb. Every cell here that sets ExtCellType also
						// sets Version 6U, while image cells keep 5U.
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("失った時間:$クリック数\\05_00,000$$クリック数\\04_0,000$,$クリック数");
						cellData.DispText.Add("\\03_000$$クリック数\\02_00$$クリック数\\01_0$click");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 12U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 4;
						cellData.FlagName = "クリック数\\ケタ数_5";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 507;
						cellData.Top = 0;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("失った時間:$クリック数\\04_0,000$,$クリック数\\03_000$$クリック数\\02_00");
						cellData.DispText.Add("$$クリック数\\01_0$click");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 12U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 4;
						cellData.FlagName = "クリック数\\ケタ数_4";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 518;
						cellData.Top = 0;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("失った時間:$クリック数\\03_000$$クリック数\\02_00$$クリック数\\01_0$click");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 12U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 4;
						cellData.FlagName = "クリック数\\ケタ数_3";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 525;
						cellData.Top = 0;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("失った時間:$クリック数\\02_00$$クリック数\\01_0$click");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 12U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 4;
						cellData.FlagName = "クリック数\\ケタ数_2";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 532;
						cellData.Top = 0;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("失った時間:$クリック数\\01_0$click");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 12U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 4;
						cellData.FlagName = "クリック数\\ケタ数_1";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// One image on the left, then four 216 by 36 images stacked 38 pixels
						// apart at tops 13, 51, 89 and 127. Each is shown under its own z\ flag.
						cellData = new CellData();
						cellData.Version = 5U;
						cellData.Left = 2;
						cellData.Top = 10;
						cellData.Width = 58;
						cellData.Height = 154;
						cellData.FileName = "b.png";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 5U;
						cellData.Left = 0;
						cellData.Top = 13;
						cellData.Width = 216;
						cellData.Height = 36;
						cellData.FileName = "jpy\\1.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = "z\\酒豪";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 5U;
						cellData.Left = 0;
						cellData.Top = 51;
						cellData.Width = 216;
						cellData.Height = 36;
						cellData.FileName = "jpy\\2.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = "z\\馬鹿騒ぎ";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 5U;
						cellData.Left = 0;
						cellData.Top = 89;
						cellData.Width = 216;
						cellData.Height = 36;
						cellData.FileName = "jpy\\3.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = "z\\今日も休み";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 5U;
						cellData.Left = 0;
						cellData.Top = 127;
						cellData.Width = 216;
						cellData.Height = 36;
						cellData.FileName = "jpy\\4.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = "z\\親父が嫌い";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// Two rectangles with an empty FlagName: one at 5,191 and a wide one at
						// 235,35 around the tsuke text.
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 5;
						cellData.Top = 191;
						cellData.Width = 222;
						cellData.Height = 90;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3355443200U;
						cellData.FlagName = "";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 235;
						cellData.Top = 35;
						cellData.Width = 391;
						cellData.Height = 50;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3355443200U;
						cellData.FlagName = "";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// This starts twelve tsuke text cells, for 1 to 12 digits, each bound to
						// its own 新しいフォルダ (2)\N桁 flag. Left moves from 400 down to 331 as digits
						// are added. A comma goes before each group of three digits, as in the
						// 4-digit scenarioFolder "$1\0000$,$1\000$$1\00$$1\0$".
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 400;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\0$ tsuke sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\1桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 395;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\00$$1\\0$ tsuke sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\2桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 390;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\000$$1\\00$$1\\0$ tsuke sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\3桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 380;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\0000$,$1\\000$$1\\00$$1\\0$ tsuke sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\4桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 374;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\00000$$1\\0000$,$1\\000$$1\\00$$1\\0$ tsuke sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\5桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 369;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\000000$$1\\00000$$1\\0000$,$1\\000$$1\\00$$1\\0$ tsuke sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\6桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 362;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\0000000$,$1\\000000$$1\\00000$$1\\0000$,$1\\000$$1\\00$$1\\0$ tsuke ");
						cellData.DispText.Add("sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\7桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 356;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\00000000$$1\\0000000$,$1\\000000$$1\\00000$$1\\0000$,$1\\000$$1");
						cellData.DispText.Add("\\00$$1\\0$ tsuke sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\8桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 350;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\000000000$$1\\00000000$$1\\0000000$,$1\\000000$$1\\00000$$1");
						cellData.DispText.Add("\\0000$,$1\\000$$1\\00$$1\\0$ tsuke sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\9桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 342;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\0000000000$,$1\\000000000$$1\\00000000$$1\\0000000$,$1\\000000");
						cellData.DispText.Add("$$1\\00000$$1\\0000$,$1\\000$$1\\00$$1\\0$ tsuke sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\10桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 335;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\00000000000$$1\\0000000000$,$1\\000000000$$1\\00000000$$1");
						cellData.DispText.Add("\\0000000$,$1\\000000$$1\\00000$$1\\0000$,$1\\000$$1\\00$$1\\0$ tsuke ");
						cellData.DispText.Add("sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\11桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 331;
						cellData.Top = 46;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$1\\000000000000$$1\\00000000000$$1\\0000000000$,$1\\000000000$$1");
						cellData.DispText.Add("\\00000000$$1\\0000000$,$1\\000000$$1\\00000$$1\\0000$,$1\\000$$1\\00");
						cellData.DispText.Add("$$1\\0$ tsuke sp");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 18U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "新しいフォルダ (2)\\12桁";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// A title text cell of three DispText entries with no flag. It sits inside
						// the 5,191 rectangle area.
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 40;
						cellData.Top = 194;
						cellData.Width = 305;
						cellData.Height = 83;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("TSUKE CLICKER");
						cellData.DispText.Add("クリックでツケを");
						cellData.DispText.Add("貯めよう！");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 19U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// Three rectangles at the same 5,191 spot as the one without a flag, each
						// tied to one z\ flag, and then three short labels tied to the same flags.
						// 今日も休み and 親父が嫌い share the 76,222 label position.
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 5;
						cellData.Top = 191;
						cellData.Width = 222;
						cellData.Height = 90;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3355443200U;
						cellData.FlagName = "z\\酒豪";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 5;
						cellData.Top = 191;
						cellData.Width = 222;
						cellData.Height = 90;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3355443200U;
						cellData.FlagName = "z\\今日も休み";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 5;
						cellData.Top = 191;
						cellData.Width = 222;
						cellData.Height = 90;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3355443200U;
						cellData.FlagName = "z\\親父が嫌い";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 70;
						cellData.Top = 193;
						cellData.Width = 200;
						cellData.Height = 26;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("ツケ増量中");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 16U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "z\\酒豪";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 76;
						cellData.Top = 222;
						cellData.Width = 200;
						cellData.Height = 26;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("高確率中");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 16U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "z\\今日も休み";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 76;
						cellData.Top = 222;
						cellData.Width = 200;
						cellData.Height = 26;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("倍率上昇中");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 16U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "z\\親父が嫌い";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// Four description panels follow. Each is a rectangle plus a text cell,
						// both tied to 説明1 through 説明4 in turn, all at the same position.
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 5;
						cellData.Top = 191;
						cellData.Width = 222;
						cellData.Height = 90;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3355443200U;
						cellData.FlagName = "説明1";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 9;
						cellData.Top = 193;
						cellData.Width = 305;
						cellData.Height = 83;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("酒豪");
						cellData.DispText.Add("金のない酒好き仲間を呼び込む。");
						cellData.DispText.Add("クリック時のツケの増加量が上昇。");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 14U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "説明1";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 5;
						cellData.Top = 191;
						cellData.Width = 222;
						cellData.Height = 90;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3355443200U;
						cellData.FlagName = "説明2";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 9;
						cellData.Top = 193;
						cellData.Width = 305;
						cellData.Height = 83;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("馬鹿騒ぎ");
						cellData.DispText.Add("皆で酒を飲み狂い、騒ぐ。");
						cellData.DispText.Add("一度にツケ金を増やせる。");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 14U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "説明2";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 5;
						cellData.Top = 191;
						cellData.Width = 222;
						cellData.Height = 90;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3355443200U;
						cellData.FlagName = "説明3";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 9;
						cellData.Top = 193;
						cellData.Width = 305;
						cellData.Height = 83;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("今日も休日");
						cellData.DispText.Add("昨日も今日も明日もお休み。");
						cellData.DispText.Add("酒を飲んだり騒いだりするには");
						cellData.DispText.Add("うってつけ。");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 14U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "説明3";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 5;
						cellData.Top = 191;
						cellData.Width = 222;
						cellData.Height = 90;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3355443200U;
						cellData.FlagName = "説明4";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 9;
						cellData.Top = 193;
						cellData.Width = 305;
						cellData.Height = 83;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("親父が嫌い");
						cellData.DispText.Add("その嫌悪感がツケの貯まるｽﾋﾟｰﾄﾞ");
						cellData.DispText.Add("を加速させる。");
						cellData.DispText.Add("全てのツケ金に倍率補正。");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 14U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "説明4";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// A rectangle and caption tied to ダスキン\ダスキン, then a 500 by 200 rectangle
						// tied to z\馬鹿騒ぎ.
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 116;
						cellData.Top = 15;
						cellData.Width = 400;
						cellData.Height = 260;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3355443200U;
						cellData.FlagName = "ダスキン\\ダスキン";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 130;
						cellData.Top = 27;
						cellData.Width = 200;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("差し入れ量");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 21U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "ダスキン\\ダスキン";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 65;
						cellData.Top = 51;
						cellData.Width = 500;
						cellData.Height = 200;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3355443200U;
						cellData.FlagName = "z\\馬鹿騒ぎ";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// Three amount labels at one spot, each on its own 酒宴\レベル flag. レベル3 shows
						// the 7 to 9 digit places and then ,000,000, レベル2 shows the 4 to 6 places
						// and then ,000, and レベル1 shows the last three places.
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 130;
						cellData.Top = 31;
						cellData.Width = 87;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("+$酒宴\\9桁(2)$$酒宴\\8桁(2)$$酒宴\\7桁(2)$,000,000");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 12U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "酒宴\\レベル3";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 130;
						cellData.Top = 31;
						cellData.Width = 87;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("+$酒宴\\6桁(2)$$酒宴\\5桁(2)$$酒宴\\4桁(2)$,000");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 12U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "酒宴\\レベル2";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 130;
						cellData.Top = 31;
						cellData.Width = 87;
						cellData.Height = 50;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("+$酒宴\\3桁(2)$$酒宴\\2桁(2)$$酒宴\\1桁(2)$");
						cellData.FontName = "メイリオ";
						cellData.FontSize = 12U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 0;
						cellData.FlagName = "酒宴\\レベル1";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						// The last cell is a full-screen image shown under the カナン\カナンモード flag.
						cellData = new CellData();
						cellData.Version = 5U;
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "参戦\\kananngorannsinn.png";
						cellData.MaskOn = false;
						cellData.FlagName = "カナン\\カナンモード";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.ある小さなお店:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						// The Ver1.28 flag follows isVariant128, and カード表示(2) follows the Ｆ＝ベル
						// coupon. カード枠表示 and カード表示 are always on.
						if (this.isVariant128())
						{
							scenarioData.SetFlag("Ver1.28", PartyMaker.FLAG_TRUE);
						}
						scenarioData.BGMFile = "Black_Ive_demon.mid";
						scenarioData.SetFlag("カード枠表示", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("カード表示", PartyMaker.FLAG_TRUE);
						if (Util1.CheckCoupon(currentParty, "Ｆ＝ベル全依頼達成"))
						{
							scenarioData.SetFlag("カード表示(2)", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.蚤の市:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						scenarioData.BGMFile = "Tapo.mid";
						scenarioData.SetFlag("暫定メニュー", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.交易都市リューン_S_Cecil:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						// The rare-stock flag needs a draw below 10. The rare-skill flag is set
						// when any of three named skills passes CheckSkillAll on the inn, and the
						// rare-item flag below works the same way with five items.
						if (DiceRoll.RandomInt(100) < 10)
						{
							scenarioData.SetFlag("sys_\\02Rare在庫", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckSkillAll(this.inn, "氷柱の槍", "レベル１技能カード（呪文）。指先より魔法の光線を発し、敵一体を攻撃する。この光線は目標の温度を急激に下げる効力を持ち、生命体に対しては凍傷によるダメージを与える事が出来る。") || Util1.CheckSkillAll(this.inn, "風の刃", "レベル１技能カード（呪文）。一閃させた掌より真空の刃を発し、敵一体を切り裂く攻撃魔法。実体を持たない敵に対しては効果を発揮しないものの、大量の出血を伴うため血肉を持つ目標に対しては特に効果が大きい。その使用には知力と好戦さが要求される。") || Util1.CheckSkillAll(this.inn, "風刃乱舞", "レベル７技能カード（呪文）。一閃させた掌より無数の真空の刃を発し、四方の敵を切り裂く攻撃魔法。実体を持たない敵に対しては効果を発揮しないものの、大量の出血を伴うため血肉を持つ目標に対しては特に効果が大きい。その使用には知力と好戦さが要求される。"))
						{
							scenarioData.SetFlag("sys_\\02Rare技能", PartyMaker.FLAG_TRUE);
						}
						scenarioData.SetFlag("sys_\\00背景表示", PartyMaker.FLAG_TRUE);
						if (Util1.CheckItemAll(this.inn, "賢者の杖", "アイテムカード（道具）。特殊な魔法の施された古杖。所有者の集中力を高める力があり、戦闘中に使用すると次ラウンドに技能カードが配布される。ただし、技能カードを所有しない、あるいは使用残数が尽きている場合には効果を発揮しない。") || Util1.CheckItemAll(this.inn, "隠者の杖", "アイテムカード（道具）。特殊な魔法の施された古杖。所有者の集中力を高める力があり、戦闘中に使用すると次ラウンドに技能カードが配布される。ただし、技能カードを所有しない、あるいは使用残数が尽きている場合には効果を発揮しない。") || Util1.CheckItemAll(this.inn, "ｶﾅﾝの魔剣", "アイテムカード（武器）。刀身１ｍを超える両手持ちの大剣。淡く青白い光を放つ刀身は冷気をまとい、斬りつけた相手に凍傷を負わせる事が出来る。旧文明期に滅びし王国ソドムの最期の王カナンが愛用した魔法の剣。") || Util1.CheckItemAll(this.inn, "ｶﾅﾝの鎧", "アイテムカード（防具）。旧文明期の王国ソドム最期の王カナンの鎧。強力な魔力が秘められており、防御力はもちろん、身に付けた者の魔法に対する抵抗力を増大させる力を持つ。") || Util1.CheckItemAll(this.inn, "魔法の護符", "アイテムカード（防具）。銀の円盤に魔法陣を描いたお守り。所有者の魔法に対する抵抗力を上昇させる魔法が施されている。持っているだけで効果を発揮するが、戦闘中に使用すると、そのラウンドの抵抗力は飛躍的に増大する事だろう。"))
						{
							scenarioData.SetFlag("sys_\\02RareItem", PartyMaker.FLAG_TRUE);
						}
						scenarioData.SetFlag("sys_\\00メニューの表示", PartyMaker.FLAG_TRUE);
						// Music is chosen by gossip in the order Cecil_R, Cecil_HM, Cecil_MS, with
						// Ryune.mid when none is present. Under Cecil_R there are two separate
						// draws: below 34 on the first gives Ryune.mid, below 51 on the second
						// gives the night hymn, and otherwise the third tune plays. If draws are
						// even over 0 to 99, that is about 34, 34 and 32 in 100.
						if (this.inn.Gossips.Contains("Cecil_R"))
						{
							if (DiceRoll.RandomInt(100) < 34)
							{
								scenarioData.BGMFile = "Ryune.mid";
							}
							else if (DiceRoll.RandomInt(100) < 51)
							{
								scenarioData.BGMFile = "Bgm_shimo_night_hymn.mid";
							}
							else
							{
								scenarioData.BGMFile = "Bgm_gjm_019v100.mid";
							}
						}
						else if (this.inn.Gossips.Contains("Cecil_HM"))
						{
							scenarioData.BGMFile = "Bgm_shimo_night_hymn.mid";
						}
						else if (this.inn.Gossips.Contains("Cecil_MS"))
						{
							scenarioData.BGMFile = "Bgm_gjm_019v100.mid";
						}
						else
						{
							scenarioData.BGMFile = "Ryune.mid";
						}
						break;
					case PartyMaker.Ikinari.交易都市リューン_S_C2:
						// Same as the Cecil case above, including the rare-stock draw, the skill
						// test and the music choice, but without the rare-item check and its flag.
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						if (DiceRoll.RandomInt(100) < 10)
						{
							scenarioData.SetFlag("sys_\\02Rare在庫", PartyMaker.FLAG_TRUE);
						}
						if (Util1.CheckSkillAll(this.inn, "氷柱の槍", "レベル１技能カード（呪文）。指先より魔法の光線を発し、敵一体を攻撃する。この光線は目標の温度を急激に下げる効力を持ち、生命体に対しては凍傷によるダメージを与える事が出来る。") || Util1.CheckSkillAll(this.inn, "風の刃", "レベル１技能カード（呪文）。一閃させた掌より真空の刃を発し、敵一体を切り裂く攻撃魔法。実体を持たない敵に対しては効果を発揮しないものの、大量の出血を伴うため血肉を持つ目標に対しては特に効果が大きい。その使用には知力と好戦さが要求される。") || Util1.CheckSkillAll(this.inn, "風刃乱舞", "レベル７技能カード（呪文）。一閃させた掌より無数の真空の刃を発し、四方の敵を切り裂く攻撃魔法。実体を持たない敵に対しては効果を発揮しないものの、大量の出血を伴うため血肉を持つ目標に対しては特に効果が大きい。その使用には知力と好戦さが要求される。"))
						{
							scenarioData.SetFlag("sys_\\02Rare技能", PartyMaker.FLAG_TRUE);
						}
						scenarioData.SetFlag("sys_\\00背景表示", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("sys_\\00メニューの表示", PartyMaker.FLAG_TRUE);
						if (this.inn.Gossips.Contains("Cecil_R"))
						{
							if (DiceRoll.RandomInt(100) < 34)
							{
								scenarioData.BGMFile = "Ryune.mid";
							}
							else if (DiceRoll.RandomInt(100) < 51)
							{
								scenarioData.BGMFile = "Bgm_shimo_night_hymn.mid";
							}
							else
							{
								scenarioData.BGMFile = "Bgm_gjm_019v100.mid";
							}
						}
						else if (this.inn.Gossips.Contains("Cecil_HM"))
						{
							scenarioData.BGMFile = "Bgm_shimo_night_hymn.mid";
						}
						else if (this.inn.Gossips.Contains("Cecil_MS"))
						{
							scenarioData.BGMFile = "Bgm_gjm_019v100.mid";
						}
						else
						{
							scenarioData.BGMFile = "Ryune.mid";
						}
						break;
					case PartyMaker.Ikinari.古城の老兵:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						// The 面識 gossip chooses area 1 with its tune and flags, or area 2 for a
						// first meeting. SetAreaInitCell is called inside each branch because the
						// area number differs.
						if (this.inn.Gossips.Contains("古城の老兵面識"))
						{
							Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
							scenarioData.BGMFile = "tamhe07.mid";
							scenarioData.SetFlag("イベント\\真っ黒", PartyMaker.FLAG_TRUE);
							if (this.inn.Gossips.Contains("ｓ古城【埋葬の剣】"))
							{
								scenarioData.SetFlag("隠・埋葬の剣", PartyMaker.FLAG_TRUE);
							}
						}
						else
						{
							Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
							scenarioData.BGMFile = "tz・wind.MID";
							scenarioData.SetFlag("イベント\\城遠景", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.旧街道:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 8U);
						scenarioData.BGMFile = "「馬車に揺られて」Ｖ.mid";
						break;
					case PartyMaker.Ikinari.異端なる魔剣の入手法:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "「尖塔の姫君」ラプンツェル.mid";
						// The visit gossip is added only when absent, so repeated launches add it
						// only once.
						if (!this.inn.Gossips.Contains("異端来店"))
						{
							this.inn.Gossips.Add("異端来店");
						}
						break;
					case PartyMaker.Ikinari.武具_D__L_夕日の鉄撃_N_:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "「ジャズ」おいらはみなしご.mid";
						// The gossip is added only when absent, the same pattern as the case
						// above.
						if (!this.inn.Gossips.Contains("夕日の鉄撃"))
						{
							this.inn.Gossips.Add("夕日の鉄撃");
						}
						break;
					case PartyMaker.Ikinari.アタノオル:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "「真理探究者」リイ.mid";
						// The two Ask skill flags follow the two 錬金術 gossips independently.
						if (this.inn.Gossips.Contains("錬金術・風の刃"))
						{
							scenarioData.SetFlag("Ask技能・風の刃", PartyMaker.FLAG_TRUE);
						}
						if (this.inn.Gossips.Contains("錬金術・風刃乱舞"))
						{
							scenarioData.SetFlag("Ask技能・風刃乱舞", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.調合屋ケムス:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						// ネイ is turned on first, and a party without the 顧客 coupon turns it back
						// off. ケムス and 調合屋 are on in every case.
						scenarioData.SetFlag("ネイ", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("調合屋", PartyMaker.FLAG_TRUE);
						if (Util1.CheckCoupon(currentParty, "調合屋 － 顧客"))
						{
							scenarioData.SetFlag("ケムス", PartyMaker.FLAG_TRUE);
						}
						else
						{
							scenarioData.SetFlag("ネイ", PartyMaker.FLAG_FALSE);
							scenarioData.SetFlag("ケムス", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.ｱｲﾃﾑｼｮｯﾌﾟ仔馬の尻尾:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "Coffee.mid";
						scenarioData.SetFlag("表示", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.暗黒街ペテンザム:
						// Parties of one are refused with a message that names the first character
						// and the inn. The message reads Characters[0], so the party must have at
						// least one member.
						if (currentParty.Characters.Count < 2)
						{
							MessageDlg.ShowInfoDialog("しかし" + currentParty.Characters[0].CardName + "は暗黒街の夜に\r\n一人で散策するのは危険すぎると判断し、\r\n一晩泊まって" + this.inn.Name + "に帰ることにした。");
							return;
						}
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "horror04.mid";
						scenarioData.SetFlag("商品閲覧", PartyMaker.FLAG_FALSE);
						scenarioData.SetFlag("商品を見る", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("千里眼・阿修羅", PartyMaker.FLAG_FALSE);
						scenarioData.SetFlag("剣術・魔法", PartyMaker.FLAG_FALSE);
						scenarioData.SetFlag("忍術・アイテム", PartyMaker.FLAG_FALSE);
						scenarioData.SetFlag("格闘術", PartyMaker.FLAG_FALSE);
						if (Util1.CheckCoupon(currentParty, "＿ドクター"))
						{
							scenarioData.SetFlag("ドクター", PartyMaker.FLAG_FALSE);
						}
						break;
					case PartyMaker.Ikinari.ゴブリンの収集:
						// This message is informational only, and the launch continues. The
						// ゴブリンの収集 coupon is set each time, and 七男との対面 decides which one of 七男目覚め
						// and 七男眠り is on.
						MessageDlg.ShowInfoDialog("ペンギン兵を持っていると\r\nLV5以上で低確率で戦闘がありますが、\r\n省略します。");
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						scenarioData.SetFlag("遠征", PartyMaker.FLAG_TRUE);
						Util1.SetCouponAll(currentParty, "ゴブリンの収集", 0);
						scenarioData.BGMFile = "CITY03.mid";
						if (Util1.CheckCoupon(currentParty, "七男との対面"))
						{
							scenarioData.SetFlag("七男目覚め", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("七男眠り", PartyMaker.FLAG_FALSE);
						}
						else
						{
							scenarioData.SetFlag("七男目覚め", PartyMaker.FLAG_FALSE);
							scenarioData.SetFlag("七男眠り", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.新装開店_F_:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 18U);
						// The || stops at the coupon test, so a party that has beaten 赤い爪 gets 町
						// without a draw. Other parties get 町 on a draw below 80 and 非常事態 with the
						// battle tune otherwise.
						if (Util1.CheckCoupon(currentParty, "赤い爪を撃退") || DiceRoll.RandomInt(100) < 80)
						{
							scenarioData.BGMFile = "Ryune.mid";
							scenarioData.SetFlag("町", PartyMaker.FLAG_TRUE);
						}
						else
						{
							scenarioData.BGMFile = "DefBattle.mid";
							scenarioData.SetFlag("非常事態", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.釣りに行こうっ_E__E_:
						// First trip, without the 釣りの穴場 coupon: if the inn holds none of the three
						// rods, Item1.wid is read and added to the party's bag, and then the
						// coupon is set so this happens once. A failed read returns before the
						// card or the coupon is added.
						if (!Util1.CheckCoupon(currentParty, "釣りの穴場"))
						{
							if (!Util1.CheckItemAll(this.inn, "釣り竿", "　なぜか洞窟内に落ちていた釣り竿。　　　……よく見ると、いい仕事しているねぇ～な一品。名人甚五郎作「餌いらず」の銘がうってある。　この竿を使って、魚を釣れないわけはないだろう……。　　　　　　釣りの基本は、じっくり我慢できる精神力と、平和な心が必要。") && !Util1.CheckItemAll(this.inn, "ルアーロッド", "　投げ釣りが可能になった釣り竿。しかしレベル４以上の熟練さ必要。主に近場と中くらいの釣り場に最適。遠投も可能だが、狙った所へ飛ばないことが多い。") && !Util1.CheckItemAll(this.inn, "グラスロッド", "　遠投用の釣り竿。遠くへ仕掛けを飛ばすには、熟練した技(レベル６以上が望ましいと、筋力が必要になる。しかし、遠くに仕掛けを飛ばすことは可能だが、近場の釣りには向いていない。"))
							{
								WidCard fishingRod = null;
								try
								{
									fishingRod = new WidCard(WidIDtype.Item);
									fishingRod.Read(scenarioFolder + "\\Item1.wid");
								}
								catch
								{
									MessageDlg.ShowInfoDialog("釣り竿が読み込めません。");
									return;
								}
								this.inn.AddRenamedCardData(currentParty.BagCards, fishingRod, 1);
							}
							Util1.SetCouponAll(currentParty, "釣りの穴場", 0);
						}
						scenarioData.AreaNumber = 4U;
						scenarioData.StepValues.Add("釣り熟練度=0");
						scenarioData.FlagValues.Add("大きな魚=0");
						scenarioData.FlagValues.Add("釣りからの帰還=1");
						scenarioData.FlagValues.Add("釣り竿=0");
						scenarioData.FlagValues.Add("ルアーロッド=0");
						scenarioData.FlagValues.Add("グラスロッド=0");
						// 釣り人=1 unless the party has 釣り吉 and lacks 釣り吉三筒と勝負, in which case 釣り人A=1
						// instead. Exactly one of the two is 1.
						if (!Util1.CheckCoupon(currentParty, "釣り吉") || Util1.CheckCoupon(currentParty, "釣り吉三筒と勝負"))
						{
							scenarioData.FlagValues.Add("釣り人=1");
							scenarioData.FlagValues.Add("釣り人A=0");
						}
						else
						{
							scenarioData.FlagValues.Add("釣り人=0");
							scenarioData.FlagValues.Add("釣り人A=1");
						}
						scenarioData.FlagValues.Add("魚魚震=0");
						scenarioData.FlagValues.Add("釣り人A(2)=0");
						scenarioData.FlagValues.Add("会話=1");
						scenarioData.FlagValues.Add("勝負の釣り場=0");
						scenarioData.FlagValues.Add("ブルー=0");
						scenarioData.FlagValues.Add("グラス=0");
						scenarioData.FlagValues.Add("ペンギン兵=0");
						scenarioData.FlagValues.Add("解説兄さん=0");
						scenarioData.FlagValues.Add("ペンギンイベント=1");
						scenarioData.FlagValues.Add("レッド=0");
						scenarioData.FlagValues.Add("グリーン=0");
						scenarioData.FlagValues.Add("ピンク=0");
						scenarioData.FlagValues.Add("イエロー=0");
						scenarioData.BGMFile = "砂塵.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "MapOfWirth.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 300;
						cellData.FileName = "harbor.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.幸せ運ぶお店です_M_:
					{
						Util3.SetInitScenarioData(scenarioData, summaryData);
						// The カリビアGET gossip swaps 看板娘 off and 卿 on. firstVisit is true only when
						// the party has neither the 「卿のお家」 nor the 通な客 coupon.
						if (this.inn.Gossips.Contains("カリビアGET"))
						{
							scenarioData.SetFlag("看板娘", PartyMaker.FLAG_FALSE);
							scenarioData.SetFlag("卿", PartyMaker.FLAG_TRUE);
						}
						bool firstVisit = false;
						if (!Util1.CheckCoupon(currentParty, "「卿のお家」") && !Util1.CheckCoupon(currentParty, "通な客"))
						{
							firstVisit = true;
						}
						// A first visit uses area 3 and sets 「卿のお家」, which makes later launches
						// use area 2.
						if (firstVisit)
						{
							Util3.SetAreaInitCell(scenarioData, scenarioFolder, 3U);
							Util1.SetCouponAll(currentParty, "「卿のお家」", 0);
						}
						else
						{
							Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						}
						scenarioData.BGMFile = "cw2.mid";
						scenarioData.SetStep("いらっしゃーい♪", 1);
						break;
					}
					case PartyMaker.Ikinari.天空都市タラント:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						// The escort-job flag is turned off once its completion coupon exists. The
						// city coupon is added only when absent, and 到着 is set to 1 every time.
						if (Util1.CheckCoupon(currentParty, "物資搬入警護依頼終了"))
						{
							scenarioData.SetFlag("依頼用\\物資搬入警護依頼", PartyMaker.FLAG_FALSE);
						}
						if (!Util1.CheckCoupon(currentParty, "天空都市タラント"))
						{
							Util1.SetCouponAll(currentParty, "天空都市タラント", 0);
						}
						scenarioData.SetStep("基本\\タラント到着", 1);
						break;
					case PartyMaker.Ikinari.斜陽の魔法店:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						// A first visit only records 必要な店_来店. On later visits a party holding the
						// アルルカ coupon is refused, and the アルルカ purchase gossip switches its
						// purchase flag off and its comment flag on.
						if (!this.inn.Gossips.Contains("必要な店_来店"))
						{
							this.inn.Gossips.Add("必要な店_来店");
						}
						else
						{
							if (Util1.CheckCoupon(currentParty, "アルルカ"))
							{
								MessageDlg.ShowInfoDialog("アルルカをパーティから外して、\r\n再度入店してください。");
								return;
							}
							if (this.inn.Gossips.Contains("必要な店_アルルカ購入"))
							{
								scenarioData.SetFlag("アルルカ購入可能", PartyMaker.FLAG_FALSE);
								scenarioData.SetFlag("アルルカコメント", PartyMaker.FLAG_TRUE);
							}
						}
						scenarioData.SetFlag("品物表示", PartyMaker.FLAG_TRUE);
						// 品物表示 is always on. 品物表示(3) replaces 品物表示(2) once the Csk026 purchase
						// gossip exists.
						if (this.inn.Gossips.Contains("必要な店_Csk026購入"))
						{
							scenarioData.SetFlag("品物表示(3)", PartyMaker.FLAG_TRUE);
						}
						else
						{
							scenarioData.SetFlag("品物表示(2)", PartyMaker.FLAG_TRUE);
						}
						scenarioData.BGMFile = "BeyondMyHeart.mid";
						break;
					case PartyMaker.Ikinari.魔道具バザー:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "give_take.mid";
						scenarioData.SetFlag("表示（キャスト）", PartyMaker.FLAG_TRUE);
						// Without the skip gossip, 1000 is added to the party's unsigned money,
						// after MoneyAtStart was recorded. With it, the gossip is removed and no
						// money is added, so the next launch without that gossip adds it again.
						if (!this.inn.Gossips.Contains("＿魔道具バザーに行かなかった"))
						{
							this.inn.CurrentParty.Money += 1000U;
						}
						else
						{
							this.inn.Gossips.Remove("＿魔道具バザーに行かなかった");
						}
						break;
					case PartyMaker.Ikinari.ムーランルージュ:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						scenarioData.BGMFile = "展覧会の絵.mid";
						Util1.RemoveCouponAll(currentParty, "＿桂冠詩人失格");
						break;
					case PartyMaker.Ikinari.お寿司始めました:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						if (DiceRoll.RandomInt(100) < 40)
						{
							scenarioData.SetFlag("謎の商品表示", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.くじびき屋:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						// Refused while the おまけ gossip is present. Only SetInitScenarioData has
						// run at this point, so the inn is unchanged. The skip coupon turns on
						// スキップ; otherwise a party without くじびき屋の客 is given that coupon.
						if (this.inn.Gossips.Contains("＿くじびき屋おまけ"))
						{
							MessageDlg.ShowInfoDialog("オマケモードになっているので\r\nいきなりを使わずに起動してください。");
							return;
						}
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						scenarioData.SetFlag("めにう", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("少女", PartyMaker.FLAG_FALSE);
						if (Util1.CheckCoupon(currentParty, "＿くじびきスキップ"))
						{
							scenarioData.SetFlag("スキップ", PartyMaker.FLAG_TRUE);
						}
						else if (!Util1.CheckCoupon(currentParty, "くじびき屋の客"))
						{
							Util1.SetCouponAll(currentParty, "くじびき屋の客", 0);
						}
						break;
					case PartyMaker.Ikinari.愚者の楽園:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						// This message is informational and the launch continues. After the Util3
						// calls, Cells is cleared and rebuilt with the map and the village picture
						// in the inner frame.
						MessageDlg.ShowInfoDialog("依頼を受けて村についたところから始まります。");
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						scenarioData.SetStep("ストーリー進行度", 1);
						scenarioData.BGMFile = "みょしだ_村のテーマ.MID";
						scenarioData.Cells.Clear();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "MapOfWirth.BMP";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Left = 116;
						cellData.Top = 15;
						cellData.Version = 5U;
						cellData.Width = 400;
						cellData.Height = 260;
						cellData.FileName = "田中 誠_村１.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						scenarioData.SetFlag("村人フラグ\\村人１", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("初期説明\\村の概観", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.友好都市モンブラン:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						// Three 都市概観 flags and the music are set on every launch, with no
						// conditions.
						scenarioData.SetFlag("都市概観\\セル(概観)表示4", PartyMaker.FLAG_TRUE);
						scenarioData.BGMFile = "furo_late_fall.mid";
						scenarioData.SetFlag("都市概観\\カード(概観)表示", PartyMaker.FLAG_TRUE);
						scenarioData.SetFlag("都市概観\\都市初入場", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.レインの雑貨屋Ｒ:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						// A first visit only sets the location coupon. Later visits make many
						// separate DiceRoll.RandomInt calls, each a new draw, so nested conditions
						// combine. For example, 闇レイン is set by a draw below 30, or else, with the
						// 猫 coupon, by a second draw below 70.
						if (!Util1.CheckCoupon(currentParty, "レインの雑貨屋の場所を知る。"))
						{
							Util1.SetCouponAll(currentParty, "レインの雑貨屋の場所を知る。", 0);
						}
						else
						{
							// && checks the coupon first, so no draw is made when the coupon is
							// absent. The same pattern guards most draws below.
							if (Util1.CheckCoupon(currentParty, "裏・レインの雑貨屋来店") && DiceRoll.RandomInt(100) < 40)
							{
								scenarioData.SetFlag("ＮＰＣ\\裏レイン", PartyMaker.FLAG_TRUE);
							}
							if (Util1.CheckCoupon(currentParty, "闇・レインの雑貨屋来店"))
							{
								if (DiceRoll.RandomInt(100) < 30)
								{
									scenarioData.SetFlag("ＮＰＣ\\闇レイン", PartyMaker.FLAG_TRUE);
								}
								else if (Util1.CheckCoupon(currentParty, "猫・レインの雑貨屋来店") && DiceRoll.RandomInt(100) < 70)
								{
									scenarioData.SetFlag("ＮＰＣ\\闇レイン", PartyMaker.FLAG_TRUE);
								}
							}
							if (Util1.CheckCoupon(currentParty, "猫・レインの雑貨屋来店") && DiceRoll.RandomInt(100) < 70)
							{
								scenarioData.SetFlag("ＮＰＣ\\猫レイン", PartyMaker.FLAG_TRUE);
							}
							if (this.inn.Gossips.Contains("レイン・猫＆闇"))
							{
								scenarioData.SetFlag("商品表示\\商品エア・隠し", PartyMaker.FLAG_TRUE);
							}
							if (Util1.CheckCoupon(currentParty, "偽・レインの雑貨屋常連"))
							{
								scenarioData.SetFlag("商品表示\\ゴールデンコボルト", PartyMaker.FLAG_TRUE);
							}
							// With the 影 coupon, a draw below 50 shows ミルミー and gives エリシィ a
							// further draw below 40. Otherwise エリシィ gets one draw below 30. The
							// レイリス block below has the same shape with 20 and 30.
							if (Util1.CheckCoupon(currentParty, "影・レインの雑貨屋来店"))
							{
								if (DiceRoll.RandomInt(100) < 50)
								{
									scenarioData.SetFlag("ＮＰＣ\\ミルミー", PartyMaker.FLAG_TRUE);
									if (DiceRoll.RandomInt(100) < 40)
									{
										scenarioData.SetFlag("ＮＰＣ\\エリシィ", PartyMaker.FLAG_TRUE);
									}
								}
								else if (DiceRoll.RandomInt(100) < 30)
								{
									scenarioData.SetFlag("ＮＰＣ\\エリシィ", PartyMaker.FLAG_TRUE);
								}
							}
							// All three ＿ coupons must be absent and the クリア coupon present before
							// the draw below 55 is made.
							if (!Util1.CheckCoupon(currentParty, "＿メルル") && !Util1.CheckCoupon(currentParty, "＿エレナ") && !Util1.CheckCoupon(currentParty, "＿リルル") && Util1.CheckCoupon(currentParty, "双子と魔水晶４クリア") && DiceRoll.RandomInt(100) < 55)
							{
								scenarioData.SetFlag("ＮＰＣ\\メルル・リルル・エレナ", PartyMaker.FLAG_TRUE);
							}
							if (!Util1.CheckCoupon(currentParty, "裏レインと同一の存在") && Util1.CheckCoupon(currentParty, "記憶の水晶"))
							{
								if (DiceRoll.RandomInt(100) < 50)
								{
									scenarioData.SetFlag("ＮＰＣ\\レイリス", PartyMaker.FLAG_TRUE);
									if (DiceRoll.RandomInt(100) < 20)
									{
										scenarioData.SetFlag("ＮＰＣ\\エリシィ", PartyMaker.FLAG_TRUE);
									}
								}
								else if (DiceRoll.RandomInt(100) < 30)
								{
									scenarioData.SetFlag("ＮＰＣ\\エリシィ", PartyMaker.FLAG_TRUE);
								}
							}
							// Six passing adventurers are drawn independently: Ａ, Ｂ, E, Ｆ and Ｃ
							// below 50, and Ｄ below 60.
							if (DiceRoll.RandomInt(100) < 50)
							{
								scenarioData.SetFlag("ＮＰＣ\\冒険者Ａ", PartyMaker.FLAG_TRUE);
							}
							if (DiceRoll.RandomInt(100) < 50)
							{
								scenarioData.SetFlag("ＮＰＣ\\冒険者Ｂ", PartyMaker.FLAG_TRUE);
							}
							if (DiceRoll.RandomInt(100) < 60)
							{
								scenarioData.SetFlag("ＮＰＣ\\冒険者Ｄ", PartyMaker.FLAG_TRUE);
							}
							if (DiceRoll.RandomInt(100) < 50)
							{
								scenarioData.SetFlag("ＮＰＣ\\冒険者E", PartyMaker.FLAG_TRUE);
							}
							if (DiceRoll.RandomInt(100) < 50)
							{
								scenarioData.SetFlag("ＮＰＣ\\冒険者Ｆ", PartyMaker.FLAG_TRUE);
							}
							if (DiceRoll.RandomInt(100) < 50)
							{
								scenarioData.SetFlag("ＮＰＣ\\冒険者Ｃ", PartyMaker.FLAG_TRUE);
							}
							if (Util1.CheckCoupon(currentParty, "裏レインに勝利") && !Util1.CheckCoupon(currentParty, "＿ユフィ専用クーポン") && DiceRoll.RandomInt(100) < 40)
							{
								scenarioData.SetFlag("ＮＰＣ\\ユフィ", PartyMaker.FLAG_TRUE);
							}
							if (Util1.CheckCoupon(currentParty, "裏･･･レインの雑貨屋入店") && DiceRoll.RandomInt(100) < 45)
							{
								scenarioData.SetFlag("ＮＰＣ\\ザナス", PartyMaker.FLAG_TRUE);
							}
							if (this.inn.Gossips.Contains("ラスーク支店イベント終了") && DiceRoll.RandomInt(100) < 50)
							{
								scenarioData.SetFlag("ＮＰＣ\\レイティ", PartyMaker.FLAG_TRUE);
							}
						}
						scenarioData.BGMFile = "BeyondMyHeart.mid";
						scenarioData.SetFlag("システム\\到着", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.鉱石集め:
						// Same body as the 鉱石集め100 case: area 2, the same tune, and 代表者の存在 when
						// the coupon test passes.
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						scenarioData.BGMFile = "gm_m_068_town_005.mid";
						if (Util1.CheckCoupon(currentParty, "代表者（鉱石集め）"))
						{
							scenarioData.SetFlag("代表者の存在", PartyMaker.FLAG_TRUE);
						}
						break;
					case PartyMaker.Ikinari.湖の妖美:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						// Area 1 with the inn tune and the 汎用メニュー flag, with no conditions.
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "DefInn.mid";
						scenarioData.SetFlag("汎用メニュー", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.Cafeteria_H_聖樹館_H_:
						// Area 8 written out by hand, with one step and sixteen fixed flags.
						// BGMFile is null, so no music file name is saved.
						scenarioData.AreaNumber = 8U;
						scenarioData.StepValues.Add("βレベル=0");
						scenarioData.FlagValues.Add("特製コーヒー=0");
						scenarioData.FlagValues.Add("ココア=0");
						scenarioData.FlagValues.Add("ハーブティー=0");
						scenarioData.FlagValues.Add("ロイヤルミルクティー=0");
						scenarioData.FlagValues.Add("ほっとミルク=0");
						scenarioData.FlagValues.Add("アイスコーヒー=0");
						scenarioData.FlagValues.Add("アイスココア=0");
						scenarioData.FlagValues.Add("オレンジジュース=0");
						scenarioData.FlagValues.Add("アイスティー=0");
						scenarioData.FlagValues.Add("ミルクスープ=0");
						scenarioData.FlagValues.Add("ミネストローネ=0");
						scenarioData.FlagValues.Add("ケーキ=0");
						scenarioData.FlagValues.Add("ようかん=0");
						scenarioData.FlagValues.Add("はじめて来た=1");
						scenarioData.FlagValues.Add("βと話した=0");
						scenarioData.FlagValues.Add("βが仲間ではない=1");
						scenarioData.BGMFile = null;
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "外観.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.MTC_H_魔物の戦術:
					{
						// Only the first character's coupons decide the returning-visit state.
						// Util1.SetCouponAll then marks the party after the test, so a first
						// launch never sees the coupon it is about to set.
						Util3.SetInitScenarioData(scenarioData, summaryData);
						scenarioData.AreaNumber = 2U;
						if (currentParty.Characters[0].GetCouponData("伊織庵来店") != null)
						{
							string[] monsters = new string[]
							{
								"ゴブリンシャーマン", "コボルトリーダー", "ゴブリンロード", "ホブゴブリン", "ミノタウロス", "リザードマン", "ビホルダー", "ゴブリン", "コボルト", "ウィード",
								"トレント", "トロール", "ウィスプ", "ゾンビー", "バンシー", "ラット", "ウルフ", "エント", "オーガ", "ワイト",
								"インプ", "オークロード", "グリズリー", "グレムリン", "ゴースト", "オーク", "サラマンダー", "シルフ", "ウンディーネ", "ノーム",
								"フォウ", "スライム"
							};
							string[] monsterSteps = new string[]
							{
								"カード\\所持\\伏兵_ｺﾞﾌﾞﾘﾝｼｬｰﾏﾝ", "カード\\所持\\防御_ｺﾎﾞﾙﾄﾘｰﾀﾞｰ", "カード\\所持\\攻撃_ｺﾞﾌﾞﾘﾝﾛｰﾄﾞ", "カード\\所持\\攻撃_ホブゴブリン", "カード\\所持\\攻撃_ミノタウロス", "カード\\所持\\補助_リザードマン", "カード\\所持\\伏兵_ビホルダー", "カード\\所持\\攻撃_ゴブリン", "カード\\所持\\防御_コボルト", "カード\\所持\\防御_ウィード",
								"カード\\所持\\防御_トレント", "カード\\所持\\防御_トロール", "カード\\所持\\補助_ウィスプ", "カード\\所持\\補助_ゾンビー", "カード\\所持\\補助_バンシー", "カード\\所持\\攻撃_ラット", "カード\\所持\\攻撃_ウルフ", "カード\\所持\\防御_エント", "カード\\所持\\補助_オーガ", "カード\\所持\\補助_ワイト",
								"カード\\所持\\補助_インプ", "カード\\所持\\防御_オークロード", "カード\\所持\\攻撃_グリズリー", "カード\\所持\\攻撃_グレムリン", "カード\\所持\\補助_ゴースト", "カード\\所持\\防御_オーク", "カード\\所持\\伏兵_サラマンダー", "カード\\所持\\伏兵_シルフ", "カード\\所持\\伏兵_ウンディーネ", "カード\\所持\\伏兵_ノーム",
								"カード\\所持\\伏兵_フォウ", "カード\\所持\\伏兵_スライム"
							};
							string[] countSuffixes = new string[]
							{
								"＊１", "＊２", "＊３", "＊４", "＊５", "＊６", "＊７", "＊８", "＊９"
							};
							// monsters and monsterSteps are parallel. Index i of monsters names the
							// gossip prefix, and index i of monsterSteps names the step that receives
							// it. Both hold 32 entries and must be edited together. Only the first matching
							// suffix counts. For example, gossip "MT_ゴブリン＊３" (i = 7, j = 2) sets
							// step カード\所持\攻撃_ゴブリン to 3. Because the suffix follows the name,
							// "MT_ゴブリン＊１" cannot be confused with a ゴブリンシャーマン gossip.
							for (int i = 0; i < monsters.Length; i++)
							{
								// The bound 9 equals countSuffixes.Length, so a longer suffix list
								// needs this bound changed as well.
								for (int j = 0; j < 9; j++)
								{
									if (this.inn.Gossips.Contains("MT_" + monsters[i] + countSuffixes[j]))
									{
										scenarioData.SetStep(monsterSteps[i], j + 1);
										break;
									}
								}
							}
							scenarioData.SetFlag("伊織庵来店", PartyMaker.FLAG_TRUE);
						}
						Util1.SetCouponAll(currentParty, "伊織庵来店", 0);
						scenarioData.BGMFile = "bgm_tom_shop.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						// The first and last cells call SetDefault instead of setting each field.
						// The last one sets MaskOn to true after SetDefault, so whatever
						// SetDefault wrote for MaskOn is replaced.
						cellData.SetDefault();
						cellData.FileName = "MapOfWirth.BMP";
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Left = 116;
						cellData.Top = 15;
						cellData.Version = 5U;
						cellData.Width = 400;
						cellData.Height = 260;
						cellData.FileName = "bg_伊織庵・店頭.jpg";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Left = 375;
						cellData.Top = 40;
						cellData.Version = 5U;
						cellData.Width = 125;
						cellData.Height = 225;
						cellData.FileName = "bg_伊織.bmp";
						cellData.MaskOn = true;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.SetDefault();
						cellData.FileName = "bg_背景フレーム.bmp";
						cellData.MaskOn = true;
						scenarioData.Cells.Add(cellData);
						break;
					}
					case PartyMaker.Ikinari._I_Cards:
						// The new list made here throws away the cells from SetAreaInitCell. The
						// first rectangle sits 5 pixels right of and 5 pixels below the second
						// one, and three text cells follow with score placeholders.
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "DefInn.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Version = 5U;
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "MapOfWirth.BMP";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 463;
						cellData.Top = 13;
						cellData.Width = 157;
						cellData.Height = 139;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 3036676095U;
						cellData.FlagName = "";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 458;
						cellData.Top = 8;
						cellData.Width = 157;
						cellData.Height = 139;
						cellData.ExtCellType = 3;
						cellData.MaskOn = false;
						cellData.Gradation = 0;
						cellData.Argb = 2852126720U;
						cellData.FlagName = "";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 467;
						cellData.Top = 16;
						cellData.Width = 144;
						cellData.Height = 22;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("現在成績");
						cellData.FontName = "ＭＳ Ｐゴシック";
						cellData.FontSize = 17U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 1;
						cellData.FlagName = "";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 471;
						cellData.Top = 41;
						cellData.Width = 137;
						cellData.Height = 55;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("$system\\勝ち点10$$system\\勝ち点01$勝点");
						cellData.DispText.Add("$system\\負け点10$$system\\負け点01$負点");
						cellData.DispText.Add("$system\\引き分け数$分点");
						cellData.FontName = "ＭＳ Ｐゴシック";
						cellData.FontSize = 17U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 1;
						cellData.FlagName = "";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						cellData = new CellData();
						cellData.Version = 6U;
						cellData.Left = 469;
						cellData.Top = 103;
						cellData.Width = 143;
						cellData.Height = 39;
						cellData.ExtCellType = 2;
						cellData.MaskOn = false;
						cellData.DispText = new StringCollection();
						cellData.DispText.Add("モード：$system\\ルール$");
						cellData.DispText.Add("GK：%system\\GiantKilling%");
						cellData.FontName = "ＭＳ Ｐゴシック";
						cellData.FontSize = 17U;
						cellData.Argb = uint.MaxValue;
						cellData.DecoFont = 1;
						cellData.FlagName = "";
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					case PartyMaker.Ikinari.知識と技術の店:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "room-under-moonlight.mid";
						scenarioData.SetFlag("0001盗賊", PartyMaker.FLAG_TRUE);
						break;
					case PartyMaker.Ikinari.始めてのカードワース:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						// The coupon for this destination chooses the town screen in area 2 or the
						// introduction in area 3. BGMFile is set before either branch, so both use
						// it.
						scenarioData.BGMFile = "BGM\\\\基本曲_魔王魂.mp3";
						if (Util1.CheckCoupon(currentParty, "始めてのカードワース"))
						{
							Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
							// The returning branch appends its cells to the list from
							// SetAreaInitCell. It does not create a new list.
							cellData = new CellData();
							cellData.Left = 0;
							cellData.Top = 0;
							cellData.Version = 5U;
							cellData.Width = 632;
							cellData.Height = 420;
							cellData.FileName = "shopUI\\基本色.png";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 0;
							cellData.Top = -1;
							cellData.Version = 5U;
							cellData.Width = 632;
							cellData.Height = 38;
							cellData.FileName = "shopUI\\基本色3.png";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 398;
							cellData.Top = 156;
							cellData.Version = 5U;
							cellData.Width = 238;
							cellData.Height = 109;
							cellData.FileName = "shopUI\\基本色3.png";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							// Seven menu labels along the top, all at Top 8, with Left values from
							// 22 to 569.
							cellData = new CellData();
							cellData.Version = 6U;
							cellData.Left = 22;
							cellData.Top = 8;
							cellData.Width = 50;
							cellData.Height = 19;
							cellData.ExtCellType = 2;
							cellData.MaskOn = false;
							cellData.DispText = new StringCollection();
							cellData.DispText.Add("闘技場");
							cellData.FontName = "メイリオ";
							cellData.FontSize = 15U;
							cellData.Argb = uint.MaxValue;
							cellData.DecoFont = 0;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Version = 6U;
							cellData.Left = 121;
							cellData.Top = 8;
							cellData.Width = 50;
							cellData.Height = 19;
							cellData.ExtCellType = 2;
							cellData.MaskOn = false;
							cellData.DispText = new StringCollection();
							cellData.DispText.Add("道場");
							cellData.FontName = "メイリオ";
							cellData.FontSize = 15U;
							cellData.Argb = uint.MaxValue;
							cellData.DecoFont = 0;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Version = 6U;
							cellData.Left = 198;
							cellData.Top = 8;
							cellData.Width = 70;
							cellData.Height = 19;
							cellData.ExtCellType = 2;
							cellData.MaskOn = false;
							cellData.DispText = new StringCollection();
							cellData.DispText.Add("賢者の塔");
							cellData.FontName = "メイリオ";
							cellData.FontSize = 15U;
							cellData.Argb = uint.MaxValue;
							cellData.DecoFont = 0;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Version = 6U;
							cellData.Left = 289;
							cellData.Top = 8;
							cellData.Width = 70;
							cellData.Height = 19;
							cellData.ExtCellType = 2;
							cellData.MaskOn = false;
							cellData.DispText = new StringCollection();
							cellData.DispText.Add("聖北教会");
							cellData.FontName = "メイリオ";
							cellData.FontSize = 15U;
							cellData.Argb = uint.MaxValue;
							cellData.DecoFont = 0;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Version = 6U;
							cellData.Left = 373;
							cellData.Top = 8;
							cellData.Width = 80;
							cellData.Height = 19;
							cellData.ExtCellType = 2;
							cellData.MaskOn = false;
							cellData.DispText = new StringCollection();
							cellData.DispText.Add("盗賊ギルド");
							cellData.FontName = "メイリオ";
							cellData.FontSize = 15U;
							cellData.Argb = uint.MaxValue;
							cellData.DecoFont = 0;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Version = 6U;
							cellData.Left = 479;
							cellData.Top = 8;
							cellData.Width = 50;
							cellData.Height = 19;
							cellData.ExtCellType = 2;
							cellData.MaskOn = false;
							cellData.DispText = new StringCollection();
							cellData.DispText.Add("精霊宮");
							cellData.FontName = "メイリオ";
							cellData.FontSize = 15U;
							cellData.Argb = uint.MaxValue;
							cellData.DecoFont = 0;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Version = 6U;
							cellData.Left = 569;
							cellData.Top = 8;
							cellData.Width = 50;
							cellData.Height = 19;
							cellData.ExtCellType = 2;
							cellData.MaskOn = false;
							cellData.DispText = new StringCollection();
							cellData.DispText.Add("雑貨店");
							cellData.FontName = "メイリオ";
							cellData.FontSize = 15U;
							cellData.Argb = uint.MaxValue;
							cellData.DecoFont = 0;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							// The speech bubble starts hidden, with Visible false, and is tied to
							// a flag.
							cellData = new CellData();
							cellData.Left = 37;
							cellData.Top = 149;
							cellData.Version = 5U;
							cellData.Width = 340;
							cellData.Height = 121;
							cellData.FileName = "jpy\\吹き出し.bmp";
							cellData.MaskOn = true;
							cellData.FlagName = "リューン店内\\吹き出し表示中";
							cellData.Visible = false;
							scenarioData.Cells.Add(cellData);
							// Six aptitude columns, k = 1 to 6. The empty bar is at Left 8 + (k −
							// 1) × 104, giving 8, 112, 216, 320, 424 and 528. The percentage label
							// is at 83 + (k − 1) × 106, giving 83 up to 613. The label step of 106
							// is two more than the bar step of 104, so each label sits 2 pixels
							// further right per column.
							for (int k = 1; k <= 6; k++)
							{
								cellData = new CellData();
								cellData.Left = 8 + (k - 1) * 104;
								cellData.Top = 274;
								cellData.Version = 5U;
								cellData.Width = 101;
								cellData.Height = 9;
								cellData.FileName = "shopUI\\適正バー01.png";
								cellData.MaskOn = false;
								cellData.FlagName = null;
								cellData.Visible = true;
								scenarioData.Cells.Add(cellData);
								// The fill widths are 5, 10, …, 95, which makes 19 cells. Each is
								// bound to a flag built from k and the width in two digits. For
								// example, k = 3 and l = 5 give "適正算出\_3\05", because "D2" writes
								// 5 as "05". Names built here must match the scenario's found names
								// character for character.
								for (int l = 5; l <= 95; l += 5)
								{
									cellData = new CellData();
									cellData.Left = 8 + (k - 1) * 104;
									cellData.Top = 274;
									cellData.Version = 5U;
									cellData.Width = l;
									cellData.Height = 9;
									cellData.FileName = "shopUI\\適正バー02.png";
									cellData.MaskOn = false;
									cellData.FlagName = "適正算出\\_" + k.ToString() + "\\" + l.ToString("D2");
									cellData.Visible = false;
									scenarioData.Cells.Add(cellData);
								}
								cellData = new CellData();
								cellData.Version = 6U;
								cellData.Left = 83 + (k - 1) * 106;
								cellData.Top = 271;
								cellData.Width = 35;
								cellData.Height = 50;
								cellData.ExtCellType = 2;
								cellData.MaskOn = false;
								cellData.DispText = new StringCollection();
								// The label joins two digit values for each column. For k = 2 the
								// text is $適正算出\_2\結果10$$適正算出\_2\結果01$%.
								cellData.DispText.Add("$適正算出\\_" + k.ToString() + "\\結果10$$適正算出\\_" + k.ToString() + "\\結果01$%");
								cellData.FontName = "メイリオ";
								cellData.FontSize = 10U;
								cellData.Argb = uint.MaxValue;
								cellData.DecoFont = 0;
								cellData.FlagName = null;
								cellData.Visible = true;
								scenarioData.Cells.Add(cellData);
							}
							cellData = new CellData();
							cellData.Left = 0;
							cellData.Top = 37;
							cellData.Version = 5U;
							cellData.Width = 632;
							cellData.Height = 110;
							cellData.FileName = "shopUI\\基本色3.png";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 390;
							cellData.Top = 156;
							cellData.Version = 5U;
							cellData.Width = 238;
							cellData.Height = 109;
							cellData.FileName = "shopUI\\基本色.png";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 390;
							cellData.Top = 157;
							cellData.Version = 5U;
							cellData.Width = 161;
							cellData.Height = 109;
							cellData.FileName = "shopUI\\基本色3.png";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Version = 6U;
							cellData.Left = 149;
							cellData.Top = 78;
							cellData.Width = 426;
							cellData.Height = 63;
							cellData.ExtCellType = 2;
							cellData.MaskOn = false;
							cellData.DispText = new StringCollection();
							cellData.DispText.Add("ようこそ、交易都市リューンへ");
							cellData.FontName = "メイリオ";
							cellData.FontSize = 24U;
							cellData.Argb = uint.MaxValue;
							cellData.DecoFont = 0;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 595;
							cellData.Top = 78;
							cellData.Version = 5U;
							cellData.Width = 27;
							cellData.Height = 27;
							cellData.FileName = "shopUI\\矢印右.png";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 10;
							cellData.Top = 78;
							cellData.Version = 5U;
							cellData.Width = 27;
							cellData.Height = 27;
							cellData.FileName = "shopUI\\矢印左.png";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
						}
						else
						{
							// A first launch shows four message boxes in a row, then turns on the
							// two 導入 flags and appends three cells.
							Util3.SetAreaInitCell(scenarioData, scenarioFolder, 3U);
							MessageDlg.ShowInfoDialog("ようこそ、CardWirthの世界へ");
							MessageDlg.ShowInfoDialog("この世界では、あらゆるものが\r\n[カード]によって表されます。");
							MessageDlg.ShowInfoDialog("キャラクターやコマンドが\r\n全部カードになっています。");
							MessageDlg.ShowInfoDialog("クリックして\r\n遊んでみましょう。");
							scenarioData.SetFlag("導入\\カード", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("導入\\葡萄酒", PartyMaker.FLAG_TRUE);
							cellData = new CellData();
							cellData.Left = 0;
							cellData.Top = 0;
							cellData.Version = 5U;
							cellData.Width = 632;
							cellData.Height = 420;
							cellData.FileName = "shopUI\\基本色.png";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 9;
							cellData.Top = 13;
							cellData.Version = 5U;
							cellData.Width = 400;
							cellData.Height = 260;
							cellData.FileName = "jpy導入\\宿_りら.jpg";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
							cellData = new CellData();
							cellData.Left = 435;
							cellData.Top = 35;
							cellData.Version = 5U;
							cellData.Width = 167;
							cellData.Height = 225;
							cellData.FileName = "shopUI\\基本色3.png";
							cellData.MaskOn = false;
							cellData.FlagName = null;
							cellData.Visible = true;
							scenarioData.Cells.Add(cellData);
						}
						break;
					case PartyMaker.Ikinari.ｶｰﾄﾞﾜｰｽｺﾚｸｼｮﾝ:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 3U);
						scenarioData.BGMFile = "mp3_002_ユウラボ8bitサウンド工房.mp3";
						break;
					case PartyMaker.Ikinari.山稜都市ハルガン:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						// 人数分岐 is 0 for a solo party and 1 otherwise. The next three cases use the
						// same test.
						if (this.inn.CurrentParty.Characters.Count < 2)
						{
							scenarioData.SetStep("人数分岐", 0);
						}
						else
						{
							scenarioData.SetStep("人数分岐", 1);
						}
						scenarioData.BGMFile = "wmh_8year01_battle.mid";
						break;
					case PartyMaker.Ikinari.宵楽都市サテラバス:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						if (this.inn.CurrentParty.Characters.Count < 2)
						{
							scenarioData.SetStep("人数分岐", 0);
						}
						else
						{
							scenarioData.SetStep("人数分岐", 1);
						}
						// ルイド needs the coupon to be absent and then a draw below 16.
						if (!Util1.CheckCoupon(currentParty, "：ルイド起こしたよ") && DiceRoll.RandomInt(100) < 16)
						{
							scenarioData.SetFlag("ルイド", PartyMaker.FLAG_TRUE);
						}
						scenarioData.BGMFile = "mamo_k_city＠nana様&ミサキ様.mid";
						break;
					case PartyMaker.Ikinari.蒼天都市アクイラ:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						if (this.inn.CurrentParty.Characters.Count < 2)
						{
							scenarioData.SetStep("人数分岐", 0);
						}
						else
						{
							scenarioData.SetStep("人数分岐", 1);
						}
						scenarioData.BGMFile = "wmh_mb006_mysterious.mid";
						break;
					case PartyMaker.Ikinari.蔦纏う街アイヴィドーン:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 2U);
						if (this.inn.CurrentParty.Characters.Count < 2)
						{
							scenarioData.SetStep("人数分岐", 0);
						}
						else
						{
							scenarioData.SetStep("人数分岐", 1);
						}
						// The ６レベル以上？ flag follows Util1.CheckPartyLevel with 6, passed as a
						// decimal.
						if (Util1.CheckPartyLevel(currentParty, new decimal(6)))
						{
							scenarioData.SetFlag("６レベル以上？", PartyMaker.FLAG_TRUE);
						}
						scenarioData.BGMFile = "furo_seaside_town.mid";
						break;
					case PartyMaker.Ikinari.碧海の都アレトゥーザ:
					{
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "tribal bolero_夢音楽館.mid";
						scenarioData.SetFlag("エリア*広場", PartyMaker.FLAG_TRUE);
						// Collects every coupon of every member into one list. Step_Inn is then
						// chosen by coupon name in priority order: 9 for the 英雄 coupon, 8 for the
						// 魔女 coupon, then 7 or 5 unless StepValues already holds Step_Inn=6, then
						// 3 or 2 unless it holds Step_Inn=4. This case adds no steps before these
						// tests, so those two strings can only come from the Util3 calls.
						List<CouponData> list = new List<CouponData>();
						list.Clear();
						foreach (CharacterData chara in this.inn.CurrentParty.Characters)
						{
							foreach (CouponData value in chara.Coupons)
							{
								list.Add(value);
							}
						}
						if (list.Select((CouponData co) => co.Name).Contains("アレトゥーザの英雄"))
						{
							scenarioData.SetStep("Step_Inn", 9);
						}
						else if (list.Select((CouponData co) => co.Name).Contains("碧海の魔女○"))
						{
							scenarioData.SetStep("Step_Inn", 8);
						}
						else if (!scenarioData.StepValues.Contains("Step_Inn=6"))
						{
							if (list.Select((CouponData co) => co.Name).Contains("＿マスターの依頼×"))
							{
								scenarioData.SetStep("Step_Inn", 7);
							}
							else if (list.Select((CouponData co) => co.Name).Contains("＿マスターの依頼△"))
							{
								scenarioData.SetStep("Step_Inn", 5);
							}
							else if (list.Select((CouponData co) => co.Name).Contains("闇窟の妖魔○"))
							{
								scenarioData.SetStep("Step_Inn", 5);
							}
							else if (!scenarioData.StepValues.Contains("Step_Inn=4"))
							{
								if (list.Select((CouponData co) => co.Name).Contains("デオタトの依頼○"))
								{
									scenarioData.SetStep("Step_Inn", 3);
								}
								else if (list.Select((CouponData co) => co.Name).Contains("＿デオタトの依頼△"))
								{
									scenarioData.SetStep("Step_Inn", 2);
									// The list is reversed and then walked through a ToArray copy,
									// so removing from list inside the loop is allowed. Each
									// ＿デオタトの依頼 entry found leads to one Util1.RemoveCouponAll call
									// with the party, so the call repeats once for every member
									// who held it.
									list.Reverse();
									foreach (CouponData coupon in list.ToArray())
									{
										if (coupon.Name == "＿デオタトの依頼")
										{
											list.Remove(coupon);
											Util1.RemoveCouponAll(currentParty, "＿デオタトの依頼");
										}
									}
								}
							}
						}
						break;
					}
					case PartyMaker.Ikinari.砂港都市グレムリン:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						scenarioData.BGMFile = "田舎町.mp3";
						break;
					case PartyMaker.Ikinari.傷薬を作ろう:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						// The 01 gossip turns フラグ01 on and フラグ02 off. Without it, this case does
						// not touch those flags.
						if (this.inn.Gossips.Contains("傷薬を作ろう＿01"))
						{
							scenarioData.SetFlag("フラグ01", PartyMaker.FLAG_TRUE);
							scenarioData.SetFlag("フラグ02", PartyMaker.FLAG_FALSE);
						}
						// 傷薬+ is set only when the first draw is below 50. Then below 40 gives 2
						// or 1 on a coin draw, below 67 on a new draw gives 5 or 4, and the rest
						// give 3. If draws are even, each value from 1 to 5 comes up about 10
						// times in 100.
						if (DiceRoll.RandomInt(100) < 50)
						{
							if (DiceRoll.RandomInt(100) < 40)
							{
								if (DiceRoll.RandomInt(100) < 50)
								{
									scenarioData.SetStep("傷薬+", 2);
								}
								else
								{
									scenarioData.SetStep("傷薬+", 1);
								}
							}
							else if (DiceRoll.RandomInt(100) < 67)
							{
								if (DiceRoll.RandomInt(100) < 50)
								{
									scenarioData.SetStep("傷薬+", 5);
								}
								else
								{
									scenarioData.SetStep("傷薬+", 4);
								}
							}
							else
							{
								scenarioData.SetStep("傷薬+", 3);
							}
						}
						// 傷薬++ needs a draw below 30. Then below 67 gives 3 or 2 on a coin draw,
						// and the rest give 1. 回復の薬 needs its own draw below 4.
						if (DiceRoll.RandomInt(100) < 30)
						{
							if (DiceRoll.RandomInt(100) < 67)
							{
								if (DiceRoll.RandomInt(100) < 50)
								{
									scenarioData.SetStep("傷薬++", 3);
								}
								else
								{
									scenarioData.SetStep("傷薬++", 2);
								}
							}
							else
							{
								scenarioData.SetStep("傷薬++", 1);
							}
						}
						if (DiceRoll.RandomInt(100) < 4)
						{
							scenarioData.SetStep("回復の薬", 1);
						}
						scenarioData.SetFlag("表示01", PartyMaker.FLAG_TRUE);
						this.inn.Gossips.Add("傷薬を作ろう");
						// This case calls SetAreaInitCell last, after its flags and steps, and
						// adds the 傷薬を作ろう gossip on each launch.
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 1U);
						break;
					case PartyMaker.Ikinari.冒険者の自由市２:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						// Area 46 with its own music and no other settings.
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 46U);
						scenarioData.BGMFile = "yuki+占星術\\Ombra mai fu.MID";
						break;
					case PartyMaker.Ikinari.ある日の買い物２:
						Util3.SetInitScenarioData(scenarioData, summaryData);
						Util3.SetAreaInitCell(scenarioData, scenarioFolder, 102U);
						// The 1.28 engine check comes after the Util3 calls, which only change
						// scenarioData. Each member then gets exactly one SetTalkCoupon call. The
						// first test that passes wins, so the star-sign coupons come before the
						// explicit speech coupons, then CWData.STR_OLD, ＿上品 and CWData.STR_MALE,
						// and a member matching none gets 女性口調.
						if (!this.isVariant128())
						{
							MessageDlg.ShowInfoDialog("＜エラー発生＞\r\n\r\nこのシナリオはVer1.28専用です。\r\nVer1.28以上のエンジンで\r\nシナリオを再起動してください。");
							return;
						}
						for (int m = 0; m < currentParty.Characters.Count; m++)
						{
							CharacterData characterData2 = currentParty.Characters[m];
							if (characterData2.CheckCoupon("【P:Aquarius】") || characterData2.CheckCoupon("＿【P:Aquarius】") || characterData2.CheckCoupon("【P:Sagittarius】") || characterData2.CheckCoupon("＿【P:Sagittarius】"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.子供口調);
							}
							else if (characterData2.CheckCoupon("【P:Pisces】") || characterData2.CheckCoupon("＿【P:Pisces】") || characterData2.CheckCoupon("【P:Virgo】") || characterData2.CheckCoupon("＿【P:Virgo】") || characterData2.CheckCoupon("【P:Libra】") || characterData2.CheckCoupon("＿【P:Libra】"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.丁寧口調);
							}
							else if (characterData2.CheckCoupon("【P:Aries】") || characterData2.CheckCoupon("＿【P:Aries】") || characterData2.CheckCoupon("【P:Cancer】") || characterData2.CheckCoupon("＿【P:Cancer】"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.粗野口調);
							}
							else if (characterData2.CheckCoupon("【P:Taurus】") || characterData2.CheckCoupon("＿【P:Taurus】"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.老人口調);
							}
							else if (characterData2.CheckCoupon("【P:Vir】") || characterData2.CheckCoupon("＿【P:Vir】"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.男性口調);
							}
							else if (characterData2.CheckCoupon("【P:Femina】") || characterData2.CheckCoupon("＿【P:Femina】"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.女性口調);
							}
							else if (characterData2.CheckCoupon("＿老人口調") || characterData2.CheckCoupon("＿老人言葉"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.老人口調);
							}
							else if (characterData2.CheckCoupon("＿粗野口調") || characterData2.CheckCoupon("＿スラム口調"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.粗野口調);
							}
							else if (characterData2.CheckCoupon("＿友達口調") || characterData2.CheckCoupon("＿子供口調") || characterData2.CheckCoupon("＿子供言葉") || characterData2.CheckCoupon("＿お喋り"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.子供口調);
							}
							else if (characterData2.CheckCoupon("＿丁寧口調") || characterData2.CheckCoupon("＿丁寧言葉"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.丁寧口調);
							}
							else if (characterData2.CheckCoupon("＿女性口調"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.女性口調);
							}
							else if (characterData2.CheckCoupon("＿男性口調") || characterData2.CheckCoupon("＿大人口調"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.男性口調);
							}
							else if (characterData2.CheckCoupon(CWData.STR_OLD))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.老人口調);
							}
							else if (characterData2.CheckCoupon("＿上品"))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.丁寧口調);
							}
							else if (characterData2.CheckCoupon(CWData.STR_MALE))
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.男性口調);
							}
							else
							{
								this.SetTalkCoupon(characterData2, PartyMaker.AnticsTalk.女性口調);
							}
						}
						// One of four event flags is chosen by RandomInt(4). The default branch
						// catches 3 and any other value.
						switch (DiceRoll.RandomInt(4))
						{
						case 0:
							scenarioData.SetFlag("02_EVE\\F013_ツルギ一騎討ち", PartyMaker.FLAG_TRUE);
							break;
						case 1:
							scenarioData.SetFlag("02_EVE\\F014_ウォーズ一騎討ち", PartyMaker.FLAG_TRUE);
							break;
						case 2:
							scenarioData.SetFlag("02_EVE\\F015_ういろうイベント", PartyMaker.FLAG_TRUE);
							break;
						default:
							scenarioData.SetFlag("02_EVE\\F016_サロメイベント", PartyMaker.FLAG_TRUE);
							break;
						}
						scenarioData.BGMFile = null;
						break;
					case PartyMaker.Ikinari.ジーベック銀行:
						// Area 1 with three money-check steps and one background, written out by
						// hand.
						scenarioData.AreaNumber = 1U;
						scenarioData.StepValues.Add("所持金確認=0");
						scenarioData.StepValues.Add("所持金確認２=0");
						scenarioData.StepValues.Add("所持金確認３=0");
						scenarioData.BGMFile = "DefInn.mid";
						scenarioData.Cells = new List<CellData>();
						cellData = new CellData();
						cellData.Left = 0;
						cellData.Top = 0;
						cellData.Version = 5U;
						cellData.Width = 632;
						cellData.Height = 420;
						cellData.FileName = "背景＿銀行.bmp";
						cellData.MaskOn = false;
						cellData.FlagName = null;
						cellData.Visible = true;
						scenarioData.Cells.Add(cellData);
						break;
					}
					// Every case that reaches break comes here. Each character gets the coupon
					// CWData.CouponEnumerateStr[i] for its position, with the first member using
					// index 0.
					for (int i = 0; i < currentParty.Characters.Count; i++)
					{
						currentParty.Characters[i].SetCoupon(CWData.CouponEnumerateStr[i], 0);
					}
					// The scenario data is attached to the party, and the name joins
					// ProgressScenarios, the list checked near the top. The inn is saved and only
					// then is the engine started, so CWExec runs after the save.
					this.inn.CurrentParty.PlayingScenarioData = scenarioData;
					this.inn.ProgressScenarios.Add(ikinari);
					this.inn.Save();
					MessageDlg.ShowInfoDialog("正常に保存されました。\r\nバリアントエンジンを実行します。");
					this.CWExec();
				}
			}
		}
	}
}
