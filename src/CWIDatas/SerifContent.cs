/*
 * Serializes the Speaker value as one byte, then a 32-bit count, then each SerifData in list
 * order. The list is created on first access, so SerifDatas never returns null, and Read appends
 * to whatever the list already holds.
 */
using System.Collections.Generic;
using System.IO;

namespace CWIDatas {
    /// <summary>
    /// 台詞を扱います。
    /// </summary>
    public class SerifContent : BaseContent {
        #region フィールド

        private List<SerifData> serifList;
        #endregion

        #region プロパティ

        #region public

        /// <summary>
        /// 喋るキャラ
        /// </summary>
        public 対象メンバ単数 Speaker {
            get {
                return (対象メンバ単数)this.b;
            }
            set {
                this.b = (byte)value;
            }
        }
        /// <summary>
        /// 台詞のリスト
        /// </summary>
        public List<SerifData> SerifDatas {
            get {
                if (this.serifList == null) {
                    this.serifList = new List<SerifData>();
                }
                return this.serifList;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public SerifContent()
            : base(ContentType.Serif) {
        }

        #region ファイルのI/O

        ////** read
        public override void Read(BinaryReader r) {
            b = r.ReadByte();
            for (uint dx = r.ReadUInt32(); dx > 0; dx--) {
                SerifData sd = new SerifData();
                sd.Read(r);
                this.SerifDatas.Add(sd);
            }
        }

        ////** write
        public override void Write(BinaryWriter w) {
            w.Write(this.b);
            // The int Count and Read's uint count use the same four bytes for any non-negative
            // count.
            w.Write(this.SerifDatas.Count);
            foreach (SerifData sd in this.SerifDatas) {
                sd.Write(w);
            }
        }
        #endregion
    }
}
