/*
 * Shared constants for the data classes: marker strings, numeric limits that setters clamp to,
 * layout sizes, data-version thresholds that select binary layouts, executable file names and type
 * labels. Most are static readonly and fixed once the type is initialized. The TYPE_, DISP_ and
 * naming strings near the end are plain static fields, so they can be reassigned at run time, and
 * every later reader sees the new value.
 */
using System.Windows.Forms;

namespace CWIDatas {
    /// <summary>
    /// 共通の定数を定義します。
    /// </summary>
    public class CWData {
        #region フィールド

        public static readonly string STR_CHILD = "＿子供";
        public static readonly string STR_YOUNG = "＿若者";
        public static readonly string STR_ADULT = "＿大人";
        public static readonly string STR_OLD = "＿老人";
        public static readonly string STR_MALE = "＿♂";
        public static readonly string STR_FEMALE = "＿♀";
        public static readonly string STR_EP = "＠ＥＰ";
        public static readonly string STR_LEVEL_MAX = "＠レベル上限";
        public static readonly string STR_LEVEL_BASE = "＠レベル原点";
        public static readonly string GENE_HEADER = "＠Ｇ";
        public static readonly int FORM_MIN_WIDTH = 640;
        public static readonly int FORM_MIN_HEIGHT = 480;
        /// <summary>
        /// WidArea and WidBattle pack the file number and version into one uint as number + version
        /// × VersionOffset. With 10000, version 4 and file number 12 give 40012.
        /// </summary>
        public static readonly uint VersionOffset = 10000;
        public static readonly int ContentMaxLevel = 99;
        public static readonly int ContentMinLevel = -99;
        public static readonly int MaxSuccessRate = 5;
        public static readonly int MinSuccessRate = -5;
        /// <summary>
        /// EffectData.Round clamps anything above 999 down to 999. MaxEffectValue (99) is the upper
        /// clamp for EffectData.Value, whose lower bound is 1 rather than 0.
        /// </summary>
        public static readonly uint MaxEffectRound = 999;
        public static readonly uint MaxEffectValue = 99;
        public static readonly uint CardScaleMax = 200;
        public static readonly uint CardScaleMin = 70;
        /// <summary>
        /// EffectData.MagicValue clamps into this inclusive range, so 15 becomes 10 and -12 becomes
        /// -10.
        /// </summary>
        public static readonly int MaxModifyMount = 10;
        public static readonly int MinModifyMount = -10;
        public static readonly byte CardFixMarkOffset = 3;
        public static readonly uint CardLevelMax = 999;
        public static readonly uint CardUseMax = 999;
        public static readonly uint ItemPriceMax = 30000;
        public static readonly uint MaxMoneyValue = 999999;
        public static readonly int StateParalyseMax = 40;
        /// <summary>
        /// Integer division gives 40 / 2 + 1 = 21. Static initializers run in textual order, so
        /// StateParalyseMax must stay declared above this line; otherwise it would still be 0 here
        /// and the result would be 1.
        /// </summary>
        public static readonly int StateParalyseStoned = StateParalyseMax / 2 + 1;
        public static readonly int StatePoisonMax = 40;
        /// <summary>
        /// Two parallel six-entry tables indexed the same way. readonly fixes only the array
        /// references, so the elements themselves can still be replaced.
        /// </summary>
        public static readonly string[] CouponEnumerateStr = { "＿１", "＿２", "＿３", "＿４", "＿５", "＿６" };
        public static readonly string[] CouponEnumerateOld = { "＾１", "＾２", "＾３", "＾４", "＾５", "＾６" };

