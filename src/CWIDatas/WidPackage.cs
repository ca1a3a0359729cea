/*
 * Models a package file: a plain version number, a name, a package number and a list of events.
 * These are read and written in that order, with the list as a 32-bit count followed by its
 * events. Unlike WidArea and WidBattle, version and number are separate fields rather than one
 * packed value. The two search methods recurse through each event's content trees to report where
 * a coupon or gossip name is used, returning the first hit or null.
 */
using System.Collections.Generic;
using System.IO;

namespace CWIDatas {
    /// <summary>
    /// パッケージファイルを扱います。
    /// </summary>
    public class WidPackage : DataWithIO {
        #region フィールド

        private uint version;
        private string name;
        private uint number;
        private List<EventData> eventList;
        #endregion

        #region プロパティ

        #region public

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
        /// パッケージ名を取得または設定します。
        /// </summary>
        public string PackageName {
            get {
                return this.name;
            }
            set {
                this.name = value;
            }
        }
        /// <summary>
        /// ファイルの番号を取得または設定します。
        /// </summary>
        public uint PackageNumber {
            get {
                return this.number;
            }
            set {
                this.number = value;
            }
        }
        /// <summary>
        /// パッケージが所持しているイベント
        /// </summary>
        public List<EventData> Events {
            get {
                if (this.eventList == null) {
                    this.eventList = new List<EventData>();
                }
                return this.eventList;
            }
        }
        #endregion

        #endregion

        #region ファイルの入出力
        public override void Read(BinaryReader r) {
            // Read appends to the event list without clearing it first.
            this.version = r.ReadUInt32();
            this.name = r.ReadString();
            this.number = r.ReadUInt32();
            for (uint dx = r.ReadUInt32(); dx > 0; dx--) {
                // Each event is built with false passed to its constructor, whereas WidArea and
                // WidBattle use the parameterless constructor before calling Read.
                EventData ed = new EventData(false);
                ed.Read(r);
                this.Events.Add(ed);
            }
        }

        public override void Write(BinaryWriter w) {
            w.Write(this.version);
            // The name must be non-null, since BinaryWriter.Write(string) throws on null.
            w.Write(this.name);
            w.Write(this.number);
            // Written as an Int32 count and read back as a UInt32.
            w.Write(this.Events.Count);
            foreach (EventData ed in this.Events) {
                ed.Write(w);
            }
        }
        #endregion

        #region 文字列検索

        /// <summary>
        /// 文字列を検索します。見つかった時にその文字列を返します。
        /// 返されたテキストを、返された場所で検索することで
        /// 引き渡しの経路をたどることが出来ます。
        /// </summary>
        /// <param name="txt">検索対象</param>
        public string CouponIsIncluded(string txt) {
            // Only the children of each start content are searched, and the start's Choice becomes
            // the label in the "label:kind" result. An empty package, or no match, gives null.
            foreach (EventData ed in this.Events) {
                foreach (ContentData cd in ed.Starts) {
                    string res = this.CheckCoupon(cd.Children, cd.Choice, txt);
                    if (res != null) {
                        return res;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 再帰的に文字列検索を行います。
        ///     - 子が居れば下る
        ///     - 兄が居れば東奔西走
        /// </summary>
        /// <param name="contents">連続した単位の要素</param>
        /// <param name="startText">検索の行われている最上位の起動名</param>
        /// <param name="txt">検索対象</param>
        /// <returns>見つかった起動イベント名:コンテントの名前</returns>
        private string CheckCoupon(List<ContentData> contents, string startText, string txt) {
            // Pre-order traversal: test this content, descend into its children, then move to the
            // next sibling. Equality is exact and case-sensitive, so "abc" does not match "ABC".
            foreach (ContentData cd in contents) {
                switch (cd.ContentKind) {
                case ContentType.GetCoupon:
                case ContentType.LostCoupon:
                case ContentType.BranchCoupon:
                    if (cd.Data.StringData == txt) {
                        return startText + ":" + cd.ContentKind.ToString();
                    }
                    break;
                default:
                    break;
                }
                // Descends only when children exist, so recursion depth grows with the nesting of
                // the content tree.
                if (0 < cd.Children.Count) {
                    string res = this.CheckCoupon(cd.Children, startText, txt);
                    if (res != null) {
                        return res;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Gossip counterpart of CouponIsIncluded over the same start contents.
        /// </summary>
        public string GossipIsIncluded(string txt) {
            foreach (EventData ed in this.Events) {
                foreach (ContentData cd in ed.Starts) {
                    string res = this.CheckGossip(cd.Children, cd.Choice, txt);
                    if (res != null) {
                        return res;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Same traversal as CheckCoupon, testing the three gossip content kinds.
        /// </summary>
        private string CheckGossip(List<ContentData> contents, string startText, string txt) {
            foreach (ContentData cd in contents) {
                switch (cd.ContentKind) {
                case ContentType.GetGossip:
                case ContentType.LostGossip:
                case ContentType.BranchGossip:
                    if (cd.Data.StringData == txt) {
                        return startText + ":" + cd.ContentKind.ToString();
                    }
                    break;
                default:
                    break;
                }
                if (0 < cd.Children.Count) {
                    string res = this.CheckGossip(cd.Children, startText, txt);
                    if (res != null) {
                        return res;
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
