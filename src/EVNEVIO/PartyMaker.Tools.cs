/*
 * Helper routines of the PartyMaker form that act on the inn's data and on the external variant
 * executable. They set a character's speech coupons, check the variant's version, prepare a
 * scenario folder and the current party so the engine starts inside it, sort the waiting
 * characters and redraw their cards, and kill processes that match the variants list on a timer.
 * The largest routine copies the variant executable byte by byte into a new file, rewriting
 * matched byte runs through the font and mp3 helpers. State shared across calls lives in the inn
 * object and in form fields such as selectedFont, variantMp3 and variants.
 */
namespace EVNEVIO
{
    using EVNEVIO.Dialog;
    using CWIDatas;
    using System;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class PartyMaker : Form
    {
        /// <summary>
        /// Clears every talk-style coupon first, so repeated calls leave only the new style plus
        /// one gender coupon. Male and female set just their own coupon. Polite, child and elder
        /// styles add a male or female coupon depending on the character's STR_MALE coupon, and the
        /// rough style always adds the male coupon. A talkType outside the switch leaves the
        /// character with no talk coupon at all.
        /// </summary>
        private void SetTalkCoupon(CharacterData cd, AnticsTalk talkType)
        {
            // Casts 0 through 5 to the enum and removes the coupon built from each name, so only
            // styles with those numeric values are cleared.
            for (int i = 0; i <= 5; i++)
            {
                cd.RemoveCouponData("：" + ((AnticsTalk) i).ToString());
            }
            switch (talkType)
            {
                case AnticsTalk.男性口調:
                    cd.SetCoupon("：男性口調", 0);
                    return;

                case AnticsTalk.女性口調:
                    cd.SetCoupon("：女性口調", 0);
                    return;

                case AnticsTalk.丁寧口調:
                    cd.SetCoupon("：丁寧口調", 0);
                    // A character holding the STR_MALE coupon gets the male coupon, and any other
                    // character gets the female one; the same test repeats for the child and elder
                    // styles.
                    if (cd.CheckCoupon(CWData.STR_MALE)) {
                        cd.SetCoupon("：男性口調", 0);
                        return;
                    }
                    cd.SetCoupon("：女性口調", 0);
                    return;

                case AnticsTalk.子供口調:
                    cd.SetCoupon("：子供口調", 0);
                    if (cd.CheckCoupon(CWData.STR_MALE)) {
                        cd.SetCoupon("：男性口調", 0);
                        return;
                    }
                    cd.SetCoupon("：女性口調", 0);
                    return;

                case AnticsTalk.粗野口調:
                    cd.SetCoupon("：粗野口調", 0);
                    cd.SetCoupon("：男性口調", 0);
                    return;

                case AnticsTalk.老人口調:
                    cd.SetCoupon("：老人口調", 0);
                    if (cd.CheckCoupon(CWData.STR_MALE)) {
                        cd.SetCoupon("：男性口調", 0);
                        return;
                    }
                    cd.SetCoupon("：女性口調", 0);
                    return;
            }
        }

        /// <summary>
        /// The major and minor parts come from the product version, but the build comes from the
        /// file version. Worked cases: 1.2.8 gives true, 1.2.7 gives false, 1.3.0 gives true, and
        /// any major other than 1 gives false.
        /// </summary>
        private bool isVariant128()
        {
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(FilePath.VariantExe);
            return (versionInfo.ProductMajorPart == 1) && ((versionInfo.ProductMinorPart > 2) || ((versionInfo.ProductMinorPart == 2) && (versionInfo.FileBuildPart > 7)));
        }

        /// <summary>
        /// Reads the scenario summary first; on any read error it reports the folder and returns
        /// before anything is changed. It then ensures the folder has Area9999.wid, tags each party
        /// member, builds fresh play data that starts in area 9999, saves the inn and launches the
        /// engine. The save must come before CWExec so the engine sees the prepared party.
        /// </summary>
        private void IkinariScenario(string scenaFolder)
        {
            string path;
            SummaryData summary = null;
            try {
                summary = new SummaryData();
                summary.Read(FilePath.GetSummaryFile(scenaFolder));
            }
            catch (Exception) {
                MessageDlg.ShowInfoDialog(scenaFolder + " が壊れています。");
                return;
            }
            PartyData party = this.inn.CurrentParty;
            // An existing Area9999.wid is kept as it is, with no prompt; declining the prompt
            // cancels the whole launch.
            if (!File.Exists(scenaFolder + @"\Area9999.wid")) {
                if (MessageDlg.ShowYesNoDialog("シナリオの最初にセーブ用のエリアを追加します。" + Environment.NewLine + "よろしいですか？") != DialogResult.Yes) {
                    return;
                }
                byte[] area9999Binary = CWIEngine.Properties.Resources.Area9999;
                path = scenaFolder + @"\Area9999.wid";
                try {
                    File.WriteAllBytes(path, area9999Binary);
                    WidArea area = new WidArea();
                    area.Read(path);
                    // After the embedded template is written and parsed, the area number from the
                    // summary is stored in the first child node of its first event, so the added
                    // area refers to this scenario's area. The indexes follow the layout of the
                    // template resource.
                    area.Menus[0].Events[0].Starts[0].Children[0].Data.UInt = summary.AreaNumber;
                    area.Write(path);
                }
                catch (Exception) {
                    CWIErrorMessage("セーブエリアを書き込めませんでした。");
                    return;
                }
            }
            // The member at position i gets entry i of CouponEnumerateStr, so coupons follow the
            // party order.
            for (int index = 0; index < party.Characters.Count; index++) {
                party.Characters[index].SetCoupon(CWData.CouponEnumerateStr[index], 0);
            }
            ScenarioData playingScenarioData = new ScenarioData {
                ScenarioFolder = scenaFolder,
                StepValues = new StringCollection(),
                FlagValues = new StringCollection(),
                PossessInfoCards = new StringCollection(),
                PossessNpcCards = new StringCollection()
            };
            // Play data starts with empty step, flag and card lists, is filled from the summary,
            // then given the initial cell of area 9999, the save area ensured above.
            Util3.SetInitScenarioData(playingScenarioData, summary);
            Util3.SetAreaInitCell(playingScenarioData, scenaFolder, 9999u);
            this.inn.CurrentParty.PlayingScenarioData = playingScenarioData;
            // Records the party's money at this point, before the engine runs.
            this.inn.CurrentParty.MoneyAtStart = this.inn.CurrentParty.Money;
            this.inn.ProgressScenarios.Add(summary.ScenarioName);
            this.inn.Save();
            MessageDlg.ShowInfoDialog("正常に保存されました。\r\nバリアントエンジンを実行します。");
            this.CWExec();
        }

        /// <summary>
        /// Asks for confirmation, and with no waiting characters only shows a notice. The coupon
        /// and card-name sorts also need a text from CouponStringDlg, and cancelling it returns
        /// before the progress display starts. The progress bar spends 0 to 50 on the sort and 50
        /// to 100 on redrawing the cards.
        /// </summary>
        private void PCSort(PCソート種類 sortType)
        {
            if (DialogResult.Yes == MessageDlg.ShowYesNoDialog("待機PCをソートします。\r\n時間がかかるかもしれません。\r\nよろしいですか？")) {
                if (this.inn.Characters.Count > 0) {
                    // The count is taken before sorting, and each control in pnlPc at index i is
                    // cast to DispCard and given the character now at index i.
                    int count = this.inn.Characters.Count;
                    string selectedText = string.Empty;
                    if ((sortType == PCソート種類.クーポン) || (sortType == PCソート種類.カード名)) {
                        using (CouponStringDlg dlg = new CouponStringDlg(this, sortType)) {
                            if (dlg.ShowDialog() != DialogResult.OK) {
                                return;
                            }
                            selectedText = dlg.SelectedText;
                        }
                    }
                    this.StartProgress();
                    this.WaitProgress();
                    progress.Message = "待機PCをソート中です。";
                    progress.Maximum = 100;
                    progress.Minimum = 0;
                    progress.Value = 0;
                    this.inn.PCSort(sortType, selectedText);
                    GC.Collect(2);
                    progress.Value = 50;
                    // AutoScrollPosition reads back as negative offsets but is set with positive
                    // ones, so both values are negated before being stored.
                    Point autoScrollPosition = this.pnlPc.AutoScrollPosition;
                    int x = -autoScrollPosition.X;
                    autoScrollPosition = this.pnlPc.AutoScrollPosition;
                    int y = -autoScrollPosition.Y;
                    // Scrolls to the origin while the cards are refreshed, then restores the saved
                    // offset afterwards.
                    this.pnlPc.AutoScrollPosition = new Point(0, 0);
                    for (int i = 0; i < count; i++) {
                        progress.Message = "待機PC：" + (i + 1).ToString() + "人目を表示しています。";
                        ((DispCard) this.pnlPc.Controls[i]).SetCd(this.inn.Characters[i]);
                        // Integer division spreads the second half across the cards: with count 4,
                        // the value is 62 after the first card and reaches 100 after the last.
                        progress.Value = 50 + (((i + 1) * 50) / count);
                    }
                    this.pnlPc.AutoScrollPosition = new Point(x, y);
                    this.EndProgress();
                }
                else {
                    MessageDlg.ShowInfoDialog("待機PCはいません。");
                }
            }
        }

        /// <summary>
        /// On each tick, and for every entry in variants, it takes a fresh process snapshot, so a
        /// matching process started between ticks is caught on a later tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            foreach (string str in this.variants) {
                foreach (Process process in Process.GetProcesses()) {
                    // The last four characters of each entry are dropped, such as an extension,
                    // and the rest is used as a regex pattern. Any process whose name contains a
                    // match is killed, apart from the one excluded name. InvalidOperationException
                    // covers a process that has exited before its name is read or before Kill.
                    try {
                        if (Regex.IsMatch(process.ProcessName, str.Substring(0, str.Length - 4)) && ((process.ProcessName != "CardWirthEditor") && !process.HasExited)) {
                            process.Kill();
                        }
                    }
                    catch (InvalidOperationException) {
                    }
                }
            }
        }

        /// <summary>
        /// Shows the jukebox dialog modally with this form and the inn; using disposes it once it
        /// closes.
        /// </summary>
        private void btnMusic_Click(object sender, EventArgs e)
        {
            using (JukuBoxDlg dlg = new JukuBoxDlg(this, this.inn)) {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the current party's data in a modal list dialog, disposed when closed.
        /// </summary>
        private void PartyDataShow()
        {
            using (PartyDataListDlg dlg = new PartyDataListDlg(this.inn.CurrentParty)) {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the BGM selection dialog modally, disposed when closed.
        /// </summary>
        private void btnBGM_Click(object sender, EventArgs e)
        {
            using (BGMSelectDlg dlg = new BGMSelectDlg(this)) {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Refuses when the variant path ends with either of two CWData names. Otherwise it writes
        /// a patched copy beside the original, named after the selected font, and never overwrites
        /// an existing copy. Any exception during reading, patching or writing shows one failure
        /// message.
        /// </summary>
        private void btnFontVariant_Click(object sender, EventArgs e)
        {
            if (FilePath.VariantExe.EndsWith(CWData.Variant_CW_MP) || FilePath.VariantExe.EndsWith(CWData.Variant_CWN)) {
                MessageDlg.ShowInfoDialog(Path.GetFileNameWithoutExtension(FilePath.VariantExe) + "はフォントバリアントを作成できません。");
            }
            else {
                string variantExe = FilePath.VariantExe;
                MessageDlg.ShowInfoDialog(Path.GetFileNameWithoutExtension(variantExe) + " バリアントを置き換えます。");
                string str2 = this.selectedFont.ToString();
                // Every ".exe" in the path is replaced, not only the extension: with font name
                // Foo, Game.exe becomes Game_Foo.exe.
                string path = variantExe.Replace(".exe", "_" + str2 + ".exe");
                if (File.Exists(path)) {
                    MessageDlg.ShowInfoDialog(str2 + "バリアントはすでに存在します。");
                }
                else {
                    try {
                        int length;
                        byte[] readBuffer = File.ReadAllBytes(variantExe);
                        int index = length = readBuffer.Length;
                        // An empty executable writes no file and shows no message.
                        if (index != 0) {
                            int skip = 0;
                            byte[] writeBuffer = new byte[length];
                            // Each byte is copied first and then tested as the start of a pattern.
                            // On a match, a helper overwrites the copied bytes in writeBuffer, and
                            // index jumps to the last byte of the run, so the loop's increment
                            // resumes right after it.
                            for (index = 0; index < length; index++) {
                                writeBuffer[index] = readBuffer[index];
                                // The mp3 runs are checked first, and a match skips the font
                                // checks at that position.
                                if (this.variantMp3) {
                                    skip = this.SetMp3VariantBytes(writeBuffer, readBuffer, index, length);
                                    if (skip != 0) {
                                        // Skips the patched bytes so the copy step on later
                                        // iterations cannot undo them. For a 13-byte match (skip =
                                        // 12), index moves 12 here and 1 in the loop.
                                        index += skip;
                                        continue;
                                    }
                                }
                                // Font values below 8 use SetPFontNameBytes for the 12-, 15- and
                                // 11-byte runs and SetFontNameBytes for the 13- and 9-byte runs;
                                // values of 8 and above use SetFontNameBytes for all five runs.
                                if ((int) this.selectedFont < 8) {
                                    // A cheap first-byte test before the longer comparisons.
                                    if ((readBuffer[index] == 130) || (readBuffer[index] == 0x4d)) {
                                        // Seven bytes are compared, but the bound keeps all 12
                                        // bytes inside the buffer because the helper rewrites 12.
                                        if (((index + 11) < length) && (readBuffer[index] == 0x4d) && (readBuffer[index + 1] == 0x53) && (readBuffer[index + 2] == 0x20) && (readBuffer[index + 3] == 0x55) && (readBuffer[index + 4] == 0x49) && (readBuffer[index + 5] == 0x20) && (readBuffer[index + 6] == 0x47)) {
                                            SetPFontNameBytes(writeBuffer, this.selectedFont, index, 12);
                                            index += 11;
                                        }
                                        else if (((index + 9) < length) && (readBuffer[index] == 130) && (readBuffer[index + 1] == 0x6c) && (readBuffer[index + 2] == 130) && (readBuffer[index + 3] == 0x72) && (readBuffer[index + 4] == 0x20)) {
                                            if ((readBuffer[index + 5] == 0x83) && (readBuffer[index + 6] == 0x53)) {
                                                SetFontNameBytes(writeBuffer, this.selectedFont, index, 13);
                                                index += 12;
                                            }
                                            else if ((readBuffer[index + 5] == 150) && (readBuffer[index + 6] == 190)) {
                                                SetFontNameBytes(writeBuffer, this.selectedFont, index, 9);
                                                index += 8;
                                            }
                                            else if ((readBuffer[index + 5] == 130) && (readBuffer[index + 6] == 0x6f)) {
                                                if ((readBuffer[index + 7] == 0x83) && (readBuffer[index + 8] == 0x53)) {
                                                    SetPFontNameBytes(writeBuffer, this.selectedFont, index, 15);
                                                    index += 14;
                                                }
                                                else if ((readBuffer[index + 7] == 150) && (readBuffer[index + 8] == 190)) {
                                                    SetPFontNameBytes(writeBuffer, this.selectedFont, index, 11);
                                                    index += 10;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if ((readBuffer[index] == 130) || (readBuffer[index] == 0x4d)) {
                                    // Same matching as the branch above; only the choice of helper
                                    // differs.
                                    if (((index + 11) < length) && (readBuffer[index] == 0x4d) && (readBuffer[index + 1] == 0x53) && (readBuffer[index + 2] == 0x20) && (readBuffer[index + 3] == 0x55) && (readBuffer[index + 4] == 0x49) && (readBuffer[index + 5] == 0x20) && (readBuffer[index + 6] == 0x47)) {
                                        SetFontNameBytes(writeBuffer, this.selectedFont, index, 12);
                                        index += 11;
                                    }
                                    else if (((index + 9) < length) && (readBuffer[index] == 130) && (readBuffer[index + 1] == 0x6c) && (readBuffer[index + 2] == 130) && (readBuffer[index + 3] == 0x72) && (readBuffer[index + 4] == 0x20)) {
                                        if ((readBuffer[index + 5] == 130) && (readBuffer[index + 6] == 0x6f)) {
                                            if ((readBuffer[index + 7] == 0x83) && (readBuffer[index + 8] == 0x53)) {
                                                SetFontNameBytes(writeBuffer, this.selectedFont, index, 15);
                                                index += 14;
                                            }
                                            else if ((readBuffer[index + 7] == 150) && (readBuffer[index + 8] == 190)) {
                                                SetFontNameBytes(writeBuffer, this.selectedFont, index, 11);
                                                index += 10;
                                            }
                                        }
                                        else if ((readBuffer[index + 5] == 0x83) && (readBuffer[index + 6] == 0x53)) {
                                            SetFontNameBytes(writeBuffer, this.selectedFont, index, 13);
                                            index += 12;
                                        }
                                        else if ((readBuffer[index + 5] == 150) && (readBuffer[index + 6] == 190)) {
                                            SetFontNameBytes(writeBuffer, this.selectedFont, index, 9);
                                            index += 8;
                                        }
                                    }
                                }
                            }
                            File.WriteAllBytes(path, writeBuffer);
                            // The mp3 note is added whenever variantMp3 is set, whether or not any
                            // mp3 run was found.
                            MessageDlg.ShowInfoDialog(str2 + "バリアントを作成しました。" + (this.variantMp3 ? "(mp3対応化しました。)" : ""));
                        }
                    }
                    catch (Exception) {
                        MessageDlg.ShowInfoDialog("フォントの置き換えに失敗しました。");
                    }
                }
            }
        }

        /// <summary>
        /// Compares the bytes at index with four fixed runs of 10, 11, 11 and 13 bytes, and each
        /// bound test keeps the whole run inside the buffer. On a match it writes the run back into
        /// writes with only its last two bytes changed, and returns the run length minus one for
        /// the caller's skip. For example, the first run spans index to index+9 and returns 9.
        /// </summary>
        private int SetMp3VariantBytes(byte[] writes, byte[] reads, int index, int size)
        {
            if (((index + 9) < size) && (reads[index] == 0x44) && (reads[index + 1] == 0x65) && (reads[index + 2] == 0x66) && (reads[index + 3] == 0x49) && (reads[index + 4] == 110) && (reads[index + 5] == 110) && (reads[index + 6] == 0x2e) && (reads[index + 7] == 0x6d) && (reads[index + 8] == 0x69) && (reads[index + 9] == 100)) {
                writes[index] = 0x44;
                writes[index + 1] = 0x65;
                writes[index + 2] = 0x66;
                writes[index + 3] = 0x49;
                writes[index + 4] = 110;
                writes[index + 5] = 110;
                writes[index + 6] = 0x2e;
                writes[index + 7] = 0x6d;
                writes[index + 8] = 0x70;
                writes[index + 9] = 0x33;
                // 9 for a 10-byte run: the caller adds it, and its loop increment moves past the
                // final byte.
                return 9;
            }
            if (((index + 10) < size) && (reads[index] == 0x44) && (reads[index + 1] == 0x65) && (reads[index + 2] == 0x66) && (reads[index + 3] == 0x4f) && (reads[index + 4] == 0x70) && (reads[index + 5] == 0x65) && (reads[index + 6] == 110) && (reads[index + 7] == 0x2e) && (reads[index + 8] == 0x6d) && (reads[index + 9] == 0x69) && (reads[index + 10] == 100)) {
                writes[index] = 0x44;
                writes[index + 1] = 0x65;
                writes[index + 2] = 0x66;
                writes[index + 3] = 0x4f;
                writes[index + 4] = 0x70;
                writes[index + 5] = 0x65;
                writes[index + 6] = 110;
                writes[index + 7] = 0x2e;
                writes[index + 8] = 0x6d;
                writes[index + 9] = 0x70;
                writes[index + 10] = 0x33;
                return 10;
            }
            if (((index + 10) < size) && (reads[index] == 0x44) && (reads[index + 1] == 0x65) && (reads[index + 2] == 0x66) && (reads[index + 3] == 0x4f) && (reads[index + 4] == 0x76) && (reads[index + 5] == 0x65) && (reads[index + 6] == 0x72) && (reads[index + 7] == 0x2e) && (reads[index + 8] == 0x6d) && (reads[index + 9] == 0x69) && (reads[index + 10] == 100)) {
                writes[index] = 0x44;
                writes[index + 1] = 0x65;
                writes[index + 2] = 0x66;
                writes[index + 3] = 0x4f;
                writes[index + 4] = 0x76;
                writes[index + 5] = 0x65;
                writes[index + 6] = 0x72;
                writes[index + 7] = 0x2e;
                writes[index + 8] = 0x6d;
                writes[index + 9] = 0x70;
                writes[index + 10] = 0x33;
                return 10;
            }
            if (((index + 12) < size) && (reads[index] == 0x44) && (reads[index + 1] == 0x65) && (reads[index + 2] == 0x66) && (reads[index + 3] == 0x42) && (reads[index + 4] == 0x61) && (reads[index + 5] == 0x74) && (reads[index + 6] == 0x74) && (reads[index + 7] == 0x6c) && (reads[index + 8] == 0x65) && (reads[index + 9] == 0x2e) && (reads[index + 10] == 0x6d) && (reads[index + 11] == 0x69) && (reads[index + 12] == 100)) {
                writes[index] = 0x44;
                writes[index + 1] = 0x65;
                writes[index + 2] = 0x66;
                writes[index + 3] = 0x42;
                writes[index + 4] = 0x61;
                writes[index + 5] = 0x74;
                writes[index + 6] = 0x74;
                writes[index + 7] = 0x6c;
                writes[index + 8] = 0x65;
                writes[index + 9] = 0x2e;
                writes[index + 10] = 0x6d;
                writes[index + 11] = 0x70;
                writes[index + 12] = 0x33;
                return 12;
            }
            // No run matched, so the caller goes on to the font checks at this same index.
            return 0;
        }
    }
}
