/*
 * Models an area file: a type byte, a preview image, a name, a packed file number and version,
 * events, a custom card-position flag, menu entries and cell entries. These are read and written
 * in exactly that order, each list as a 32-bit count followed by its items. The lists are created
 * on first access, so they are never null, and Read appends to them instead of replacing them. The
 * searches cover the area's own events and then each menu's events, not the cells. Two test key
 * codes by substring or prefix; two recurse through content trees to report where a coupon or
 * gossip name appears.
 */
using System.Collections.Generic;
using System.IO;

namespace CWIDatas {
    /// <summary>
    /// エリアファイルを扱います。
    /// </summary>
    public class WidArea : DataWithIO {
        #region フィールド

        /// <summary>
        /// Set only by Read, since WidID has no setter, so a newly constructed area reports type 0
        /// until data is read.
        /// </summary>
        private byte widid;
        private ImageData nullImage;
        private string name;
        private uint numberANDversion;
        private List<EventData> eventList;
        private byte custom;
        private List<MenuData> menuList;
        private List<CellData> cellList;
        #endregion

        #region プロパティ

        #region public

        /// <summary>
        /// ウィドのタイプを取得します。
        /// </summary>
        public WidIDtype WidID {
            get {
                return (WidIDtype)this.widid;
            }
        }
        /// <summary>
        /// コンテンツ一覧に表示される画像(74x94)を取得または設定します。
        /// </summary>
        public ImageData Image {
            get {
                return this.nullImage;
            }
        }
        /// <summary>
        /// 名前を取得または設定します
        /// </summary>
        public string AreaName {
            get {
                return this.name;
            }
            set {
                this.name = value;
            }
        }
        /// <summary>
        /// バージョンを取得または設定します。
        /// </summary>
        public uint Version {
            get {
                return this.numberANDversion / CWData.VersionOffset;
            }
            set {
                // Rebuilds the packed value while keeping the file number: with 40012 (version 4,
                // file 12), setting version 5 gives 12 + 50000 = 50012.
                this.numberANDversion = this.FileNumber + (value * CWData.VersionOffset);
            }
        }
        /// <summary>
        /// ファイル番号を取得または設定します。
        /// </summary>
        public uint FileNumber {
            get {
                return this.numberANDversion % CWData.VersionOffset;
            }
            set {
                // A file number of 10000 or more spills into the version. With version 4, setting
                // 10012 gives 10012 + 40000 = 50012, which reads back as version 5, file 12.
                this.numberANDversion = value + (this.Version * CWData.VersionOffset);
            }
        }
        /// <summary>
        /// イベントの一覧を取得します。
        /// </summary>
        public List<EventData> Events {
            get {
                if (this.eventList == null) {
                    this.eventList = new List<EventData>();
                }
                return eventList;
            }
        }
        /// <summary>
        /// カード位置がカスタムであるか。
        /// </summary>
        public bool CustomCardPosition {
            get {
                return (this.custom != 0);
            }
            // Normalizes to 1 or 0, while the getter treats any nonzero byte read from a file as
            // true. A stored 2 is therefore written back as 2 unless this setter runs.
            set {
                this.custom = (byte)(value ? 1 : 0);
            }
        }
        /// <summary>
        /// メニュー場所データを取得します。
        /// </summary>
        public List<MenuData> Menus {
            get {
                if (this.menuList == null) {
                    this.menuList = new List<MenuData>();
                }
                return this.menuList;
            }
        }
        /// <summary>
        /// グラフィックシーンを取得します。
        /// </summary>
        public List<CellData> Cells {
            get {
                if (this.cellList == null) {
                    this.cellList = new List<CellData>();
                }
                return cellList;
            }
        }
        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// The image object exists from construction so Read can fill it and Write can emit it.
        /// With no bitmap it writes only a zero length.
        /// </summary>
        public WidArea() {
            this.nullImage = new ImageData();
        }
        #endregion

        #region ファイルの入出力
        /// <summary>
        /// Does not clear the lists, so calling Read twice on one instance doubles the events,
        /// menus and cells.
        /// </summary>
        public override void Read(BinaryReader r) {
            this.widid = r.ReadByte();
            this.nullImage.Read(r);
            this.name = r.ReadString();
            this.numberANDversion = r.ReadUInt32();
            for (uint dx = r.ReadUInt32(); dx > 0; dx--) {
                EventData ed = new EventData();
                ed.Read(r);
                this.Events.Add(ed);
            }
            this.custom = r.ReadByte();
            for (uint dx = r.ReadUInt32(); dx > 0; dx--) {
                MenuData md = new MenuData();
                md.Read(r);
                this.Menus.Add(md);
            }
            for (uint dx = r.ReadUInt32(); dx > 0; dx--) {
                CellData cd = new CellData();
                cd.Read(r);
                this.Cells.Add(cd);
            }
        }

