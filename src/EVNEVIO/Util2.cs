/*
 * Static helpers that work on scenario and character data. One sets each cell's Visible from the
 * scenario's flag strings, and one draws a rounded rectangle whose corner radii are given
 * separately for width and height. The rest count, remove or inspect cards on a CharacterData. The
 * card helpers choose the Items, Skills or Beasts list by the card's WidID and treat two cards as
 * the same when both CardName and Expression are equal; any other WidID yields 0 or false.
 */
using System;
using System.Collections.Generic;
using CWIDatas;
using System.Drawing;
using System.Windows.Forms;

namespace EVNEVIO
{
    public static class Util2
    {
		/// <summary>
		/// フラグの状態に従って、セル出現状態を制御する。
		/// </summary>
		public static void UpdateCells(ScenarioData scenario) {
            //セル
			foreach (CellData c in scenario.Cells) {
				// A cell with an empty flag name is always shown. Otherwise the first flag string
				// that starts with the name plus '=' decides: for FlagName door, the entry door=1
				// matches, while door2=1 does not because of the '='. With no matching entry the
				// cell is hidden.
				if (c.FlagName == "") {
					//指定がなければ問答無用で表示
					c.Visible = true;
				} else {
					bool visible = false;
					// フラグ名が指定されていれば、値を調べ、
					foreach (string flag in scenario.FlagValues) {
						// 一致するフラグがあれば表示
						if (flag.StartsWith(c.FlagName + "=")) {
							// The cell is shown only when Util1.ValueOfStrings gives exactly "1"
							// for that entry; any other value hides it.
							visible = Util1.ValueOfStrings(flag) == "1";
							break;
						}
					}
					c.Visible = visible;
				}
			}
        }

        /// <summary>半径が大きい時のために、
        /// 角の直径が指定できるバージョンのDrawRoundRect</summary>
        public static void DrawRoundRect2D(Graphics g, Pen pen, Rectangle rect,
                int arcWidth, int arcHeight)
        {
            // arcWidth and arcHeight act as corner radii: the straight edges stop that far from
            // each corner, and each arc is drawn in a box twice that size. For rect (0,0,100,50)
            // with arcWidth 10, the top edge runs from x=10 to x=90 and the top-left arc sits in
            // (0,0,20,20).
            g.DrawLine(pen, rect.X + arcWidth, rect.Y, rect.X + rect.Width
                - arcWidth, rect.Y);
            g.DrawLine(pen, rect.X + arcWidth, rect.Y + rect.Height, rect.X
                + rect.Width - arcWidth, rect.Y + rect.Height);
            g.DrawLine(pen, rect.X, rect.Y + arcHeight, rect.X, rect.Y
                + rect.Height - arcHeight);
            g.DrawLine(pen, rect.X + rect.Width, rect.Y + arcHeight, rect.X
                + rect.Width, rect.Y + rect.Height - arcHeight);
            Size size = new Size(arcWidth * 2, arcHeight * 2);
            // Angles are in degrees measured clockwise from the positive x axis, so 180 to 270 is
            // the top-left corner, 270 to 360 the top-right, 90 to 180 the bottom-left and 0 to 90
            // the bottom-right.
            g.DrawArc(pen, new Rectangle(rect.Location, size), 180, 90);
            g.DrawArc(pen, new Rectangle(new Point(rect.X + rect.Width
                - arcWidth * 2, rect.Y), size), 270, 90);
            g.DrawArc(pen, new Rectangle(new Point(rect.X, rect.Y + rect.Height
                - arcHeight * 2), size), 90, 90);
            g.DrawArc(pen, new Rectangle(new Point(rect.X + rect.Width
                - arcWidth * 2, rect.Y + rect.Height - arcHeight * 2), size), 0,
                90);
        }

        private static RenamedCardData newRenamedCardData(uint useCount,
                string renamed)
        {
            // Builds a RenamedCardData with the given use count and name, with FixPossession set
            // to false.
            RenamedCardData item = new RenamedCardData();
            item.UseCount = useCount;
            item.RenamedName = renamed;
            item.FixPossession = false;
            return item;
        }

		/// <summary>
		/// キャラクタが持つ指定種類のカードの枚数を返す。
		/// </summary>
		public static int GetCharactersCardCount(CharacterData one,
				WidIDtype widID) {
			switch (widID) {
				case WidIDtype.アイテム: return one.Items.Count;
				case WidIDtype.スキル: return one.Skills.Count;
				case WidIDtype.召喚獣: return one.Beasts.Count;
			}
			return 0;
		}

		/// <summary>
		/// 名前と説明が一致するカードをキャラクタから1枚削除する。
		/// 削除できたときはtrueを返す。
		/// </summary>
		public static bool DeleteWidCard(CharacterData character, WidCard card) {
			WidIDtype wid = card.WidID;
			switch (wid) {
				case WidIDtype.アイテム:
					// Each removal inside the foreach is followed at once by return, so the
					// enumerator is never advanced after the list changes. Only the first matching
					// card is removed.
					foreach (WidCard item in character.Items) {
						if (item.CardName == card.CardName
								&& item.Expression == card.Expression) {
							character.Items.Remove(item);
							return true;
						}
					}
					break;
				case WidIDtype.スキル:
					foreach (WidCard item in character.Skills) {
						if (item.CardName == card.CardName
								&& item.Expression == card.Expression) {
							character.Skills.Remove(item);
							return true;
						}
					}
					break;
				case WidIDtype.召喚獣:
					foreach (WidCard item in character.Beasts) {
						if (item.CardName == card.CardName
								&& item.Expression == card.Expression) {
							character.Beasts.Remove(item);
							return true;
						}
					}
					break;
			}
			return false;
		}

		/// <summary>
		/// キャラクタが持つ、名前と説明が一致するカードの枚数を返す。
		/// </summary>
		public static int CountWidCard(CharacterData character,
				WidCard card) {
			// Each branch counts every card in the chosen list whose CardName and Expression both
			// equal the given card's.
			int count = 0;
			WidIDtype wid = card.WidID;
			switch (wid) {
				case WidIDtype.アイテム:
					foreach (WidCard item in character.Items) {
						if (item.CardName == card.CardName
								&& item.Expression == card.Expression) {
							count += 1;
						}
					}
					return count;
				case WidIDtype.スキル:
					foreach (WidCard item in character.Skills) {
						if (item.CardName == card.CardName
								&& item.Expression == card.Expression) {
							count += 1;
						}
					}
					return count;
				case WidIDtype.召喚獣:
					foreach (WidCard item in character.Beasts) {
						if (item.CardName == card.CardName
								&& item.Expression == card.Expression) {
							count += 1;
						}
					}
					return count;
			}
			return count;
		}

		/// <summary>
		/// キーコードにペナルティが記入されているかどうかを返す。
		/// </summary>
		public static bool IsPenaltyCard(WidCard wc) {
			// Each key code is compared exactly and case-sensitively, so a key that merely
			// contains the word does not count.
			foreach (string key in wc.KeyCode) {
				if (key == "ペナルティ") {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// キーコードにリサイクルが記入されているかどうかを返す。
		/// </summary>
		public static bool IsRecycleCard(WidCard wc) {
			foreach (string key in wc.KeyCode) {
				if (key == "リサイクル") {
					return true;
				}
			}
			return false;
		}
    }
}
