/*
 * Draws a party member's card face into the inherited cardImage bitmap, and holds the battle state
 * tied to that member: hand cards, chosen card kinds, the selected card and accompanying beasts.
 * Callers set charaData and then call RedrawCharacter, which runs MakeImage(true). MakeImage
 * chooses one background by a fixed priority of conditions. For a present character it then draws
 * the portrait and name. In the full view it also draws the level, an HP gauge built in the
 * HPBarImage scratch bitmap, and a column of status icons that wraps into a new column.
 * BattleBeastData pairs a beast card with an optional target card.
 */
using System.Collections.Generic;
using System.Drawing;
using CWIDatas;

namespace EVNEVIO.Card
{
	/// <summary>
	/// キャラクター情報を表示するカード
	/// </summary>
	public class CharacterCard : CharacterSizeCard
	{
		/// <summary>
		/// キャラクターのステータス情報
		/// </summary>
		public CharacterData charaData = null;
		/// <summary>
		/// 戦闘中のキャラクターが所持するスキルカード
		/// </summary>
		public List<BattleHandCard> battleCards = new List<BattleHandCard>();
		/// <summary>
		/// 戦闘中のキャラクターが用意した魔法で、戦闘中に挟触したカードの種類
		/// </summary>
		public List<GameParam.BattleCardKind> decks = new List<GameParam.BattleCardKind>();
		/// <summary>
		/// 戦闘中のキャラクターが特性カードを挟触中か (指定していないなら null )
		/// </summary>
		public BattleHandCard selectCard = null;

		/// <summary>
		/// 戦闘中のパーティメンバーの同行ビースト
		/// </summary>
		public List<BattleBeastData> battleBeast = new List<BattleBeastData>();

		/// <summary>
		/// 戦闘(フィールドマップ含む)中にゲージで利用するデザイン
		/// </summary>
		protected Bitmap HPBarImage;

		// **************************************************

		/// <summary>
		/// キャラクター情報を表示するカード
		/// </summary>
		public CharacterCard()
            : base()
		{
			// 大きいサイズのカード枠も必要な最大値で作成
			this.cardImage = new Bitmap(CharacterCardWidth, CharacterCardHeight);
			// HPBarImage is this card's scratch surface for the gauge. MakeImage paints the green
			// bar and the block frame into it, makes it transparent, then copies it onto cardImage
			// at (8, 110).
			this.HPBarImage = new Bitmap(HPBarImageWidth, HPBarImageHeight);
			this.selectCard = null;
		}

		// **************************************************

		public override bool Reverse
		{
			// While a character is set, its IsAbsent flag alone decides whether the card shows
			// reversed. The card's own cardReverse flag only matters when no character is set, and
			// MakeImage paints that case with the reverse background too.
			get { return charaData != null ? charaData.IsAbsent : cardReverse; }
		}

		// **************************************************

		/// <summary>
		/// キャラクタ用のゲージ (横79 × 縦13)
		/// </summary>
		protected static readonly int HPBarImageWidth = 79, HPBarImageHeight = 13;
        /// <summary>
        /// MakeImage right-aligns the level inside CharacterLevelRect, a 40 by 28 box that starts
        /// at x 52 at the top of the card.
        /// </summary>
        protected static readonly Font CharacterLevelFont = new Font("ＭＳ Ｐ明朝", 24, FontStyle.Bold | FontStyle.Italic);
        protected static readonly Brush CharacterLevelBrush = new SolidBrush(Color.FromArgb(96,96,96));
        protected static readonly Rectangle CharacterLevelRect = new Rectangle(52, 0, 40, 28);
        /// <summary>
        /// Small font for the count of registered beasts, drawn over the summon icon.
        /// </summary>
        protected static readonly Font BeastMarkFont = new Font("Terminal", 8f);