        public override void Write(BinaryWriter w) {
            w.Write(this.widid);
            this.nullImage.Write(w);
            // BinaryWriter.Write(string) throws on null, so AreaName must be set before a newly
            // constructed area is written.
            w.Write(this.name);
            w.Write(this.numberANDversion);
            // Count is an int written as four bytes, which Read takes back as a uint.
            w.Write(this.Events.Count);
            foreach (EventData ed in this.Events) {
                ed.Write(w);
            }
            w.Write(this.custom);
            w.Write(this.Menus.Count);
            foreach (MenuData md in this.Menus) {
                md.Write(w);
            }
            w.Write(this.Cells.Count);
            foreach (CellData cd in this.Cells) {
                cd.Write(w);
            }
        }
        #endregion

        #region 文字列検索

        /// <summary>
        /// 文字列がインテグレートエリア内に含まれているか検索します。
        /// </summary>
        /// <param name="txt">試験文字列</param>
        public bool KeyCodeIsIncluded(string txt) {
            // The first match wins, and menu events are searched after the area's own events. An
            // empty txt matches any key code, since Contains("") is true.
            foreach (EventData ed in this.Events) {
                foreach (string keyCode in ed.KeyCodes) {
                    if (keyCode.Contains(txt)) {
                        return true;
                    }
                }
            }
            foreach (MenuData ed in this.Menus) {
                foreach (EventData eventData in ed.Events) {
                    foreach (string keyCode in eventData.KeyCodes) {
                        if (keyCode.Contains(txt)) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 文字列がインテグレートエリア内に含まれているか検索します。
        /// </summary>
        /// <param name="txt">試験文字列</param>
        public bool KeyCodeStartsWith(string txt) {
            // Same walk as KeyCodeIsIncluded but with a prefix test; an empty txt matches any key
            // code here too.
            foreach (EventData ed in this.Events) {
                foreach (string keyCode in ed.KeyCodes) {
                    if (keyCode.StartsWith(txt)) {
                        return true;
                    }
                }
            }
            foreach (MenuData ed in this.Menus) {
                foreach (EventData eventData in ed.Events) {
                    foreach (string keyCode in eventData.KeyCodes) {
                        if (keyCode.StartsWith(txt)) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 引渡券文字列を検索します。見つかった時にその文字列を返します。
        /// </summary>
        /// <param name="txt">検索対象</param>
        public string CouponIsIncluded(string txt) {
            // Searches only below each start content, passing its Choice as the label. A hit
            // returns the label, a colon, and the matching content's kind as a string. For
            // example, a start whose Choice is "A" with a child naming txt yields "A:" followed by
            // that child's kind. null means no match anywhere.
            string res;
            foreach (EventData ed in this.Events) {
                foreach (ContentData cd in ed.Starts) {
                    res = this.CheckCoupon(cd.Children, cd.Choice, txt);
                    if (res != null) {
                        return res;
                    }
                }
            }
            foreach (MenuData ed in this.Menus) {
                foreach (EventData eventData in ed.Events) {
                    foreach (ContentData cd in eventData.Starts) {
                        res = this.CheckCoupon(cd.Children, cd.Choice, txt);
                        if (res != null) {
                            return res;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Depth-first, pre-order: each content is tested before its children, and siblings are
        /// visited in list order. Matching is exact, case-sensitive string equality. startText is
        /// passed down unchanged, so every hit reports the top-level start label, and recursion
        /// depth equals the tree depth.
        /// </summary>
        private string CheckCoupon(List<ContentData> contents, string startText, string txt) {
            foreach (ContentData cd in contents) {
                switch (cd.ContentKind) {
                case ContentType.GetCoupon:
                case ContentType.LostCoupon:
                case ContentType.BranchCoupon:
                    if (cd.Data.StringData == txt) {
                        return startText + ":" + cd.ContentKind.ToString();
                    }
                    break;
                default: break;
                }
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
        /// Gossip counterpart of CouponIsIncluded, with the same search order, label format and
        /// null result.
        /// </summary>
        public string GossipIsIncluded(string txt) {
            string res;
            foreach (EventData ed in this.Events) {
                foreach (ContentData cd in ed.Starts) {
                    res = this.CheckGossip(cd.Children, cd.Choice, txt);
                    if (res != null) {
                        return res;
                    }
                }
            }
            foreach (MenuData ed in this.Menus) {
                foreach (EventData eventData in ed.Events) {
                    foreach (ContentData cd in eventData.Starts) {
                        res = this.CheckGossip(cd.Children, cd.Choice, txt);
                        if (res != null) {
                            return res;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Same traversal as CheckCoupon, but it matches the three gossip content kinds instead.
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
