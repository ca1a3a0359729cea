/*
 * Builds a dialog that either explains the six adventurer types or shows one character's aptitude
 * grid. The first constructor fills the text box with one line per type, then a heredity note. In
 * parameter mode it keeps the table panel for the grade scale; otherwise it hides the panel. The
 * second constructor stores the character and shrinks the text, panel and form to fit the grid.
 * The panel's Paint handler branches on that stored character: null draws the grade legend through
 * DrawGrades, otherwise it draws a grid of icons and sums.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CWIDatas;
using EVNEVIO.Card;

namespace EVNEVIO.Dialog
{
	/// <summary>
	/// 新規冒険者の型の説明と、身体的要素×精神的要素の適性を見せるダイアログ
	/// </summary>
	public partial class ExpressionDlg : Form
	{
		/// <summary>型ごとの傾向(CharacterDlg の型の補正を言葉にしたもの)</summary>
		private static readonly string[] TypeWords = {
			"精神力に優れ、平和的で慎重な性格に育ちやすい。",
			"器用度と敏捷性に優れるが、精神力にやや欠ける。社交的な性格に育ちやすい。",
			"筋力に優れるが、器用度と知力にやや欠ける。勇猛な性格に育ちやすい。",
			"筋力と生命力に優れるが、器用度・敏捷性・知力・精神力に欠ける。好戦的で勇猛、大胆な性格に育ちやすい。",
			"知力に優れるが、筋力と生命力にやや欠ける。慎重な性格に育ちやすい。",
			"知力に大きく優れるが、敏捷性・筋力・生命力に欠ける。慎重で狡猾な性格に育ちやすい。"
		};
		/// <summary>型ごとの補正値(CharacterDlg の型の補正と同じ値)</summary>
		private static readonly string[] TypeValues = {
			"精神力+1／好戦性-0.5 慎重性+0.5",
			"器用度+1 敏捷性+1 精神力-1／社交性+0.5",
			"器用度-1 知力-1 筋力+2／勇猛性+1",
			"器用度-2 敏捷性-1 知力-2 筋力+3 生命力+1 精神力-1／好戦性+0.5 勇猛性+0.5 慎重性-0.5",
			"知力+2 筋力-1 生命力-1／慎重性+0.5",
			"敏捷性-1 知力+3 筋力-2 生命力-2／慎重性+0.5 狡猾性+0.5"
		};

		/// <summary>適性の表の見出しとます目の大きさ</summary>
		private const int HeadWidth = 64, ColWidth = 40, HeadHeight = 20, RowHeight = 22;

		/// <summary>適性を見せるキャラクタ。null なら型の説明</summary>
		private CharacterData cd;

		public ExpressionDlg(Form owner, bool paramOption)
		{
			InitializeComponent();
			this.CenterOn(owner);
			// This order must match TypeWords and TypeValues, because index i picks the text for
			// types[i].
			string[] types = { CWData.DISP_NORMAL, CWData.DISP_ALLMIGHTY, CWData.DISP_BRAVE,
								CWData.DISP_DARING, CWData.DISP_RESOURCEFUL, CWData.DISP_TACTIC };
			List<string> lines = new List<string>();
			for (int i = 0; i < types.Length; i++)
			{
				// paramOption chooses the numeric modifiers over the prose description.
				lines.Add(types[i] + "：" + (paramOption ? TypeValues[i] : TypeWords[i]));
			}
			lines.Add("※遺伝により" + CWData.DISP_BRILLIANT + "・" + CWData.DISP_MATCHLESS + "・" + CWData.DISP_GENIUS + "・"
				+ CWData.DISP_ORDINARY + "・" + CWData.DISP_HERO + "・" + CWData.DISP_GOD + "になることがあります。");
			if (paramOption)
			{
				this.Text = "適性";
				lines.Add("カードの適性は、身体的要素の能力値と精神的要素の性格値の和で、下の五段階になります。"
					+ "平和性・内向性・臆病性・大胆性・正直性の値は、好戦性・社交性・勇猛性・慎重性・狡猾性の値の符号を変えたものです。");
			}
			else
			{
				// 表は使わないので説明を表の場所まで広げる
				this.pnlTable.Visible = false;
				// The text box grows down to where the hidden panel ended, so it fills the freed
				// space.
				this.txtExp.Height = this.pnlTable.Bottom - this.txtExp.Top;
			}
			this.txtExp.Text = string.Join("\r\n", lines);
		}

		public ExpressionDlg(Form owner, CharacterData cd)
		{
			InitializeComponent();
			this.CenterOn(owner);
			this.cd = cd;
			this.Text = "適性 － " + cd.CardName;
			// 説明を詰め、表(見出しと6行)の高さにする
			int bottom = this.pnlTable.Bottom;
			this.txtExp.Height = 40;
			this.pnlTable.Top = this.txtExp.Bottom + 8;
			// The panel is sized for a header plus six rows; the rows drawn are the values of
			// 身体的要素.
			this.pnlTable.Height = HeadHeight + RowHeight * 6;
			// If the panel's bottom moves up from 300 to 200, the client height drops by 100, and
			// the width is kept.
			this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height - (bottom - this.pnlTable.Bottom));
			this.txtExp.Text = "カードの身体的要素(縦)と精神的要素(横)の組み合わせごとの適性です。\r\n"
				+ "数値は能力値と性格値の和です。";
		}

		private void CenterOn(Form owner)
		{
			// Centres on the owner's outer bounds; a dialog larger than the owner gets a negative
			// offset and sits past the owner's left or top edge.
			this.Left = owner.Left + (owner.Width - this.Width) / 2;
			this.Top = owner.Top + (owner.Height - this.Height) / 2;
		}

		private void pnlTable_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			using (Font font = new Font("MS UI Gothic", 9F))
			{
				if (this.cd == null)
				{
					this.DrawGrades(g, font);
					return;
				}
				// 精神的要素は反対どうしを隣に並べる
				List<精神的要素> minds = new List<精神的要素>();
				// This gives ten columns ordered 1, -1, 2, -2 and so on, so each trait sits beside
				// its negated value.
				for (int m = 1; m <= 5; m++)
				{
					minds.Add((精神的要素)m);
					minds.Add((精神的要素)(-m));
				}
				for (int c = 0; c < minds.Count; c++)
				{
					g.DrawString(minds[c].ToString(), font, PartyMaker.BlackBrush, HeadWidth + ColWidth * c, 4);
				}
				int y = HeadHeight;
				foreach (身体的要素 body in Enum.GetValues(typeof(身体的要素)))
				{
					g.DrawString(body.ToString(), font, PartyMaker.BlackBrush, 4, y + 5);
					for (int c = 0; c < minds.Count; c++)
					{
						int x = HeadWidth + ColWidth * c;
						// The icon index is the grade GetCardFacterColor returns for this body and
						// mind pair. It is drawn 16 pixels square, with the number to its right at
						// x+17.
						g.DrawImage(HandCard.IconGreen_Bmp[GameParam.GetCardFacterColor(this.cd, body, minds[c])], x, y + 3, 16, 16);
						g.DrawString(Util3.GetCharacterPower(this.cd, body, minds[c], 0).ToString(), font, PartyMaker.BlackBrush, x + 17, y + 5);
					}
					y += RowHeight;
				}
			}
		}

		/// <summary>
		/// 適性の五段階と、それぞれになる値の範囲を GameParam から求めて描く
		/// </summary>
		private void DrawGrades(Graphics g, Font font)
		{
			CharacterData probe = new CharacterData();
			List<int> starts = new List<int>();
			// Dex is stepped from -20 to 40 on a blank character, and each grade's first value is
			// recorded. This works only if grades rise from 0 one at a time; after a grade is
			// skipped, nothing more is recorded.
			for (int power = -20; power <= 40; power++)
			{
				probe.Dex = power;
				if (GameParam.GetCardFacterColor(probe, 身体的要素.器用度, 精神的要素.好戦性) == starts.Count)
				{
					starts.Add(power);
				}
			}
			for (int grade = 0; grade < starts.Count; grade++)
			{
				// The first grade has no lower bound and the last has no upper bound. With starts
				// -20, 3 and 7, the lines read "～2", "3～6" and "7～".
				string range = (grade == 0 ? "" : starts[grade].ToString()) + "～"
					+ (grade == starts.Count - 1 ? "" : (starts[grade + 1] - 1).ToString());
				g.DrawImage(HandCard.IconGreen_Bmp[grade], 10, 6 + 22 * grade, 16, 16);
				g.DrawString(range, font, PartyMaker.BlackBrush, 32, 8 + 22 * grade);
			}
		}
	}
}
