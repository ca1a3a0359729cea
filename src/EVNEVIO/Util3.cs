/*
 * Shared helpers for character rules and data files. GetCharacterPower adds one physical stat, one
 * signed personality trait and a bonus, and StatusCheck maps a numeric code to a condition test.
 * CheckValidToDead scans a list of effects for ones that count as lethal. The private state
 * helpers clear a character's bind and magic timers and drop beast cards that are not HutaiBeast;
 * ConsumeBeastBonus spends one use from each beast that carries the requested modifier. The
 * remaining helpers repair a bitmap header on disk, map card kinds to labels, and seed a
 * ScenarioData's area, steps, flags and cells from the summary and the area file.
 */
using System;
using System.Collections.Generic;
using CWIDatas;
using EVNEVIO;

namespace EVNEVIO {
    public static class Util3 {
        public static int GetCharacterPower(CharacterData target, 身体的要素 bodyFactor, 精神的要素 mindFactor) {
            // The bonus defaults to the character's current MagicPowerBonus.
            int statusBless = target.MagicPowerBonus;
            return GetCharacterPower(target, bodyFactor, mindFactor, statusBless);
        }

        public static int GetCharacterPower(CharacterData target, 身体的要素 bodyFactor, 精神的要素 mindFactor, int bless) {
            int body;
            // A factor not listed here contributes 0.
            switch (bodyFactor) {
                case 身体的要素.器用度:
                    body = target.Dex;
                    break;
                case 身体的要素.敏捷性:
                    body = target.Agl;
                    break;
                case 身体的要素.知力:
                    body = target.Int;
                    break;
                case 身体的要素.筋力:
                    body = target.Str;
                    break;
                case 身体的要素.生命力:
                    body = target.Vit;
                    break;
                case 身体的要素.精神力:
                    body = target.Min;
                    break;
                default:
                    body = 0;
                    break;
            }

            int mind;
            // Paired traits share one stat with opposite signs, so 大胆性 is -Cautious while 慎重性 is
            // +Cautious. A factor not listed contributes -10.
            switch (mindFactor) {
                case 精神的要素.正直性:
                    mind = -target.Trickish;
                    break;
                case 精神的要素.大胆性:
                    mind = -target.Cautious;
                    break;
                case 精神的要素.臆病性:
                    mind = -target.Brave;
                    break;
                case 精神的要素.内向性:
                    mind = -target.Cheerful;
                    break;
                case 精神的要素.平和性:
                    mind = -target.Aggressive;
                    break;
                case 精神的要素.好戦性:
                    mind = target.Aggressive;
                    break;
                case 精神的要素.社交性:
                    mind = target.Cheerful;
                    break;
                case 精神的要素.勇猛性:
                    mind = target.Brave;
                    break;
                case 精神的要素.慎重性:
                    mind = target.Cautious;
                    break;
                case 精神的要素.狡猾性:
                    mind = target.Trickish;
                    break;
                default:
                    mind = -10;
                    break;
            }
            // Example: Agl 6, Cautious 2 and bonus 1 give 9.
            return body + mind + bless;
        }

        /// <summary>
        /// パーティ配置制限チェック
        /// </summary>
        public static bool StatusCheck(CharacterData target, byte checkByte) {
            /*
          //0:行動可能　1:行動不能　2:生存　3:生死不明　
          //4:体力満タン　5:体力減少　6:瀕死20%未満　7:戦闘不能　8:毒に侵されている　
          //9:眠っている　10:バインドされている　11:石化・麻痺している
             */
            switch (checkByte) {
                case 0:
                    return target.IsMovable;
                case 1:
                    return !target.IsMovable;
                case 2:
                    return target.IsLive;
                case 3:
                    return !target.IsLive;
                case 4:
                    return target.HitPoint == target.MaxHitPoint;
                case 5:
                    return target.HitPoint < target.MaxHitPoint;
                case 6:
                    // Integer division: a MaxHitPoint of 23 gives 4, so hit points 0 to 3 qualify.
                    return target.HitPoint < (target.MaxHitPoint / 5);
                case 7:
                    return 0 == target.HitPoint;
                case 8:
                    return 0 < target.Poison;
                case 9:
                    return target.IsSleep;
                case 10:
                    return 0 != target.BindRound;
                case 11:
                    return 0 < target.Paralyse;        //石化
            }
            // Codes above 11 match no case and return false.
            return false;
        }