		/// <summary>
		/// Shared card backgrounds, one for each displayed condition; MakeImage draws exactly one
		/// of these at (0, 0) before anything else.
		/// </summary>
		protected static Bitmap CastBackgroundImage_健康 = CWIEngine.Properties.Resources.Cast_健康;
		protected static Bitmap CastBackgroundImage_リバース = CWIEngine.Properties.Resources.Cast_リバース;
		protected static Bitmap CastBackgroundImage_意識不明 = CWIEngine.Properties.Resources.Cast_意識不明;
		protected static Bitmap CastBackgroundImage_石化 = CWIEngine.Properties.Resources.Cast_石化;
		protected static Bitmap CastBackgroundImage_麻痺 = CWIEngine.Properties.Resources.Cast_麻痺;
		protected static Bitmap CastBackgroundImage_眠り = CWIEngine.Properties.Resources.Cast_眠り;
		protected static Bitmap CastBackgroundImage_呪縛 = CWIEngine.Properties.Resources.Cast_呪縛;
		protected static Bitmap CastBackgroundImage_負傷 = CWIEngine.Properties.Resources.Cast_負傷;
		protected static Bitmap CastBackgroundImage_重傷 = CWIEngine.Properties.Resources.Cast_重傷;
        /// <summary>
        /// HPBlock is the gauge frame laid over the green HPBar strip; the static constructor makes
        /// its white pixels transparent.
        /// </summary>
        protected static Bitmap CastImage_HPBlock = CWIEngine.Properties.Resources.HPBlock;
        protected static Bitmap CastImage_HPBar = CWIEngine.Properties.Resources.HPBar;
        /// <summary>
        /// Status icons that MakeImage stacks in a column; the eight stat up and down icons also
        /// get a colored square behind them from iconColor.
        /// </summary>
        protected static Bitmap CastIcon_毒 = CWIEngine.Properties.Resources.Icon_中毒;
        protected static Bitmap CastIcon_混乱 = CWIEngine.Properties.Resources.Icon_混乱;
        protected static Bitmap CastIcon_激昂 = CWIEngine.Properties.Resources.Icon_激昂;
        protected static Bitmap CastIcon_勇猛 = CWIEngine.Properties.Resources.Icon_勇猛;
        protected static Bitmap CastIcon_恐慌 = CWIEngine.Properties.Resources.Icon_恐慌;
        protected static Bitmap CastIcon_沈黙 = CWIEngine.Properties.Resources.Icon_沈黙;
        protected static Bitmap CastIcon_暴露 = CWIEngine.Properties.Resources.Icon_暴露;
        protected static Bitmap CastIcon_魔法無効 = CWIEngine.Properties.Resources.Icon_魔法無効;
        protected static Bitmap CastIcon_行動力減少 = CWIEngine.Properties.Resources.Icon_行動減;
        protected static Bitmap CastIcon_行動力増加 = CWIEngine.Properties.Resources.Icon_行動増;
        protected static Bitmap CastIcon_回避力減少 = CWIEngine.Properties.Resources.Icon_回避減;
        protected static Bitmap CastIcon_回避力増加 = CWIEngine.Properties.Resources.Icon_回避増;
        protected static Bitmap CastIcon_抵抗力減少 = CWIEngine.Properties.Resources.Icon_抵抗減;
        protected static Bitmap CastIcon_抵抗力増加 = CWIEngine.Properties.Resources.Icon_抵抗増;
        protected static Bitmap CastIcon_防御力減少 = CWIEngine.Properties.Resources.Icon_防御減;
        protected static Bitmap CastIcon_防御力増加 = CWIEngine.Properties.Resources.Icon_防御増;
        protected static Bitmap CastIcon_召喚獣 = CWIEngine.Properties.Resources.Icon_召喚獣;

		/// <summary>
		/// Runs once for the type, before any of these shared bitmaps is used. It changes the
		/// bitmaps held by the static fields, so every card draws the transparent versions.
		/// </summary>
		static CharacterCard()
		{
			// White becomes transparent in the block frame, so the green bar drawn before it shows
			// through its hollow part.
			CastImage_HPBlock.MakeTransparent(Color.FromArgb(255, 255, 255));
			// The stat icons use the program's shared transparency key rather than white, so the
			// colored square painted behind them shows through.
			CastIcon_行動力減少.MakeTransparent(FilePath.CWTransparentColor);
			CastIcon_行動力増加.MakeTransparent(FilePath.CWTransparentColor);
			CastIcon_回避力減少.MakeTransparent(FilePath.CWTransparentColor);
			CastIcon_回避力増加.MakeTransparent(FilePath.CWTransparentColor);
			CastIcon_抵抗力減少.MakeTransparent(FilePath.CWTransparentColor);
			CastIcon_抵抗力増加.MakeTransparent(FilePath.CWTransparentColor);
			CastIcon_防御力減少.MakeTransparent(FilePath.CWTransparentColor);
			CastIcon_防御力増加.MakeTransparent(FilePath.CWTransparentColor);
		}

