namespace CWIEngine.Properties
{
    /// <summary>
    /// Strongly typed access to the resources embedded as CWIEngine.Properties.Resources
    /// (Properties/Resources.resx), in the form Visual Studio generates.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CWIEngine.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static byte[] Area9999 => (byte[])ResourceManager.GetObject("Area9999", resourceCulture);
        internal static global::System.Drawing.Bitmap Back_アイテム => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Back_アイテム", resourceCulture);
        internal static global::System.Drawing.Bitmap Back_アクション => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Back_アクション", resourceCulture);
        internal static global::System.Drawing.Bitmap Back_スキル => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Back_スキル", resourceCulture);
        internal static global::System.Drawing.Bitmap Back_メニュー => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Back_メニュー", resourceCulture);
        internal static global::System.Drawing.Bitmap Back_付帯能力 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Back_付帯能力", resourceCulture);
        internal static global::System.Drawing.Bitmap Back_召喚獣 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Back_召喚獣", resourceCulture);
        internal static global::System.Drawing.Bitmap Bitmap_140 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap_140", resourceCulture);
        internal static global::System.Drawing.Bitmap Bitmap_141 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap_141", resourceCulture);
        internal static global::System.Drawing.Bitmap Bitmap_146 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap_146", resourceCulture);
        internal static global::System.Drawing.Bitmap Bitmap_147 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap_147", resourceCulture);
        internal static global::System.Drawing.Bitmap Bitmap_198 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Bitmap_198", resourceCulture);
        internal static global::System.Drawing.Bitmap CardDeco_Hold => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardDeco_Hold", resourceCulture);
        internal static global::System.Drawing.Bitmap CardDeco_Penalty => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardDeco_Penalty", resourceCulture);
        internal static global::System.Drawing.Bitmap CardDeco_Premier => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardDeco_Premier", resourceCulture);
        internal static global::System.Drawing.Bitmap CardDeco_Rare => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardDeco_Rare", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_キャンセル => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_キャンセル", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_ゴミ箱 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_ゴミ箱", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_セーブ => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_セーブ", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_仲間を外す => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_仲間を外す", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_冒険の中断 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_冒険の中断", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_冒険の再開 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_冒険の再開", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_売却 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_売却", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_宿帳を見る => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_宿帳を見る", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_情報を見る => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_情報を見る", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_登録する => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_登録する", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_看板 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_看板", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_荷物袋 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_荷物袋", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_貼り紙を見る => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_貼り紙を見る", resourceCulture);
        internal static global::System.Drawing.Bitmap CardMenu_金庫 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("CardMenu_金庫", resourceCulture);
        internal static global::System.Drawing.Bitmap Card_カード交換 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_カード交換", resourceCulture);
        internal static global::System.Drawing.Bitmap Card_フェイント => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_フェイント", resourceCulture);
        internal static global::System.Drawing.Bitmap Card_一般女 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_一般女", resourceCulture);
        internal static global::System.Drawing.Bitmap Card_一般男 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_一般男", resourceCulture);
        internal static global::System.Drawing.Bitmap Card_会心の一撃 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_会心の一撃", resourceCulture);
        internal static global::System.Drawing.Bitmap Card_攻撃 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_攻撃", resourceCulture);
        internal static global::System.Drawing.Bitmap Card_混乱 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_混乱", resourceCulture);
        internal static global::System.Drawing.Bitmap Card_渾身の一撃 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_渾身の一撃", resourceCulture);
        internal static global::System.Drawing.Bitmap Card_見切り => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_見切り", resourceCulture);
        internal static global::System.Drawing.Bitmap Card_逃亡 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_逃亡", resourceCulture);
        internal static global::System.Drawing.Bitmap Card_防御 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_防御", resourceCulture);
        internal static global::System.Drawing.Bitmap Cast_リバース => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cast_リバース", resourceCulture);
        internal static global::System.Drawing.Bitmap Cast_健康 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cast_健康", resourceCulture);
        internal static global::System.Drawing.Bitmap Cast_呪縛 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cast_呪縛", resourceCulture);
        internal static global::System.Drawing.Bitmap Cast_意識不明 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cast_意識不明", resourceCulture);
        internal static global::System.Drawing.Bitmap Cast_眠り => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cast_眠り", resourceCulture);
        internal static global::System.Drawing.Bitmap Cast_石化 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cast_石化", resourceCulture);
        internal static global::System.Drawing.Bitmap Cast_負傷 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cast_負傷", resourceCulture);
        internal static global::System.Drawing.Bitmap Cast_重傷 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cast_重傷", resourceCulture);
        internal static global::System.Drawing.Bitmap Cast_麻痺 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cast_麻痺", resourceCulture);
        internal static global::System.Drawing.Bitmap HPBar => (global::System.Drawing.Bitmap)ResourceManager.GetObject("HPBar", resourceCulture);
        internal static global::System.Drawing.Bitmap HPBlock => (global::System.Drawing.Bitmap)ResourceManager.GetObject("HPBlock", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_中毒 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_中毒", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_勇猛 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_勇猛", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_召喚獣 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_召喚獣", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_回避増 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_回避増", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_回避減 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_回避減", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_恐慌 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_恐慌", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_抵抗増 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_抵抗増", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_抵抗減 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_抵抗減", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_暴露 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_暴露", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_残数0 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_残数0", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_残数1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_残数1", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_残数2 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_残数2", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_残数3 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_残数3", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_残数4 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_残数4", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_沈黙 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_沈黙", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_混乱 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_混乱", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_激昂 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_激昂", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_行動増 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_行動増", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_行動減 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_行動減", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_適正_1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_適正_1", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_適正_2 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_適正_2", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_適正_3 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_適正_3", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_適正_4 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_適正_4", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_適正_5 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_適正_5", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_防御増 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_防御増", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_防御減 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_防御減", resourceCulture);
        internal static global::System.Drawing.Bitmap Icon_魔法無効 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Icon_魔法無効", resourceCulture);
        internal static global::System.Drawing.Bitmap MessageDlgBackGround => (global::System.Drawing.Bitmap)ResourceManager.GetObject("MessageDlgBackGround", resourceCulture);
        internal static global::System.Drawing.Bitmap SelectFinger => (global::System.Drawing.Bitmap)ResourceManager.GetObject("SelectFinger", resourceCulture);
        internal static global::System.Drawing.Bitmap hako => (global::System.Drawing.Bitmap)ResourceManager.GetObject("hako", resourceCulture);
    }
}