        public static void FixBitmap(string fullpath) {
            // The EndsWith match is case-sensitive, so files with any other ending are left alone.
            if (!fullpath.EndsWith(FilePath.ExtBitmap)) {
                return;
            }
            byte[] fileBuf = System.IO.File.ReadAllBytes(fullpath);
            int size = fileBuf.Length;
            if (size < 2) {
                //ファイルとして異常なので処理しない
                return;
            }
            byte[] fixBuf = new byte[size];
            //先頭2バイトがBM以外の時の対応
            if (!(('B' == fileBuf[0]) && ('M' == fileBuf[1]))) {
                fileBuf = null;
                //いったん処理系を挟んでファイルを生成しなおす
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(fullpath);
                // The millisecond timestamp keeps temp names distinct between successive calls.
                string wBimp = "temp_" + string.Format("{0}", DateTime.Now.ToString("yyyyMMdd_HHmmss_fff")) + @".bmp";
                bitmap.Save(wBimp, System.Drawing.Imaging.ImageFormat.Bmp);
                bitmap.Dispose();
                //フォルダ内トランザクションなのでラクチンです。
                System.IO.File.Copy(wBimp, fullpath, true);
                fileBuf = System.IO.File.ReadAllBytes(fullpath);
                fixBuf = new byte[fileBuf.Length];
                System.IO.File.Delete(wBimp);
            }
            fileBuf.CopyTo(fixBuf, 0);
            //0x22-0x25(34～37）バイトにデータサイズが書かれているか
            uint wbmpSize = (uint)((fileBuf[34] + (fileBuf[35] << 8) + (fileBuf[36] << 16) + (fileBuf[37] << 24)));
            if ((wbmpSize == 0)) {
                //サイズ0はだめな子
                //ファイルサイズとデータオフセットからデータサイズを作る
                uint orgFileSize = (uint)fileBuf[2] + (uint)(fileBuf[3] << 8) + (uint)(fileBuf[4] << 16) + (uint)(fileBuf[5] << 24);
                uint offsetSize = (uint)fileBuf[10] + (uint)(fileBuf[11] << 8) + (uint)(fileBuf[12] << 16) + (uint)(fileBuf[13] << 24);
                uint suggestSize = orgFileSize - offsetSize;
                fixBuf[37] = (byte)((suggestSize & 0xff000000) >> 24);
                fixBuf[36] = (byte)((suggestSize & 0x00ff0000) >> 16);
                fixBuf[35] = (byte)((suggestSize & 0x0000ff00) >> 8);
                fixBuf[34] = (byte)((suggestSize & 0x000000ff));
                //このバッファを書きなおす.
                System.IO.File.Delete(fullpath);
                System.IO.File.WriteAllBytes(fullpath, fixBuf);
            }
        }

        public static string KindToText(CardIndexData.Kind kind) {
            // Any kind other than the three listed gives an empty string.
            string ret = string.Empty;
            switch (kind) {
                case CardIndexData.Kind.skill:
                    ret = CWIDatas.CWData.SKILL;
                    break;
                case CardIndexData.Kind.item:
                    ret = CWIDatas.CWData.ITEM;
                    break;
                case CardIndexData.Kind.beast:
                    ret = CWIDatas.CWData.BEAST;
                    break;
            }
            return ret;
        }

        public static bool CheckValidEffects(CharacterData target, List<EffectData> effects, int level,
                int bonus, 効果属性 cardAttribute, 抵抗属性 resistAttribute, int SucceedBonus,
                    CharacterData user, string soundOnEffect, 視覚効果 visualEffect) {
            //警告抑止
            return true;
        }

        /// <summary>
        /// 死亡チェック
        /// </summary>
        public static bool CheckValidToDead(List<EffectData> effects) {
            // Returns on the first qualifying effect: number 0 in 汎用 or 消滅, or any effect in 肉体 or
            // 技能. An empty list gives false.
            foreach (EffectData e in effects) {
                if ((e.EffectTab == EffectData.効果タブ.汎用) && (0 == e.EffectNumberInTab)) {
                    return true;                        // 死亡(travel)
                } else if (EffectData.効果タブ.肉体 == e.EffectTab) {
                    return true;                        // 死亡(肉体)
                } else if (EffectData.効果タブ.技能 == e.EffectTab) {
                    return true;                        // 死亡(技能)
                } else if ((e.EffectTab == EffectData.効果タブ.消滅) && (0 == e.EffectNumberInTab)) {
                    return true;                        // 死亡(消滅)
                }
            }
            return false;
        }

