/*
 * Draws owner-painted push buttons on a PictureBox. Each paint fills the client area with the
 * control color, adds a raised or sunken bevel according to the shared pushing flag, and then
 * hands the Graphics to an optional drawing callback. Mouse down sets pushing. Mouse move while
 * the mouse is captured flips pushing as the pointer leaves or re-enters the bounds. Mouse up
 * clears it and runs the action callback only when the release is inside. Subclasses add an enable
 * flag, a veto on release, auto-repeat through a timer and tab-key text, and TabList cycles a
 * focus over tab-key buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;

namespace EVNEVIO.Button
{
	public delegate void VoidDelegate();
	public delegate void DrawDelegate(Graphics g, bool pushing);
	public delegate void DrawDelegateEx(Graphics g, bool pushing, bool enable);
	public delegate bool BoolDelegate();

	/// <summary>
	/// 修正されたボタンクラス。
	/// </summary>
	public class PanelButton : PictureBox
	{
		//線1
		public static Pen penGray1 = new Pen(Color.FromArgb(64, 64, 64));

		//線2
		public static Pen penGray2 = new Pen(Color.FromArgb(128, 128, 128));

		//線3
		public static Pen penWhite = new Pen(Color.White);

		/// <summary>
		/// Must stay above brushControl, because static initializers run in textual order; declared
		/// below it, the brush would be built from an empty Color.
		/// </summary>
		public static Color btnCoolor = Color.FromKnownColor(KnownColor.Control);

		//ブラシ
		public static Brush brushControl = new SolidBrush(btnCoolor);

		//ボタンが押されているか
		protected bool pushing = false;

		/// <summary>
		/// Action run on a release inside the bounds; when it is null, a click only repaints.
		/// </summary>
		protected VoidDelegate ButtonExecute;

		/// <summary>
		/// Optional extra painting, called after the bevel with the current pushing state and set
		/// through SetUp.
		/// </summary>
		protected DrawDelegate DrawAddition;

		/// <summary>
		/// The handlers are attached to the control's own events, so the virtual overrides in
		/// subclasses take effect without any rewiring.
		/// </summary>
		public PanelButton()
		{
			MouseDown += PanelButton_MouseDown;
			MouseUp += PanelButton_MouseUp;
			MouseMove += PanelButton_MouseMove;
			Paint += PanelButton_Paint;
		}

		/// <summary>
		/// Protected, so each subclass chooses which callbacks it exposes; both may be null.
		/// </summary>
		protected virtual void SetUp(VoidDelegate exec, DrawDelegate draw)
		{
			ButtonExecute = exec;
			DrawAddition = draw;
		}

		/// <summary>
		/// ボタンを描く。
		/// pushingだと押したときのボタンを描く。
		/// 描いた後にデリゲートがあれば実行する
		/// </summary>
		protected virtual void PanelButton_Paint(object sender, PaintEventArgs e)
		{
            // Sunken look: white on the outer bottom and right edges, dark gray on the outer top
            // and left edges, and mid gray one pixel inside them. For Width 20, the right edge is
            // x = 19 and the inner top line runs from x = 1 to x = 18.
            if (pushing)
            {
                e.Graphics.FillRectangle(brushControl, ClientRectangle);
                e.Graphics.DrawLine(penWhite, Width - 1, Height - 1, 0, Height - 1);
                e.Graphics.DrawLine(penWhite, Width - 1, Height - 1, Width - 1, 0);
                e.Graphics.DrawLine(penGray1, 0, 0, 0, Height - 2);
                e.Graphics.DrawLine(penGray1, 0, 0, Width - 2, 0);
                e.Graphics.DrawLine(penGray2, 1, 1, 1, Height - 2);
                e.Graphics.DrawLine(penGray2, 1, 1, Width - 2, 1);
            }
            else
            {
                // Raised look, the mirror of the pushed case: white top and left, dark gray bottom
                // and right, and mid gray on the inner bottom and right at x = Width - 2 and y =
                // Height - 2.
                e.Graphics.FillRectangle(brushControl, ClientRectangle);
                e.Graphics.DrawLine(penGray1, Width - 1, Height - 1, 0, Height - 1);
                e.Graphics.DrawLine(penGray1, Width - 1, Height - 1, Width - 1, 0);
                e.Graphics.DrawLine(penWhite, 0, 0, 0, Height - 2);
                e.Graphics.DrawLine(penWhite, 0, 0, Width - 2, 0);
                e.Graphics.DrawLine(penGray2, Width - 2, Height - 2, 1, Height - 2);
                e.Graphics.DrawLine(penGray2, Width - 2, Height - 2, Width - 2, 1);
            }
            // Runs last so the callback draws over the bevel.
            if (DrawAddition != null)
            {
                DrawAddition(e.Graphics, pushing);
            }
		}

		protected virtual void PanelButton_MouseDown(object sender, MouseEventArgs e)
		{
			pushing = true;
			// Invalidate only queues a repaint, so the new look appears at the next paint.
			Invalidate();
		}

		protected virtual void PanelButton_MouseUp(object sender, MouseEventArgs e)
		{
			pushing = false;
			Invalidate();
			// The test also accepts x = Width and y = Height, one pixel past the last client
			// pixel. A release outside these bounds skips the action, so dragging off the button
			// cancels the click.
			if (e.X >= 0 && e.X <= Width && e.Y >= 0 && e.Y <= Height && ButtonExecute != null)
			{
                Capture = false;
                ButtonExecute();
			}
		}

		protected virtual void PanelButton_MouseMove(object sender, MouseEventArgs e)
		{
			// Acts only while the mouse is captured, so hovering without a press changes nothing.
			if (Capture)
			{
				// Each crossing of the edge repaints once; movement that stays on the same side
				// leaves pushing untouched.
				if (pushing && (e.X < 0 || e.X > Width || e.Y < 0 || e.Y > Height))
				{
					pushing = false;
					Invalidate();
				}
				if (!pushing && e.X >= 0 && e.X <= Width && e.Y >= 0 && e.Y <= Height)
				{
					pushing = true;
					Invalidate();
				}
			}
		}
	}

	/// <summary>
	/// Makes SetUp public so callers can supply the action and the plain drawing callback.
	/// </summary>
	public class PanelButtonBasic : PanelButton
	{
		public void SetUp(VoidDelegate exec, DrawDelegate draw)
		{
			base.SetUp(exec, draw);
		}
	}

	public class PanelButtonEx : PanelButton
	{
		protected DrawDelegateEx DrawAdditionEx;

		protected bool btnEnable = true;

		/// <summary>
		/// Only stores the flag and queues no repaint, so the new state shows at the next paint.
		/// </summary>
		public virtual void SetBtnEnable(bool value)
		{
			btnEnable = value;
		}

		/// <summary>
		/// Passes null as the base drawing callback, so only DrawAdditionEx follows the bevel in
		/// this class's paint.
		/// </summary>
		protected void SetUp(VoidDelegate exec, DrawDelegateEx drawex)
		{
			base.SetUp(exec, null);
			DrawAdditionEx = drawex;
		}

		/// <summary>
		/// ボタンを描く。
		/// pushingだと押したときのボタンを描く。
		/// 描いた後にデリゲートがあれば実行する
		/// </summary>
		protected override void PanelButton_Paint(object sender, PaintEventArgs e)
		{
			// Same bevel as PanelButton's, repeated here instead of calling base so that the
			// extended callback, not DrawAddition, runs after it.
			if (pushing)
			{
				e.Graphics.FillRectangle(brushControl, ClientRectangle);
				e.Graphics.DrawLine(penWhite, Width - 1, Height - 1, 0, Height - 1);
				e.Graphics.DrawLine(penWhite, Width - 1, Height - 1, Width - 1, 0);
				e.Graphics.DrawLine(penGray1, 0, 0, 0, Height - 2);
				e.Graphics.DrawLine(penGray1, 0, 0, Width - 2, 0);
				e.Graphics.DrawLine(penGray2, 1, 1, 1, Height - 2);
				e.Graphics.DrawLine(penGray2, 1, 1, Width - 2, 1);
			}
			else
			{
				e.Graphics.FillRectangle(brushControl, ClientRectangle);
				e.Graphics.DrawLine(penGray1, Width - 1, Height - 1, 0, Height - 1);
				e.Graphics.DrawLine(penGray1, Width - 1, Height - 1, Width - 1, 0);
				e.Graphics.DrawLine(penWhite, 0, 0, 0, Height - 2);
				e.Graphics.DrawLine(penWhite, 0, 0, Width - 2, 0);
				e.Graphics.DrawLine(penGray2, Width - 2, Height - 2, 1, Height - 2);
				e.Graphics.DrawLine(penGray2, Width - 2, Height - 2, Width - 2, 1);
			}
			if (DrawAdditionEx != null)
			{
				// btnEnable is handed to the callback, so any disabled appearance has to come from
				// that callback.
				DrawAdditionEx(e.Graphics, pushing, btnEnable);
			}
		}
	}

	/// <summary>
	/// 何らかの形でボタンが押されているということを利用できるクラス
	/// </summary>
	public class PanelButtonPushed : PanelButton
	{
		protected static Brush brushMesh = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.White, btnCoolor);

		protected static Pen penControl = new Pen(btnCoolor);

		/// <summary>
		/// Kept in its own field, separate from the control's inherited Text.
		/// </summary>
		private string text = null;

		/// <summary>
		/// Checked on release; a true result suppresses the action.
		/// </summary>
		private BoolDelegate Pushed;

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		/// <summary>
		/// Lets outside code set the pressed look directly and queues a repaint.
		/// </summary>
		public bool Pushing
		{
			get
			{
				return pushing;
			}
			set
			{
				pushing = value;
				Invalidate();
			}
		}

		public void SetUp(VoidDelegate exec, DrawDelegate draw, BoolDelegate pushed)
		{
			base.SetUp(exec, draw);
			Pushed = pushed;
		}

		protected override void PanelButton_Paint(object sender, PaintEventArgs e)
		{
			base.PanelButton_Paint(sender, e);
			// Both null and empty text skip the label.
			if (Text != null && Text != "")
			{
				using (Font font = new Font("ＭＳ Ｐ明朝", 9f, FontStyle.Bold))
				{
					StringFormat stringFormat = new StringFormat();
					stringFormat.Alignment = StringAlignment.Center;
					Brush brush = new SolidBrush(Color.Black);
					// The label is centred horizontally in a box that starts 4 pixels below the
					// top edge.
					Rectangle layoutRectangle = new Rectangle(0, 4, Width - 1, Height - 1);
					e.Graphics.DrawString(Text, font, brush, layoutRectangle, stringFormat);
				}
			}
		}

		protected override void PanelButton_MouseUp(object sender, MouseEventArgs e)
		{
			pushing = false;
			// When Pushed reports true, the action is skipped even for a release inside the
			// bounds.
			if (Pushed != null && Pushed() == true)
			{
				return;
			}
			if (e.X >= 0 && e.X <= Width && e.Y >= 0 && e.Y <= Height && ButtonExecute != null)
			{
                Capture = false;
                ButtonExecute();
			}
		}
	}

	/// <summary>
	/// While the button is held, the timer calls the action once per interval; a press released
	/// before the first tick falls back to a single ordinary click.
	/// </summary>
	public class PanelButtonRepeat : PanelButtonEx
	{
		/// <summary>
		/// Milliseconds between repeats, applied to the timer in SetUp.
		/// </summary>
		protected int interval = 500;

		/// <summary>
		/// Supplied in SetUp. The mouse handlers and SetBtnEnable(false) dereference it, so SetUp
		/// must run before any of them.
		/// </summary>
		protected Timer repeatTimer;

		/// <summary>
		/// The single handler instance used for every += and -= on Tick.
		/// </summary>
		protected EventHandler eTic;

		/// <summary>
		/// Stays true until a tick fires during the current press; MouseUp uses it to tell a plain
		/// click from a repeat.
		/// </summary>
		protected bool noTimerExecution = true;

		public void SetUp(VoidDelegate exec, DrawDelegateEx drawex, Timer timer)
		{
			// Resolves to PanelButtonEx's protected SetUp, since the arguments match
			// (VoidDelegate, DrawDelegateEx).
			SetUp(exec, drawex);
			repeatTimer = timer;
			repeatTimer.Interval = interval;
			eTic = timerTic;
		}

		public override void SetBtnEnable(bool value)
		{
			// Disabling stops the repeat at once and clears pushing; enabling only sets the flag.
			if (!value)
			{
				repeatTimer.Enabled = false;
				repeatTimer.Tick -= eTic;
				pushing = false;
			}
			base.SetBtnEnable(value);
		}

		protected void timerTic(object sender, EventArgs e)
		{
			// Ticks that arrive after disabling do nothing. Example: holding for 1.2 s with the
			// 500 ms interval fires the action at about 0.5 s and 1.0 s, and the release then runs
			// nothing more.
			if (btnEnable)
			{
				noTimerExecution = false;
				ButtonExecute();
			}
		}

		protected override void PanelButton_MouseDown(object sender, MouseEventArgs e)
		{
			if (btnEnable)
			{
				pushing = true;
				noTimerExecution = true;
				// Paired with the -= calls in MouseUp, MouseMove and SetBtnEnable.
				repeatTimer.Tick += eTic;
                repeatTimer.Enabled = true;
				Invalidate();
			}
		}

		protected override void PanelButton_MouseUp(object sender, MouseEventArgs e)
		{
			if (btnEnable)
			{
				repeatTimer.Enabled = false;
				repeatTimer.Tick -= eTic;
				// No tick has fired, so PanelButton's handler clears pushing, repaints and runs
				// the action once if the release is inside.
				if (noTimerExecution)
				{
					base.PanelButton_MouseUp(sender, e);
					return;
				}
                // After repeats, the release only restores the raised look and runs no extra
                // action.
                pushing = false;
                Invalidate();
			}
		}

		protected override void PanelButton_MouseMove(object sender, MouseEventArgs e)
		{
			if (!btnEnable)
			{
				return;
			}
			if (Capture)
			{
				// Leaving the bounds stops the timer and resets noTimerExecution, so a later
				// release outside runs nothing.
				if (pushing && (e.X < 0 || e.X > Width || e.Y < 0 || e.Y > Height))
				{
					pushing = false;
					repeatTimer.Enabled = false;
					repeatTimer.Tick -= eTic;
					noTimerExecution = true;
					Invalidate();
					return;
				}
				// Re-entering restarts the timer without resetting noTimerExecution, so a press
				// that had already repeated still ends without a click.
				if (!pushing && e.X >= 0 && e.X <= Width && e.Y >= 0 && e.Y <= Height)
				{
					pushing = true;
					repeatTimer.Enabled = true;
					repeatTimer.Tick += eTic;
					Invalidate();
				}
			}
		}
	}

	public class PanelButtonTabkey : PanelButtonEx
	{
		private string text = null;

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		/// <summary>
		/// Passes no extended drawing callback; the label drawn in the paint below is the only
		/// addition to the bevel.
		/// </summary>
		public void SetUp(VoidDelegate exec)
		{
			SetUp(exec, null);
		}

		protected override void PanelButton_Paint(object sender, PaintEventArgs e)
		{
			base.PanelButton_Paint(sender, e);
            // Shifts the label one pixel right and down while pushed, following the sunken bevel.
            int i = pushing ? 1 : 0;
			if (Text != null && Text != "")
			{
				using (Font font = new Font("ＭＳ Ｐ明朝", 9f, FontStyle.Bold))
				{
					StringFormat stringFormat = new StringFormat();
					stringFormat.Alignment = StringAlignment.Center;
					Brush brush = new SolidBrush(Color.Black);
					Rectangle layoutRectangle = new Rectangle(i, 4 + i, Width - 1, Height - 1);
					e.Graphics.DrawString(Text, font, brush, layoutRectangle, stringFormat);
				}
			}
		}
	}

	/// <summary>
	/// Ordered collection of tab-key buttons with at most one focused entry, which FocusNext walks
	/// through.
	/// </summary>
	public class TabList
	{
		private List<PanelButtonTabkey> list = new List<PanelButtonTabkey>();


		/// <summary>
		/// Null means no entry is focused. Removing a button from the list does not clear this
		/// field.
		/// </summary>
		private PanelButtonTabkey _focus;
		
		PanelButtonTabkey focus
		{
			get
			{
				return _focus;
			}
			set
			{
				_focus = value;
			}
		}

		public IEnumerator<PanelButtonTabkey> GetEnumerator()
		{
			foreach (PanelButtonTabkey item in list)
			{
				yield return item;
			}
		}

		public PanelButtonTabkey this[int i]
		{
			get
			{
				return list[i];
			}
			set
			{
				list[i] = value;
			}
		}

		public void Add(PanelButtonTabkey item)
		{
			list.Add(item);
		}

		public void Remove(PanelButtonTabkey item)
		{
			list.Remove(item);
		}

		public void RemoveAt(int i)
		{
			list.RemoveAt(i);
		}

		public int Count
		{
			get
			{
				return list.Count;
			}
		}

		/// <summary>
		/// Invalidate followed by Update makes the button repaint immediately. focus must not be
		/// null here.
		/// </summary>
		private void redraw()
		{
			focus.Invalidate();
			focus.Update();
		}

		/// <summary>
		/// Empty list: nothing happens. No focus yet: the first entry takes it. A single entry that
		/// is already focused: nothing happens. Otherwise the old entry is repainted, focus moves
		/// one step with wrap-around, and the new entry is repainted. With 3 entries and focus at
		/// index 2, index == Count - 1 sends focus to index 0. A focus that is no longer in the
		/// list gives IndexOf -1 and moves to index 0.
		/// </summary>
		public void FocusNext()
		{
			if (list.Count != 0)
			{
				if (focus == null)
				{
					focus = list[0];
					redraw();
				}
				else if (list.Count != 1)
				{
					redraw();
					int index = list.IndexOf(focus);
					if (index == list.Count - 1)
					{
						focus = list[0];
					}
					else
					{
						focus = list[index + 1];
					}
					redraw();
				}
			}
		}

		public void FocusPrev()
		{
		}

		/// <summary>
		/// Repaints the old focus before clearing it.
		/// </summary>
		public void UnsetFocus()
		{
			if (focus != null)
			{
				redraw();
			}
			focus = null;
		}

	}
}