		// **************************************************

		/// <summary>
		/// 引数で指定したキャラクターの内容を、カード上に描画する
		/// </summary>
		public virtual void RedrawCharacter()
		{
			// ゲージを書き直して画像を再描画
			MakeImage(true);
		}

		// **************************************************

		/// <summary>
		/// 描画用の画像ファイルを作りこむ<para />
		/// cardImage 上に行う
		/// </summary>
		/// <param name="showInfo">全部の情報を表示するか</param>
		protected void MakeImage(bool showInfo)
		{
			// Everything is painted directly onto cardImage, so each call overwrites the previous
			// face. Background tests run in priority order and only the first match shows: missing
			// or absent, HP 0, stone, paralysis, sleep with rounds left, binding, HP below a fifth
			// of the maximum, any lost HP, then healthy. The fifth uses integer division: with
			// MaxHitPoint 52 the cut is 10, so HP 9 shows 重傷 and HP 10 shows 負傷.
			using (Graphics graphicsObj = Graphics.FromImage(cardImage))
			{
				// 背景を設定（カードの種類に合った色）
				if (charaData == null || charaData.IsAbsent)
				{
					// 空白カードかリバース状態
					graphicsObj.DrawImage(CastBackgroundImage_リバース, 0, 0);
				}
				else if (charaData.HitPoint == 0)
				{
					// 意識不明
					graphicsObj.DrawImage(CastBackgroundImage_意識不明, 0, 0);
				}
                else if (charaData.Paralyse >= CWData.StateParalyseStoned)
                {
                    // 石化
                    graphicsObj.DrawImage(CastBackgroundImage_石化, 0, 0);
                }
                else if (charaData.Paralyse > 0)
                {
                    // 麻痺    
                    graphicsObj.DrawImage(CastBackgroundImage_麻痺, 0, 0);
                }
                else if (charaData.MindStates == CharacterData.StateMind.眠り &&
                         charaData.MindRound > 0)
                {
                    // 眠り
                    graphicsObj.DrawImage(CastBackgroundImage_眠り, 0, 0);
                }
                else if (charaData.BindRound > 0)
                {
                    // 呪縛
                    graphicsObj.DrawImage(CastBackgroundImage_呪縛, 0, 0);
                }
                else if (charaData.HitPoint < charaData.MaxHitPoint / 5)
                {
                    // 重傷
                    graphicsObj.DrawImage(CastBackgroundImage_重傷, 0, 0);
                }
                else if (charaData.HitPoint < charaData.MaxHitPoint)
                {
                    // 負傷
                    graphicsObj.DrawImage(CastBackgroundImage_負傷, 0, 0);
                }
                else
                {
                    // 健康
                    graphicsObj.DrawImage(CastBackgroundImage_健康, 0, 0);
                }

				// 戦闘中用の情報を書き込む
				if (charaData != null && charaData.IsAbsent == false)
				{
					// The short view draws only the portrait and the name; the full view adds the
					// level, the HP gauge and the icons. RedrawCharacter always asks for the full
					// view.
					if (showInfo == false)
					{
						// 画像のみのカード
						if (charaData.Image.empty == false)
						{
							// With no image, the portrait area keeps the background.
							graphicsObj.DrawImage(charaData.Image.bitmap, CardGraphicCharacterRect);
						}

						// キャラクターの名前を描画
						graphicsObj.DrawString(charaData.CardName, CardStringFont, PartyMaker.BlackBrush, CardStringRect);
					}
					else
					{
						// 全ての情報を乗せた戦闘中用のカード
						StringFormat sf = new StringFormat();
						// Far alignment makes levels of any digit count end at the same right edge
						// of CharacterLevelRect.
						sf.Alignment = StringAlignment.Far;
						graphicsObj.DrawString(charaData.Level.ToString(), CharacterLevelFont, CharacterLevelBrush, CharacterLevelRect, sf);

						// カードの真ん中に、キャラクターの写真を貼る
						// ※存在しない場合は白枠であらわす
						if (charaData.Image.empty == false)
						{
							// Next come the gauge and the icons. The gauge is drawn only above 0
							// HP, and the green strip is placed at x = 79 * HitPoint / MaxHitPoint
							// - 79 so that the missing share is pushed out of the 79-pixel scratch
							// bitmap. HP 30 of 60 gives 39 - 79 = -40, shifting the strip 40
							// pixels left; full HP gives 0, with no shift.
							graphicsObj.DrawImage(charaData.Image.bitmap, CardGraphicCharacterRect);
						}

						// キャラクターの名前を描画
						graphicsObj.DrawString(charaData.CardName, CardStringFont, PartyMaker.BlackBrush, CardStringRect);

						#region HP ゲージを書き込む

						// 意識不明なら HP ゲージは表示しない
						if (charaData.HitPoint > 0)
						{
							// HP ゲージの中に、白いブロックを書き込み
							using (Graphics graphicsObjSub = Graphics.FromImage(HPBarImage))
							{
								// HPゲージの中に緑を書き込む
								graphicsObjSub.DrawImage(CastImage_HPBar,
									HPBarImageWidth * charaData.HitPoint / charaData.MaxHitPoint - HPBarImageWidth, 1);

								// まずはに空いた部分を透かし透かし構造にし、緑の部分はすでにある
								// 緑とくっつけて HP バーにする
								graphicsObjSub.DrawImage(CastImage_HPBlock, 0, 0);
							}

							// 透過色に白色を使っているので、透かしたい色を白に
							// 赤い部分も白として認識されてしまい、色がおかしくなるが、
							// 一部だけだし、白が 1,1 とは限らないので、そうしておく。
							HPBarImage.MakeTransparent(HPBarImage.GetPixel(0, 0));

							// 透かっし構造にしたビットマップを、カード上に貼り付けることで HPゲージの画像の完成
							graphicsObj.DrawImage(HPBarImage, 8, 110);
						}

						#endregion

						#region アイコンを書き込む

						// Icons stack upward from (7, 92), each 17 pixels above the last. Once the
						// next slot would be above y 20, the column restarts at y 92, 17 pixels to
						// the right. From 92 the slots are 92, 75, 58, 41 and 24; the next value,
						// 7, triggers the wrap.
						int pointX = 7;
						int pointY = 92;
						int stridePointY = 92;
						int strideThreshold = 20;
						int iconBackSize = 16;
						int iconSize = 17;

						// At HP 0 no gauge is drawn at y 110, so the column starts 13 pixels
						// lower, the gauge's height, and uses that space.
						if (charaData.HitPoint == 0)
						{
							pointY += 13;
						}

						// Poison, mind and silence icons come first. MindStates holds a single
						// value, so at most one of the four mind icons appears.
						if (charaData.Poison > 0)
						{
							graphicsObj.DrawImage(CastIcon_毒, pointX, pointY);
							pointY -= iconSize;
						}

						if (charaData.MindRound > 0 &&
							charaData.MindStates == CharacterData.StateMind.恐慌)
						{
							graphicsObj.DrawImage(CastIcon_恐慌, pointX, pointY);
							pointY -= iconSize;
						}

						if (charaData.MindRound > 0 &&
							charaData.MindStates == CharacterData.StateMind.激昂)
						{
							graphicsObj.DrawImage(CastIcon_激昂, pointX, pointY);
							pointY -= iconSize;
						}

						if (charaData.MindRound > 0 &&
							charaData.MindStates == CharacterData.StateMind.混乱)
						{
							graphicsObj.DrawImage(CastIcon_混乱, pointX, pointY);
							pointY -= iconSize;
						}

						if (charaData.MindRound > 0 &&
							charaData.MindStates == CharacterData.StateMind.勇敢)
						{
							graphicsObj.DrawImage(CastIcon_勇猛, pointX, pointY);
							pointY -= iconSize;
						}

						if (charaData.SilentRound > 0)
						{
							graphicsObj.DrawImage(CastIcon_沈黙, pointX, pointY);
							pointY -= iconSize;
						}

						// From here on, each icon checks the wrap threshold after moving up.
						if (charaData.DiscloseRound > 0)
						{
							graphicsObj.DrawImage(CastIcon_暴露, pointX, pointY);
							pointY -= iconSize;
							if (pointY < strideThreshold)
							{
								pointY = stridePointY;
								pointX += iconSize;
							}
						}

						if (charaData.InvalidateMagicRound > 0)
						{
							graphicsObj.DrawImage(CastIcon_魔法無効, pointX, pointY);
							pointY -= iconSize;
							if (pointY < strideThreshold)
							{
								pointY = stridePointY;
								pointX += iconSize;
							}
						}

						// Each stat has separate penalty and bonus icons, so a bonus of 0 draws
						// neither, even while rounds remain. The square behind the icon is colored
						// by iconColor from the signed bonus.
						if (charaData.MagicPowerRound > 0 && 
							charaData.MagicPowerBonus < 0)
						{
							graphicsObj.FillRectangle(new SolidBrush(iconColor(charaData.MagicPowerBonus)), pointX, pointY, iconBackSize, iconBackSize);
							graphicsObj.DrawImage(CastIcon_行動力減少, pointX, pointY);
							pointY -= iconSize;
							if (pointY < strideThreshold)
							{
								pointY = stridePointY;
								pointX += iconSize;
							}
						}

						if (charaData.MagicPowerRound > 0 && 
							charaData.MagicPowerBonus > 0)
						{
							graphicsObj.FillRectangle(new SolidBrush(iconColor(charaData.MagicPowerBonus)), pointX, pointY, iconBackSize, iconBackSize);
							graphicsObj.DrawImage(CastIcon_行動力増加, pointX, pointY);
							pointY -= iconSize;
							if (pointY < strideThreshold)
							{
								pointY = stridePointY;
								pointX += iconSize;
							}
						}

						if (charaData.MagicAvoidRound > 0 && 
							charaData.MagicAvoidBonus < 0)
						{
							graphicsObj.FillRectangle(new SolidBrush(iconColor(charaData.MagicAvoidBonus)), pointX, pointY, iconBackSize, iconBackSize);
							graphicsObj.DrawImage(CastIcon_回避力減少, pointX, pointY);
							pointY -= iconSize;
							if (pointY < strideThreshold)
							{
								pointY = stridePointY;
								pointX += iconSize;
							}
						}

						if (charaData.MagicAvoidRound > 0 && 
							charaData.MagicAvoidBonus > 0)
						{
							graphicsObj.FillRectangle(new SolidBrush(iconColor(charaData.MagicAvoidBonus)), pointX, pointY, iconBackSize, iconBackSize);
							graphicsObj.DrawImage(CastIcon_回避力増加, pointX, pointY);
							pointY -= iconSize;
							if (pointY < strideThreshold)
							{
								pointY = stridePointY;
								pointX += iconSize;
							}
						}

						if (charaData.MagicResistRound > 0 && 
							charaData.MagicResistBonus < 0)
						{
							graphicsObj.FillRectangle(new SolidBrush(iconColor(charaData.MagicResistBonus)), pointX, pointY, iconBackSize, iconBackSize);
							graphicsObj.DrawImage(CastIcon_抵抗力減少, pointX, pointY);
							pointY -= iconSize;
							if (pointY < strideThreshold)
							{
								pointY = stridePointY;
								pointX += iconSize;
							}
						}

						if (charaData.MagicResistRound > 0 && 
							charaData.MagicResistBonus > 0)
						{
							graphicsObj.FillRectangle(new SolidBrush(iconColor(charaData.MagicResistBonus)), pointX, pointY, iconBackSize, iconBackSize);
							graphicsObj.DrawImage(CastIcon_抵抗力増加, pointX, pointY);
							pointY -= iconSize;
							if (pointY < strideThreshold)
							{
								pointY = stridePointY;
								pointX += iconSize;
							}
						}

						if (charaData.MagicArmorRound > 0 && 
							charaData.MagicArmorBonus < 0)
						{
							graphicsObj.FillRectangle(new SolidBrush(iconColor(charaData.MagicArmorBonus)), pointX, pointY, iconBackSize, iconBackSize);
							graphicsObj.DrawImage(CastIcon_防御力減少, pointX, pointY);
							pointY -= iconSize;
							if (pointY < strideThreshold)
							{
								pointY = stridePointY;
								pointX += iconSize;
							}
						}

						if (charaData.MagicArmorRound > 0 && 
							charaData.MagicArmorBonus > 0)
						{
							graphicsObj.FillRectangle(new SolidBrush(iconColor(charaData.MagicArmorBonus)), pointX, pointY, iconBackSize, iconBackSize);
							graphicsObj.DrawImage(CastIcon_防御力増加, pointX, pointY);
							pointY -= iconSize;
							if (pointY < strideThreshold)
							{
								pointY = stridePointY;
								pointX += iconSize;
							}
						}

						{
							// Counts beast cards that are not flagged HutaiBeast; the summon icon
							// appears only when this count is above zero.
							int count = 0;
							foreach (WidCard idBeast in charaData.Beasts)
							{
								if (idBeast.HutaiBeast == false)
								{
									count++;
								}
							}
							if (count > 0)
							{
								// 召喚獣（フタイビースト以外）を登録しているなら表示する
								const int IconOffsetX = 7;
								const int IconOffsetY = 4;
								// The count is drawn eight times in black at each one-pixel offset
								// around (x + 7, y + 4), then once in white on top. This gives
								// white digits with a black outline over the icon.
								graphicsObj.DrawImage(CastIcon_召喚獣, pointX, pointY);
								string countString = count.ToString();
								graphicsObj.DrawString(countString, BeastMarkFont, PartyMaker.BlackBrush,
									pointX + IconOffsetX - 1, pointY + IconOffsetY - 1);
								graphicsObj.DrawString(countString, BeastMarkFont, PartyMaker.BlackBrush,
									pointX + IconOffsetX - 1, pointY + IconOffsetY);
								graphicsObj.DrawString(countString, BeastMarkFont, PartyMaker.BlackBrush,
									pointX + IconOffsetX - 1, pointY + IconOffsetY + 1);
								graphicsObj.DrawString(countString, BeastMarkFont, PartyMaker.BlackBrush,
									pointX + IconOffsetX, pointY + IconOffsetY - 1);
								graphicsObj.DrawString(countString, BeastMarkFont, PartyMaker.BlackBrush,
									pointX + IconOffsetX, pointY + IconOffsetY + 1);
								graphicsObj.DrawString(countString, BeastMarkFont, PartyMaker.BlackBrush,
									pointX + IconOffsetX + 1, pointY + IconOffsetY - 1);
								graphicsObj.DrawString(countString, BeastMarkFont, PartyMaker.BlackBrush,
									pointX + IconOffsetX + 1, pointY + IconOffsetY);
								graphicsObj.DrawString(countString, BeastMarkFont, PartyMaker.BlackBrush,
									pointX + IconOffsetX + 1, pointY + IconOffsetY + 1);
								graphicsObj.DrawString(countString, BeastMarkFont, PartyMaker.WhiteBrush,
									pointX + IconOffsetX, pointY + IconOffsetY);
								pointY -= iconSize;
								if (pointY < strideThreshold)
								{
									pointY = stridePointY;
									pointX += iconSize;
								}
							}
						}

						#endregion
					}
				}
			}
		}