        public static readonly int Bitmap_Width = 74;
        public static readonly int Bitmap_Height = 94;
        /// <summary>
        /// Derived sizes are 74 + 10 = 84 wide and 94 + 30 = 124 high. Like StateParalyseStoned,
        /// these rely on the base sizes being declared first.
        /// </summary>
        public static readonly int DispCard_Width = Bitmap_Width + 10;
        public static readonly int DispCard_Height = Bitmap_Height + 30;
        public static readonly int Among_Space = 8;
        public static readonly int HAND_CARD_WIDTH = 80;
        public static readonly int HAND_CARD_HEIGHT = 110;
        public static readonly int TAB_HEADER_WIDTH = 74;
        public static readonly int TAB_HEADER_HEIGHT = 17;

        /// <summary>
        /// EffectData.Read and Write test version &gt; DataVersion2 to decide whether the extra
        /// header fields and round values are present. Versions 2 and below use the shorter layout.
        /// </summary>
        public static readonly uint DataVersion2 = 2;
        public static readonly uint DataVersion4 = 4;
        public static readonly uint DataVersion5 = 5;

        /// <summary>
        /// Executable file names kept as exact strings. Several contain non-ASCII characters such
        /// as ´ and #, which must be preserved character for character if edited.
        /// </summary>
        public static readonly string Variant_CWN = "CardWirthNext.exe";
        public static readonly string Variant_CW = "CardWirth.exe";
        public static readonly string Variant_CW256 = "CardWirth_256.exe";
        public static readonly string Variant_Oedo = "OedoWirth.exe";
        public static readonly string Variant_Modern = "ModernWirth.exe";
        public static readonly string Variant_School = "S_C_Wirth.exe";
        public static readonly string Variant_Dark = "DarkWirth.exe";
        public static readonly string Variant_gs = "CardWirth_gs.exe";
        public static readonly string Variant_CW_Vip = "CW#Vip_N.exe";
        public static readonly string Variant_CW_MP = "CWMP.exe";
        public static readonly string Variant_CW_AP = "CardWirth_AP.exe";
        public static readonly string Variant_CWD_STD = "CW´Standard.exe";
        public static readonly string Variant_CWD_HERO = "CW´Heroic.exe";
        public static readonly string Variant_CWD_COMN = "CW´Commoner.exe";

        public static readonly string SKILL = "スキル";
        public static readonly string ITEM = "アイテム";
        public static readonly string BEAST = "召喚獣";

        public static string TYPE_NORMAL = "＿標準型";
        public static string TYPE_ALLMIGHTY = "＿万能型";
        public static string TYPE_BRAVE = "＿勇将型";
        public static string TYPE_DARING = "＿豪傑型";
        public static string TYPE_RESOURCEFUL = "＿知将型";
        public static string TYPE_TACTIC = "＿策士型";
        public static string TYPE_MATCHLESS = "＿無双型";
        public static string TYPE_GENIUS = "＿天才型";
        public static string TYPE_BRILLIANT = "＿英明型";
        public static string TYPE_ORDINARY = "＿凡庸型";
        public static string TYPE_HERO = "＿英雄型";
        public static string TYPE_GOD = "＿神仙型";
        /// <summary>
        /// Each DISP_ label is the matching TYPE_ string without its leading ＿. There are twelve of
        /// each, in the same order.
        /// </summary>
        public static string DISP_NORMAL = "標準型";
        public static string DISP_ALLMIGHTY = "万能型";
        public static string DISP_BRAVE = "勇将型";
        public static string DISP_DARING = "豪傑型";
        public static string DISP_RESOURCEFUL = "知将型";
        public static string DISP_TACTIC = "策士型";
        public static string DISP_MATCHLESS = "無双型";
        public static string DISP_GENIUS = "天才型";
        public static string DISP_BRILLIANT = "英明型";
        public static string DISP_ORDINARY = "凡庸型";
        public static string DISP_HERO = "英雄型";
        public static string DISP_GOD = "神仙型";
        public static string ADULT_COUPON_NAME = "熟練";
        public static string OLD_COUPON_NAME = "老獪";
        public static string INN_NAMING = "宿";
        public static string ADVENTURER_NAMING = "冒険者";
        public static string PARTY_NAMING = "パーティー";
        #endregion
    }
}