        /// <summary>
        /// スキル使用回数回復 逃走などで使用する
        /// </summary>
        /// <param name="target">Target.</param>
        public static void SetAllSkillRecover(CharacterData target) {
            // 持ち込み時の使用回数回復
            foreach (WidCard wc in target.Skills) {
                // Remaining uses are reset to the cap GameParam gives for this character level and
                // card level, not raised by one.
                wc.SkillRemainUseCount = GameParam.GetMaxSkillUseCount(target.Level, wc.Level);
            }
        }

        private static void SetAllSkillUnuse(CharacterData target) {
            foreach (WidCard wc in target.Skills) {
                wc.SkillRemainUseCount = 0;
            }
        }

        private static void SetStateDeath(CharacterData target) {
            // Death applies the same clearing as paralysis.
            SetStateParalyze(target);
        }

        private static void SetStateParalyze(CharacterData target) {
            // バインド
            target.BindRound = 0;
            target.DiscloseRound = 0;
            target.SilentRound = 0;
            target.InvalidateMagicRound = 0;
            target.MagicArmorBonus = 0;
            target.MagicArmorRound = 0;
            target.MagicAvoidBonus = 0;
            target.MagicAvoidRound = 0;
            target.MagicPowerBonus = 0;
            target.MagicPowerRound = 0;
            target.MagicResistBonus = 0;
            target.MagicResistRound = 0;
            target.MindStates = CharacterData.StateMind.正常;
            target.MindRound = 0;
            VanishBeasts(target);
        }

        private static void VanishBeasts(CharacterData target) {
            // The index advances only when a card is kept, because RemoveAt shifts the next card
            // into slot i.
            for (int i = 0; i < target.Beasts.Count; ) {
                if (target.Beasts[i].HutaiBeast) {
                    i++;
                } else {
                    target.Beasts.RemoveAt(i);
                }
            }
        }

        private enum 能力修正種類 {
            防御,
            回避,
            抵抗,
            行動力,
        }

        private static void ConsumeBeastBonus(CharacterData target, 能力修正種類 kind) {
            for (int i = 0; i < target.Beasts.Count; ) {
                WidCard wc = target.Beasts[i];
                // HutaiBeast cards are skipped, as are cards whose modifier for the requested kind
                // is 0. For 行動力 none of the three kind checks apply, so every beast that is not
                // HutaiBeast is charged a use.
                if (wc.HutaiBeast
              || ((能力修正種類.回避 == kind) && (0 == wc.AvoidModifyUsing))
              || ((能力修正種類.抵抗 == kind) && (0 == wc.ResistModifyUsing))
              || ((能力修正種類.防御 == kind) && (0 == wc.ArmorModifyUsing))
                ) {
                    i++;
                    continue;
                }
                wc.ItemRemainUseCount--;            // 使用回数減少
                // A card is removed exactly when its count reaches 0 after the decrement.
                if (0 == wc.ItemRemainUseCount) {
                    target.Beasts.RemoveAt(i);
                } else {
                    i++;
                }
            }
        }

        public static readonly int EffectContentBonus = 8;

        public static void SetInitScenarioData(ScenarioData scena, SummaryData summary) {
            // Entries are appended, not replaced, so calling this on an already populated
            // ScenarioData adds duplicate step and flag entries.
            scena.AreaNumber = summary.AreaNumber;
            foreach (CWIDatas.StepIndexData s in summary.Steps) {
                // Steps and flags are stored as "name=initial value" strings.
                scena.StepValues.Add(s.StepName + "=" + s.InitialValue.ToString());
            }
            foreach (CWIDatas.FlagIndexData f in summary.Flags) {
                scena.FlagValues.Add(f.FlagName + "=" + f.InitialValue.ToString());
            }
        }
        public static void SetAreaInitCell(ScenarioData scena, string scenaFolder, uint areaNo) {
            scena.AreaNumber = areaNo;
            try {
                //セルの初期配置
                WidArea wArea = new WidArea();
                // Builds the area file path as folder\Area<n>.wid, so area 3 reads Area3.wid.
                wArea.Read(scenaFolder + @"\Area" + areaNo.ToString() + ".wid");
                // Cells are cleared only after the read succeeds. On failure the old cells stay,
                // but AreaNumber has already been changed.
                scena.Cells.Clear();
                scena.Cells.AddRange(wArea.Cells);
                wArea = null;
            } catch (Exception e) {
                PartyMaker.CWIErrorMessage("エリアの読み込みに失敗しました。:" + e.ToString());
            }
        }
    }
}