		// **************************************************

		private static Color iconColor(int value)
		{
			// Maps a signed bonus to a background shade. Positive values use a red channel that
			// rises in bands (1 to 3, 4 to 6, 7 to 9, 10 and above). Other values use a blue
			// channel that darkens as the value drops (-3 to 0, -6 to -4, -9 to -7, below -9). For
			// example, 5 gives (124, 2, 4) and -5 gives (4, 2, 140).
			if (value >= 10)
			{
				return Color.FromArgb(252, 2, 4);
			}
			if (value >= 7)
			{
				return Color.FromArgb(172, 2, 4);
			}
			if (value >= 4)
			{
				return Color.FromArgb(124, 2, 4);
			}
			if (value >= 1)
			{
				return Color.FromArgb(76, 2, 4);
			}
			if (value >= -3)
			{
				return Color.FromArgb(4, 2, 188);
			}
			if (value >= -6)
			{
				return Color.FromArgb(4, 2, 140);
			}
			if (value >= -9)
			{
				return Color.FromArgb(4, 2, 84);
			}
			return Color.FromArgb(4, 2, 52);
		}
	}


	// **************************************************

	/// <summary>
	/// 戦闘中にキャラクターが召喚した召喚獣達の管理クラス。<para />
	/// ビーストの召喚は、システムに登録されていないカードが発行されるので、
	/// 戦闘中に登録するためのクラス。
	/// </summary>
	public class BattleBeastData
	{
		/// <summary>
		/// ビーストは誰かに使用されることが内容から、使う相手<para />
		/// 相手指定じゃない場合は null
		/// </summary>
		public CharacterCard target;
		/// <summary>
		/// 定義された召喚獣には色々パラメータが付属しているので、
		/// その為にあるよ
		/// </summary>
		public WidCard beast;

		/// <summary>
		/// A new entry starts with no target; a null target means the beast is not aimed at any
		/// card.
		/// </summary>
		public BattleBeastData(WidCard beast)
		{
			this.beast = beast;
			this.target = null;
		}
	}
}
