namespace EVNEVIO
{
	/// <summary>
	/// カードの並べ順です。並べ替えコンボボックスの項目と同じ順番です（SelectedIndex をキャストします）。
	/// </summary>
	public enum ソート種類
	{
		アイテム_スキル_召喚獣 = 0,
		スキル_アイテム_召喚獣 = 1,
		アイテム_召喚獣_スキル = 2,
		スキル_召喚獣_アイテム = 3,
		召喚獣_アイテム_スキル = 4,
		召喚獣_スキル_アイテム = 5
	}

	/// <summary>
	/// 並べ替えるカードの置き場所です。
	/// </summary>
	public enum ソート対象
	{
		宿箱 = 0,
		カード置場 = 宿箱,
		荷物袋 = 1
	}
}

namespace EVNEVIO.Card
{
	/// <summary>
	/// 手札の種類です。Mono では別名の ToString が最後に宣言された名前を返すので、
	/// 英字の別名を先に宣言します。
	/// </summary>
	public enum 手札種類 : byte
	{
		SKILL = 0,
		ITEM = 1,
		BEAST = 2,
		所持スキル = SKILL,
		所持アイテム = ITEM,
		所有召喚獣 = BEAST,
		荷物袋 = 3
	}

	/// <summary>
	/// 画面に置くカードの種類です。
	/// </summary>
	public enum カード種
	{
		手札カード,
		冒険者,
		システムメニュー,
		交換対象カード
	}

	/// <summary>
	/// システムメニューのカードの種類です。
	/// </summary>
	public enum システムカード
	{
		スタート,
		終了,
		宿帳を開く,
		アルバム,
		冒険の再開,
		カード置き場,
		セーブ,
		宿を出る,
		仲間を外す,
		貼り紙を見る,
		荷物袋,
		パーティ情報,
		冒険の中断,
		情報を見る
	}
}

namespace EVNEVIO.Dialog
{
	/// <summary>
	/// 詳細ダイアログで押されているタブです。None はまだ押されていない状態です。
	/// </summary>
	public enum CharacterDataType
	{
		None = 0,
		Expression,
		Coupon,
		Edit,
		Skill,
		Item,
		Beast
	}
}
