/*
 * Holds one character record as a flat set of binary fields and reads or writes them in one fixed
 * order: a header value, the name, an ImageData block, level, bonus and trait values, ten flag
 * bytes, a CRLF-terminated expression string and a counted list of CouponData. Read and Write must
 * stay field-for-field mirrors, because nothing in the stream marks where a field starts.
 * Properties widen the stored 16-bit and byte fields to int, uint or bool for callers. The coupons
 * also serve as a name/value store: EP, GetSex, CanMakeChild and GetGeneString search the list by
 * name, and SetCoupon updates a match in place or appends a new one.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using CWIDatas;

namespace EVNEVIO
{
    /// <summary>パーティーメーカー版CharacterData（Cellのリストを除外したもの）</summary>
    public class AlbumCharacter : DataWithIO
    {
        /// <summary>配置キャラクタのファイル名</summary>
        string fileName = string.Empty;

        /// <summary>
        /// image is created here because Read calls image.Read on it and the field has no
        /// initializer; couponList is left null and is created on first use of Coupons.
        /// </summary>
        public AlbumCharacter() : base() {
            image = new ImageData();
        }
        
        /// <summary>各種パラメータを読み込む。
        /// 同時にファイル名を記録しておく。</summary>
        public AlbumCharacter(string fileName) : base() {
            image = new ImageData();
            // Reading happens before FileName is set, so if Read throws, the path is never
            // recorded on the object.
            this.Read(fileName);
            this.FileName = fileName;
        }

        /// <summary>バイナリファイルを読み込む。</summary>
        public override void Read(BinaryReader r) {
            // Fields are read in exactly the order Write emits them, so moving or retyping a line
            // here without the matching line in Write shifts every later field. No property
            // exposes this first value; it is only carried through to Write.
            nazo1_0   = r.ReadInt16();
            characterName = r.ReadString();
            image.Read(r);
            level_h   = r.ReadUInt16();
            avoid_h   = r.ReadInt16();
            resist_h  = r.ReadInt16();
            armor_h   = r.ReadInt16();
            dex_h     = r.ReadInt16();
            spd_h     = r.ReadInt16();
            int_h     = r.ReadInt16();
            str_h     = r.ReadInt16();
            vit_h     = r.ReadInt16();
            mnd_h     = r.ReadInt16();
            warlike_h = r.ReadInt16();
            cheerful_h= r.ReadInt16();
            brave_h   = r.ReadInt16();
            careful_h = r.ReadInt16();
            cunning_h = r.ReadInt16();
            // The ten resistance and weakness flags are single bytes. The bool properties treat
            // any nonzero byte as true, while Write emits the stored byte as it is.
            resi_physical = r.ReadByte(); 
            resi_magic    = r.ReadByte();
            resi_body     = r.ReadByte();
            resi_mind     = r.ReadByte(); 
            weak_unholy   = r.ReadByte(); 
            weak_magiclife= r.ReadByte(); 
            resi_hot      = r.ReadByte(); 
            resi_cold     = r.ReadByte(); 
            weak_hot      = r.ReadByte(); 
            weak_cold     = r.ReadByte();
            // The cast requires r to be a SjisCBinaryReader and throws InvalidCastException
            // otherwise; Write has the matching requirement on its writer.
            Expression = ((SjisCBinaryReader)r).ReadStringCRLF();
            // A 32-bit count precedes the coupons. Coupons are appended to whatever the list
            // already holds, so calling Read twice on one object doubles them. A count of 0 leaves
            // the list untouched.
            for (uint i = r.ReadUInt32(); i > 0; --i) {
                CouponData coupon = new CouponData();
                coupon.Read(r);
                Coupons.Add(coupon);
            }
        }

        /// <summary>バイナリファイルに書き込む。</summary>
        public override void Write(BinaryWriter w) {
            w.Write(nazo1_0);
            w.Write(characterName);
            image.Write(w);
            w.Write(level_h);
            w.Write(avoid_h);
            w.Write(resist_h);
            w.Write(armor_h);
            w.Write(dex_h);
            w.Write(spd_h);
            w.Write(int_h);
            w.Write(str_h);
            w.Write(vit_h);
            w.Write(mnd_h);
            w.Write(warlike_h);
            w.Write(cheerful_h);
            w.Write(brave_h);
            w.Write(careful_h);
            w.Write(cunning_h);
            w.Write(resi_physical);
            w.Write(resi_magic   );
            w.Write(resi_body    );
            w.Write(resi_mind    );
            w.Write(weak_unholy  );
            w.Write(weak_magiclife);
            w.Write(resi_hot     );
            w.Write(resi_cold    );
            w.Write(weak_hot     );
            w.Write(weak_cold    );
            ((SjisCBinaryWriter)w).WriteCRLF(Expression);
            // Count is written as a 4-byte int, the same width that Read takes as UInt32.
            w.Write(this.Coupons.Count);
            foreach (CouponData coupon in Coupons) {
                coupon.Write(w);
            }
        }


        private short nazo1_0;
        /// <summary>キャラクタ名</summary>
        private string characterName;
        /// <summary>画像</summary>
        private ImageData image;
        /// <summary>レベル</summary>
        private UInt16 level_h;
        /// <summary>回避補正</summary>
        private Int16 avoid_h;
        /// <summary>抵抗補正</summary>
        private Int16 resist_h;
        /// <summary>装甲補正</summary>
        private Int16 armor_h;
        /// <summary>器用度</summary>
        private Int16 dex_h;
        /// <summary>敏捷度</summary>
        private Int16 spd_h;
        /// <summary>知力</summary>
        private Int16 int_h;
        /// <summary>筋力</summary>
        private Int16 str_h;
        /// <summary>生命力</summary>
        private Int16 vit_h;
        /// <summary>精神力</summary>
        private Int16 mnd_h;
        /// <summary>闘争心</summary>
        private Int16 warlike_h;
        /// <summary>協調性</summary>
        private Int16 cheerful_h;
        /// <summary>勇敢さ</summary>
        private Int16 brave_h;
        /// <summary>慎重さ</summary>
        private Int16 careful_h;
        /// <summary>狡猾さ</summary>
        private Int16 cunning_h;
        /// <summary>抵抗（物理）</summary>
        private byte resi_physical;
        /// <summary>抵抗（魔法）</summary>
        private byte resi_magic;
        /// <summary>抵抗（肉体）</summary>
        private byte resi_body;
        /// <summary>抵抗（精神）</summary>
        private byte resi_mind;
        /// <summary>弱点（対不死）</summary>
        private byte weak_unholy;
        /// <summary>弱点（対命）</summary>
        private byte weak_magiclife;
        /// <summary>抵抗（高温）</summary>
        private byte resi_hot;
        /// <summary>抵抗（低温）</summary>
        private byte resi_cold;
        /// <summary>弱点（高温）</summary>
        private byte weak_hot;
        /// <summary>弱点（低温）</summary>
        private byte weak_cold;
        /// <summary>表情指定</summary>
        private string expression;
        /// <summary>各種クーポン</summary>
        private List<CouponData> couponList;

        public string Name {
            get { return characterName; }
            set { characterName = value; }
        }
        public ImageData Image {
            get { return image; }
        }
        public uint Level {
            get { return (uint)level_h; }
            // Stored as UInt16, so the cast keeps only the low 16 bits; for example, 70000 is
            // saved as 4464.
            set { level_h = (UInt16)value; }
        }
        /// <summary>0-5</summary>
        public int AvoidBonus  {
            get { return avoid_h; }
            // The setter does not check the 0-5 range and only narrows the value to Int16; the
            // same holds for each bonus and trait setter below.
            set { avoid_h  = (Int16)value;  }
        }
        /// <summary>0-5</summary>
        public int ResistBonus {
            get { return resist_h; }
            set { resist_h = (Int16)value;  }
        }
        /// <summary>0-5</summary>
        public int ArmorBonus  {
            get { return armor_h; }
            set { armor_h  = (Int16)value;  }
        }
        /// <summary>0-5</summary>
        public int Dex  {
            get { return dex_h; }
            set { dex_h  = (Int16)value;  }
        }
        /// <summary>0-5</summary>
        public int Spd  {
            get { return spd_h; }
            set { spd_h  = (Int16)value;  }
        }
        /// <summary>0-5</summary>
        public int Int {
            get { return int_h; }
            set { int_h = (Int16)value; }
        }
        /// <summary>0-5</summary>
        public int Str {
            get { return str_h; }
            set { str_h = (Int16)value; }
        }
        /// <summary>0-5</summary>
        public int Vit {
            get { return vit_h; }
            set { vit_h = (Int16)value; }
        }
        /// <summary>0-5</summary>
        public int Mnd {
            get { return mnd_h; }
            set { mnd_h = (Int16)value; }
        }
        /// <summary>0-5</summary>
        public int Warlike {
            get { return warlike_h; }
            set { warlike_h = (Int16)value; }
        }
        /// <summary>0-5</summary>
        public int Cheerful {
            get { return cheerful_h; }
            set { cheerful_h = (Int16)value; }
        }
        /// <summary>0-5</summary>
        public int Brave {
            get { return brave_h; }
            set { brave_h = (Int16)value; }
        }
        /// <summary>0-5</summary>
        public int Careful {
            get { return careful_h; }
            set { careful_h = (Int16)value; }
        }
        /// <summary>0-5</summary>
        public int Cunning {
            get { return cunning_h; }
            set { cunning_h = (Int16)value; }
        }
        public bool ResistPhysical {
            get { return resi_physical != 0;}
            // Setting true always stores 1. A nonzero byte other than 1 read from a file survives
            // a round trip only if this property is never set.
            set { resi_physical = (byte)(value ? 1 : 0);}
        }
        public bool ResistMagic {
            get { return resi_magic != 0; }
            set { resi_magic = (byte)(value ? 1 : 0); }
        }
        public bool ResistBody {
            get { return resi_body != 0; }
            set { resi_body = (byte)(value ? 1 : 0); }
        }
        public bool ResistMind {
            get { return resi_mind != 0; }
            set { resi_mind = (byte)(value ? 1 : 0); }
        }
        public bool WeakUnholy {
            get { return weak_unholy != 0; }
            set { weak_unholy = (byte)(value ? 1 : 0); }
        }
        public bool WeakMagiclife {
            get { return weak_magiclife != 0; }
            set { weak_magiclife = (byte)(value ? 1 : 0); }
        }
        public bool ResistHot {
            get { return resi_hot != 0; }
            set { resi_hot = (byte)(value ? 1 : 0); }
        }
        public bool ResistCold {
            get { return resi_cold != 0; }
            set { resi_cold = (byte)(value ? 1 : 0); }
        }
        public bool WeakHot {
            get { return weak_hot != 0; }
            set { weak_hot = (byte)(value ? 1 : 0); }
        }
        public bool WeakCold {
            get { return weak_cold != 0; }
            set { weak_cold = (byte)(value ? 1 : 0); }
        }

        /// <summary>表情指定</summary>
        public string Expression {
            get { return expression; }
            set { expression = value; }
        }
        public List<CouponData> Coupons {
            get {
                // The list is created lazily on first access, so Read, SetCoupon and the searches
                // below always see a non-null list. There is no setter; callers change the list in
                // place.
                if (couponList == null) {
                    couponList = new List<CouponData>();
                }
                return couponList;
            }
        }

        /// <summary>配置キャラクタのファイル名</summary>
        public string FileName {
            get { return fileName; }
            set { fileName = value; }
        }


        /// <summary>エナジーポイントの量を返す。（いつも0とは限らない）</summary>
        public int EP {
            get {
                // Looks for a coupon whose name is exactly CWData.STR_EP and returns its Point, or
                // 0 when there is none.
                CouponData c = this.GetCouponData(CWData.STR_EP);
                if (c != null) return c.Point;
                // 取得に失敗した場合（が、普通はあり得ない）
                return 0;
            }
            set {
                // Setting goes through SetCoupon, which creates the coupon if it is missing.
                this.SetCoupon(CWData.STR_EP, value);
            }
        }


        /// <summary>このキャラが相手に合わせて子供を作るかどうか。</summary>
        public bool CanMakeChild() {
            // Only the first coupon whose name starts with CWData.STR_EP is examined: a Point of
            // 10 or more gives true, below 10 gives false, and later matches are ignored. Unlike
            // EP, this uses a prefix match rather than exact equality.
            foreach (CouponData c in this.Coupons) {
                if (c != null && c.Name.StartsWith(CWData.STR_EP)) {
                    if (c.Point >= 10) return true;
                    return false;
                }
            }
            return false;
        }

        public Sex GetSex() {
            // The first coupon equal to STR_MALE or STR_FEMALE decides the result. Null entries
            // are skipped, and with neither name present the result is Sex.Common.
            foreach (CouponData c in this.Coupons) {
                if (c == null) continue;
                string name = c.Name;
                if (name.Equals(CWData.STR_MALE))   return Sex.Male;
                if (name.Equals(CWData.STR_FEMALE)) return Sex.Female;
            }
            return Sex.Common;
        }

        /// <summary>名前の文字列が一致するクーポンデータを返す。
        /// 一致するものがなかったときはnullを返す</summary>
        public CouponData GetCouponData(string couponName) {
            // Returns the first exact match, so if duplicate names exist, later ones are never
            // seen here.
            foreach (CouponData c in Coupons) {
                if (c.Name.Equals(couponName)) return c;
            }
            return null;
        }

        /// <summary>名前の文字列が一致するクーポンデータに値を書き込む。
        /// なければリストに追加する。</summary>
        public void SetCoupon(string couponName, int couponPoint) {
            // Only the first coupon with the name is overwritten. With no match a new coupon is
            // appended, so repeated calls with one name never create duplicates.
            foreach (CouponData c in Coupons) {
                if (c.Name.Equals(couponName)) {
                    //一致したので上書き
                    c.Point = couponPoint;
                    return;
                }
            }
            //追加
            CouponData newCoupon = new CouponData();
            newCoupon.Name = couponName;
            newCoupon.Point = couponPoint;
            Coupons.Add(newCoupon);
		}

		/// <summary>
		/// 個性・遺伝の文字列を返す。<br />
		/// 見つからなければ既定の文字列を返す。
		/// </summary>
		public string GetGeneString() {
			foreach (CouponData c in this.Coupons) {
				if (c != null) {
					string name = c.Name;
					// CWData.GENE_HEADER is used as a regular-expression pattern, so a name
					// matches wherever the pattern occurs in it, unless the pattern itself is
					// anchored. The first matching coupon name is returned whole.
					if (System.Text.RegularExpressions.Regex.IsMatch(name,
							CWData.GENE_HEADER)) {
						return name;
					}
				}
			}
			// The fallback is the header followed by ten '0' characters.
			return CWData.GENE_HEADER + "0000000000";
		}

    }

}
