/*
 * Holds one effect record and serializes it in a binary layout chosen by its tab number and data
 * version. Read and Write mirror each other: first the tab byte, then, for versions above 2, an
 * extra byte and an embedded version, then the attribute, then a tab-specific tail. The summon tab
 * stores an int, followed by a beast card only when that int is nonzero. Every other tab stores an
 * effect number and possibly a value kind, an int value or a round. Value, MagicValue and Beast
 * all write the same private field, so the last setter used wins.
 */
using System;
using System.IO;

namespace CWIDatas {
    /// <summary>
    /// 効果のデータを管理します。
    /// </summary>
    public class EffectData : DataWithIO {
        #region フィールド

        private byte tabNumber;
        /// <summary>
        /// Within this class the field is only read and written back, and only when the version is
        /// above 2, so its byte round-trips unchanged.
        /// </summary>
        private byte nazo1_8;
        /// <summary>
        /// Must be set through the constructor before Read, because Read tests it before the stored
        /// version appears. Read then overwrites it with the stored value, which governs the
        /// remaining version tests. The default constructor leaves it at 0, which means the short
        /// layout.
        /// </summary>
        private uint version;
        private byte attribute;
        private byte effectNumber;
        private byte valueKind;
        private uint round;
        /// <summary>
        /// Shared by Value, MagicValue and Beast. For the summon tab, Read and Write treat it as
        /// the flag that says whether beast data follows.
        /// </summary>
        private int val;
        private WidCard beast;
        #endregion

        #region プロパティ

        /// <summary>
        /// どこの効果か。
        /// </summary>
        public 効果タブ EffectTab {
            get {
                return (効果タブ)this.tabNumber;
            }
            set {
                this.tabNumber = (byte)value;
            }
        }
        /// <summary>
        /// バージョンを取得または設定します。
        /// </summary>
        public uint Version {
            get {
                return this.version;
            }
            set {
                this.version = value;
            }
        }
        /// <summary>
        /// 効果属性を取得設定します
        /// </summary>
        public 属性 Attribute {
            get {
                return (属性)this.attribute;
            }
            set {
                this.attribute = (byte)value;
            }
        }
        /// <summary>
        /// タブの内で何番目か
        /// </summary>
        public byte EffectNumberInTab {
            get {
                return this.effectNumber;
            }
            set {
                this.effectNumber = value;
            }
        }
        /// <summary>
        /// 値の種類
        /// </summary>
        public 値の種類 ValueKind {
            get {
                return (値の種類)this.valueKind;
            }
            set {
                this.valueKind = (byte)value;
            }
        }
        /// <summary>
        /// 持続ラウンド
        /// </summary>
        public uint Round {
            get {
                return this.round;
            }
            // Clamps the round: 1500 is stored as 999, while values up to 999 are kept.
            set {
                if (value > CWData.MaxEffectRound) {
                    this.round = CWData.MaxEffectRound;
                } else {
                    this.round = value;
                }
            }
        }
        /// <summary>
        /// 数値のデータ
        /// </summary>
        public uint Value {
            get {
                return (uint)this.val;
            }
            // value is unsigned, so value <= 0 means exactly 0, which becomes 1; 150 becomes 99
            // and 40 stays 40. The getter casts val to uint, so in the default unchecked context a
            // negative amount left by MagicValue reads back as a large number, e.g. -1 as
            // 4294967295.
            set {
                if (value > CWData.MaxEffectValue) {
                    this.val = (int)CWData.MaxEffectValue;
                } else if (value <= 0) {
                    this.val = 1;
                } else {
                    this.val = (int)value;
                }
            }
        }
        /// <summary>
        /// 魔法修正値。増加させる値を指定します。
        /// </summary>
        public int MagicValue {
            get {
                return this.val;
            }
            set {
                if (value > CWData.MaxModifyMount) {
                    this.val = CWData.MaxModifyMount;
                } else if (value < CWData.MinModifyMount) {
                    this.val = CWData.MinModifyMount;
                } else {
                    this.val = value;
                }
            }
        }
        /// <summary>
        /// 召喚獣のIWIDを取得設定します。
        /// </summary>
        public WidCard Beast {
            get {
                return this.beast;
            }
            // Keeps val in step with the beast: null stores 0 and anything else stores 1. Write
            // relies on that value to decide whether beast.Write is called.
            set {
                this.beast = value;
                if (null == this.beast) {
                    val = 0;
                } else {
                    this.val = 1;
                }
            }
        }
        #endregion

        #region コンストラクタ

        public EffectData() {
        }
        public EffectData(uint version) {
            this.version = version;
        }
        #endregion

        #region ファイルの入出力
        /// <summary>
        /// Reads fields in the order Write emits them; the tab byte comes first because it selects
        /// the rest of the layout.
        /// </summary>
        public override void Read(BinaryReader r) {
            tabNumber = r.ReadByte();
            if (version > CWData.DataVersion2) {
                nazo1_8      = r.ReadByte();
                this.version = r.ReadUInt32();
            }
            attribute = r.ReadByte();
            // The summon layout has no effect number. An int follows, and only a nonzero int is
            // followed by a beast record.
            if (this.tabNumber == (byte)効果タブ.召喚) {
                val = r.ReadInt32();
                if (val == 0) {
                    return;
                }
                beast = new WidCard(WidIDtype.Beast);
                beast.Read(r);
                return;
            }
            effectNumber = r.ReadByte();
            // Tabs 2, 6, 7 and 9, and any other number, end after the effect number. Mental and
            // magic tabs add only a round when the version is above 2. Life and body tabs add a
            // value kind and an int value. The ability tab adds the int value and, above version
            // 2, a round.
            switch (tabNumber) {
            case (byte)効果タブ.生命力:
            case (byte)効果タブ.肉体:
                valueKind = r.ReadByte();
                val       = r.ReadInt32();
                break;
            case (byte)効果タブ.精神:
            case (byte)効果タブ.魔法:
                if (version > CWData.DataVersion2) {
                    round = r.ReadUInt32();
                }
                break;
            case (byte)効果タブ.能力:
                val = r.ReadInt32();
                if (version <= CWData.DataVersion2) {
                    break;
                }
                round = r.ReadUInt32();
                break;
            default:
                break;
            }
        }

        public override void Write(BinaryWriter w) {
            w.Write(this.tabNumber);
            if (this.Version > CWData.DataVersion2) {
                w.Write(nazo1_8);
                w.Write(this.version);
            }
            w.Write(this.attribute);
            if (this.tabNumber == (byte)効果タブ.召喚) {
                w.Write(val);
                // When val is nonzero the beast must be non-null, so on a summon effect set Beast
                // rather than Value or MagicValue.
                if (val == 0) {
                    return;
                }
                beast.Write(w);
                return;
            }
            w.Write(this.effectNumber);
            switch (tabNumber) {
            case (byte)効果タブ.生命力:
            case (byte)効果タブ.肉体:
                w.Write(valueKind);
                w.Write(val);
                break;
            case (byte)効果タブ.精神:
            case (byte)効果タブ.魔法:
                if (version > CWData.DataVersion2) {
                    w.Write(round);
                }
                break;
            case (byte)効果タブ.能力:
                w.Write(val);
                if (version <= CWData.DataVersion2) {
                    break;
                }
                w.Write(round);
                break;
            default:
                break;
            }
        }
        #endregion

        #region 列挙型
        /// <summary>
        /// タブの番号。
        /// </summary>
        public enum 効果タブ : byte { 生命力 = 0, 肉体 = 1, 技能 = 2, 精神 = 3, 魔法 = 4, 能力 = 5, 消滅 = 6, カード = 7, 召喚 = 8, 汎用 = 9 }
        /// <summary>
        /// 0の属性タブの効果の数値。
        /// </summary>
        public enum 生命力 : byte { 回復 = 0, ダメージ = 1, 吸収 = 2 }
        /// <summary>
        /// 1の属性タブの効果の数値。
        /// </summary>
        public enum 肉体 : byte { 麻痺 = 0, 麻痺解除 = 1, 中毒 = 2, 中毒解除 = 3 }
        /// <summary>
        /// 2の属性タブの効果の数値。
        /// </summary>
        public enum 技能 : byte { 精神力回復 = 0, 精神力喪失 = 1 }
        /// <summary>
        /// 3の属性タブの効果の数値。
        /// </summary>
        public enum 精神 : byte { 睡眠状態 = 0, 混乱状態 = 1, 激昂状態 = 2, 勇敢状態 = 3, 恐慌状態 = 4, 正常状態 = 5 }
        /// <summary>
        /// 4の属性タブの効果の数値。
        /// </summary>
        public enum 魔法 : byte { 呪縛 = 0, 呪縛解除 = 1, 沈黙 = 2, 沈黙解除 = 3, 暴露 = 4, 暴露解除 = 5, 無効化 = 6, 無効化解除 = 7 }
        /// <summary>
        /// 5の属性タブの効果の数値。
        /// </summary>
        public enum 能力 : byte { 行動力変化 = 0, 回避力変化 = 1, 防御力変化 = 2, 抵抗力変化 = 3 }
        /// <summary>
        /// 6の属性タブの効果の数値。
        /// </summary>
        public enum 消滅 : byte { 対象 = 0, 手札 = 1, 召喚獣 = 2 }
        /// <summary>
        /// 7の属性タブの効果の数値。
        /// </summary>
        public enum カード : byte { 攻撃 = 0, 渾身の一撃 = 1, 会心の一撃 = 2, フェイント = 3, 防御 = 4, 見切り = 5, 混乱 = 6, 特殊技能 = 7 }
        /// <summary>
        /// 8の属性タブの効果の数値。
        /// </summary>
        public enum 召喚 : byte { 召喚獣召喚 = 0 }
        /// <summary>
        /// 効果属性。
        /// </summary>
        public enum 属性 : byte { 全 = 0, 肉体 = 1, 精神 = 2, 神聖 = 3, 魔力 = 4, 炎 = 5, 冷気 = 6 }
        /// <summary>
        /// 値の種類。
        /// </summary>
        public enum 値の種類 : byte { レベル比 = 0, 直接 = 1, 最大値処理 = 2 }
        #endregion
    }
}
