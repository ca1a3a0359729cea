/*
 * Base dialog that pages through `count` items using a current `index` and lets the user pick one
 * or cancel. Navigation arrives from four repeat buttons (each given an execute delegate, a draw
 * delegate and the shared `btnTimer`), from clicks in three horizontal zones of the view panel,
 * from the mouse wheel and from Ctrl+arrow keys. Every route ends in the virtual do* methods,
 * which move `index`, play the page sound and call `ShowPage`. `ShowPage` and `doSelectPage` are
 * empty here, so a derived form supplies page drawing and selection. `SetUpPosition` lays out the
 * panels and rebuilds `ViewBitmap`, which the view panel's paint handler copies to the screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVNEVIO.Dialog {
  /// <summary>
  /// Form with selectable return value to give parent 
  /// </summary>
  public partial class SelectableForm : Form {

    #region static fields
    /// <summary>
    /// Static, so every instance of this form and its subclasses shares these two brushes.
    /// </summary>
    static protected Brush SolidBlack = new SolidBrush(Color.Black);
    static protected Brush SolidBlue = new SolidBrush(Color.Blue);
    #endregion
    #region fields
    /// <summary>current(start) index</summary>
    protected int index;
    /// <summary>item count</summary>
    protected int count;
    /// <summary>buttons colection</summary>
    protected Button.TabList tablist;
    /// <summary>mouse pointer state</summary>
    private byte state;
    /// <summary>double buffer page</summary>
    protected Bitmap ViewBitmap;
    #endregion

    #region constructor
    /// <summary>
    /// constructor
    /// </summary>
    public SelectableForm() {
      // Must run first, because the SetUp calls below use the buttons and the timer created there.
      InitializeComponent();
      // system button constructor
      BtnFirst.SetUp(new Button.VoidDelegate(BtnFirst_Execute),
                     new Button.DrawDelegateEx(BtnFirst_Draw), btnTimer);
      // All four buttons receive the same `btnTimer` instance.
      BtnLast.SetUp(new Button.VoidDelegate(BtnLast_Execute),
                     new Button.DrawDelegateEx(BtnLast_Draw), btnTimer);
      BtnPrev.SetUp(new Button.VoidDelegate(BtnPrev_Execute),
                     new Button.DrawDelegateEx(BtnPrev_Draw), btnTimer);
      BtnNext.SetUp(new Button.VoidDelegate(BtnNext_Execute),
                     new Button.DrawDelegateEx(BtnNext_Draw), btnTimer);
      // button tablist contructor
      tablist = new Button.TabList();
      // wheel up
      this.MouseWheel += new MouseEventHandler(SelectableForm_MouseWheel);
    }

    /// <summary>
    /// Wheel deltas between -10 and 10 are ignored. A negative delta (for example -120 for one
    /// notch) moves to the next page, and a positive one moves to the previous page.
    /// </summary>
    private void SelectableForm_MouseWheel(object sender, MouseEventArgs e) {

      if (e.Delta < -10) {
        doNextPage();
      }
      else
        if (e.Delta > 10) {
          doPrevPage();
        }

    }
    /// <summary>
    /// set up location
    /// </summary>
    protected virtual void SetUpPosition() {
      SystemPanel.Left = 0;
      SystemPanel.Height = 28;
      // Pins the button strip to the bottom of the client area; with a height of 271 the strip's
      // Top is 243.
      SystemPanel.Top = ClientSize.Height - SystemPanel.Height;
      SystemPanel.Width = ClientSize.Width;
      ViewPanel.Width = ClientSize.Width;
      // Leaves a one-pixel gap above the strip. The bitmap is then recreated at the new size, so
      // this method must run again after any resize.
      ViewPanel.Height = SystemPanel.Top - 1;
      ViewBitmap = new Bitmap(ViewPanel.Width, ViewPanel.Height);
      // Adjacent buttons overlap by one pixel: First spans 0–30, Prev starts at 30, and CoverPanel
      // starts at 60.
      const int w = 31;

      // system button
      BtnFirst.Left = 0;
      BtnFirst.Width = w;
      BtnPrev.Left = BtnFirst.Width - 1;
      BtnPrev.Width = w;
      CoverPanel.Left = BtnPrev.Left + BtnPrev.Width - 1;
      BtnLast.Width = w;
      // With a strip width of 310, Last starts at 279, Next at 249, and CoverPanel's width becomes
      // 249 − 60 = 189.
      BtnLast.Left = SystemPanel.Width - BtnLast.Width;
      BtnNext.Width = w;
      BtnNext.Left = BtnLast.Left - BtnNext.Width + 1;
      CoverPanel.Width = BtnNext.Left - CoverPanel.Left;

      // user button
      if (tablist.Count == 0)
        return;

      // Every user button is given the width of the first one in the list.
      int vWidth = tablist[0].Width;
      // Splits the free space into Count + 1 equal gaps. For example, a width of 189 with two
      // 53-pixel buttons gives (189 − 106) / 3 = 27 pixels per gap, so the buttons start at 27 and
      // 107.
      int vEspace = (CoverPanel.Width - vWidth * tablist.Count) / (tablist.Count + 1);
      int vStep = vEspace + vWidth;
      for (int i = 0; i < tablist.Count; i++) {
        tablist[i].Left = vEspace + vStep * i;
        tablist[i].Top = 4;
        tablist[i].Height = 21;
        tablist[i].Width = vWidth;
      }
    }
    /// <summary>
    /// determine pointer state
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ViewPanel_MouseMove(object sender, MouseEventArgs e) {
      // State codes: 0 means no action, 1 means select, 2 means previous and 3 means next. With a
      // single item, the whole panel means select.
      if (count == 0)
        state = 0;
      
      else if (count == 1)
        state = 1;
      else
        if (e.X < ViewPanel.Width / 4) { // left
          // The zones use integer division: for a width of 310, x < 77 selects previous, x > 232
          // selects next, and the middle selects the item.
          state = 2;
        }
        else if (e.X > ViewPanel.Width * 3 / 4) { // rigth
          state = 3;
        }
        else {
          state = 1;
        }
      switch (state) {
        case 0: // default
          ViewPanel.Cursor = Cursors.Default;
          break;
        case 1: // select
          ViewPanel.Cursor = Cursors.UpArrow;
          break;
        case 2: // previous
          ViewPanel.Cursor = Cursors.PanWest;
          break;
        case 3: // next
          ViewPanel.Cursor = Cursors.PanEast;
          break;
      }
    }
    /// <summary>
    /// reset pointer state on mouse leave
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ViewPanel_MouseLeave(object sender, System.EventArgs e) {
      // Resetting to 0 makes a MouseUp do nothing until the mouse moves over the panel again.
      state = 0;
    }
    /// <summary>
    /// button mouse up
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ViewPanel_MouseUp(object sender, MouseEventArgs e) {
      // A left click acts on the zone recorded by the last MouseMove. A right click cancels from
      // any zone, but only while the state is not 0.
      if (e.Button == MouseButtons.Left)
        switch (state) {
          case 0:
            return;
          case 1:
            doSelectPage();
            break;
          case 2:
            doPrevPage();
            break;
          case 3:
            doNextPage();
            break;
        }// switch
      else
        if (e.Button == MouseButtons.Right) {
          if (state != 0) {
            MultiMedia.SoundClick();
            doCancel();
          }
        }

    }
    /// <summary>
    /// view panel paint
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ViewPanel_Paint(object sender, PaintEventArgs e) {
      // ViewBitmap stays null until SetUpPosition has run, so nothing is drawn before then.
      if (ViewBitmap != null)
        e.Graphics.DrawImage(ViewBitmap, ViewPanel.Location);
    }
    #endregion
    #region virtual methods
    /// <summary>
    /// page navigation prev
    /// </summary>
    protected virtual void doPrevPage() {
      if (count == 0)
        return;
      
      // Wraps around, so stepping back from the first item lands on the last one.
      if (index == 0)
        index = count - 1;
      else
        index--;
      MultiMedia.SoundWavFile(FilePath.GetWavePage());
      ShowPage();
    }
    /// <summary>
    /// page navigation next
    /// </summary>
    protected virtual void doNextPage() {
      if (count == 0)
        return;
      
      index++;
      // Wraps around, so stepping past the last item returns to index 0.
      if (index == count)
        index = 0;
      MultiMedia.SoundWavFile(FilePath.GetWavePage());
      ShowPage();
    }
    /// <summary>
    /// page navigation prev 10
    /// </summary>
    protected virtual void doPrev10Page() {
      if (count == 0)
        return;
      // Unlike single steps, this clamps instead of wrapping. At index 0 it returns without a
      // sound; from index 7 it goes to −3 and is clamped to 0.
      if (index == 0)
        return;
      index -= 10;
      if (index < 0)
        index = 0;
      MultiMedia.SoundWavFile(FilePath.GetWavePage());
      ShowPage();
    }
    /// <summary>
    /// page navigation next 10
    /// </summary>
    protected virtual void doNext10Page() {
      if (count == 0)
        return;
      // For example, index 5 with count 12 becomes 15, which is clamped to 11. At the last index
      // nothing happens and no sound plays.
      if (index == count - 1)
        return;
      index += 10;
      if (index >= count)
        index = count - 1;
      MultiMedia.SoundWavFile(FilePath.GetWavePage());
      ShowPage();
    }
    /// <summary>
    /// page navigation first
    /// </summary>
    protected virtual void doFirstPage() {
      // Acts as a toggle: if the first item is already shown, it jumps to the last. It needs at
      // least two items.
      if (count <= 1)
        return;
      
      if (index == 0)
        index = count - 1;
      else
        index = 0;
      MultiMedia.SoundWavFile(FilePath.GetWavePage());
      ShowPage();
    }
    /// <summary>
    /// page navigation last
    /// </summary>
    protected virtual void doLastPage() {
      if (count <= 1)
        return;
      
      // Mirrors doFirstPage: if the last item is already shown, it jumps back to the first.
      if (index == count - 1)
        index = 0;
      else
        index = count - 1;
      MultiMedia.SoundWavFile(FilePath.GetWavePage());
      ShowPage();
    }
    /// <summary>
    /// select current page
    /// </summary>
    protected virtual void doSelectPage() {
    }
    /// <summary>
    /// show page value
    /// </summary>
    protected virtual void ShowPage() {
    }
    /// <summary>
    /// load data in form
    /// </summary>
    protected virtual void SetUpData() {
      // Reads `count`, so it must be called after `count` is set. The four navigation buttons are
      // enabled only when there is more than one item.
      if (count > 1) {
        BtnFirst.SetBtnEnable(true);
        BtnPrev.SetBtnEnable(true);
        BtnNext.SetBtnEnable(true);
        BtnLast.SetBtnEnable(true);
      }
      else {
        BtnFirst.SetBtnEnable(false);
        BtnPrev.SetBtnEnable(false);
        BtnNext.SetBtnEnable(false);
        BtnLast.SetBtnEnable(false);
      }
    }
    /// <summary>
    /// cancel form
    /// </summary>
    protected virtual void doCancel() {
      // When the form is shown modally with ShowDialog, assigning DialogResult closes it.
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }
    /// <summary>
    /// select form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Select_Click(object sender, EventArgs e) {
      // Unlike the cancel path, no click sound is played here; any feedback is left to
      // doSelectPage.
      doSelectPage();
    }
    /// <summary>
    /// cance form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Cancel_Click(object sender, EventArgs e) {
      MultiMedia.SoundClick();
      doCancel();
    }
    /// <summary>
    /// reset cursor on closing
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SelectableForm_FormClosing(object sender, FormClosingEventArgs e) {
      // Clears the pan or arrow cursor left over from the last MouseMove.
      ViewPanel.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Draws a raised edge around the button area: white on the top and left, mid-grey on the right
    /// and bottom.
    /// </summary>
    private void VisuPanel_Paint(object sender, PaintEventArgs e) {
      Graphics g = e.Graphics;
      using (Pen pencil = new Pen(Color.White)) {
        g.DrawLine(pencil, 0, 0, CoverPanel.Width - 1, 0);
        g.DrawLine(pencil, 0, 0, 0, CoverPanel.Height - 1);
      }
      using (Pen pencil = new Pen(Color.FromArgb(128, 128, 128))) {
        g.DrawLine(pencil, CoverPanel.Width - 1, CoverPanel.Height - 1, CoverPanel.Width - 1, 0);
        g.DrawLine(pencil, CoverPanel.Width - 1, CoverPanel.Height - 1, 0, CoverPanel.Height - 1);
      }
    }
    #endregion

    #region system button

    private void BtnFirst_Execute() {
      doFirstPage();
    }

    private void BtnFirst_Draw(Graphics g, bool pushed, bool enabled) {

      // Draws two arrows side by side, shifted horizontally by x = −4 and x = 3.
      for (int i = 0; i < 2; i++) {

        int x = 7 * i - 4;
        // Disabled look: a white copy one pixel down and right, under a grey outline, gives an
        // engraved effect.
        if (!enabled) {
          using (Pen pencil = new Pen(Color.White)) {
            g.DrawLine(pencil, 13 + x, 14, 19 + x, 8);
            g.DrawLine(pencil, 19 + x, 8, 19 + x, 20);
          }
          using (Pen pencil = new Pen(Color.FromArgb(128, 128, 128))) {
            g.DrawLine(pencil, 12 + x, 13, 18 + x, 7);
            g.DrawLine(pencil, 18 + x, 7, 18 + x, 20);
            g.DrawLine(pencil, 18 + x, 20, 12 + x, 14);
          }
        }
        else {
          // A pushed button shifts the arrow one pixel down and right.
          int m = pushed ? 1 : 0;
          Point[] p = {new Point(12 + m + x, 13 + m),
                       new Point(18 + m + x, 7 + m),
                       new Point(18 + m + x, 20 + m),
                       new Point(12 + m + x, 14 + m)
                      };
          // The arrow is filled dark green and outlined in black through the same four points.
          g.FillPolygon(new SolidBrush(Color.FromArgb(0, 128, 0)), p);
          using (Pen pencil = new Pen(Color.Black)) {
            g.DrawLines(pencil, p);
          }
        }
      }
    }

    private void BtnPrev_Execute() {
      doPrevPage();
    }

    private void BtnPrev_Draw(System.Drawing.Graphics g, bool pushed, bool enabled) {
      // Single left-pointing arrow, using the same engraved and pushed rules as BtnFirst_Draw.
      if (!enabled) {
        using (Pen pencil = new Pen(Color.White)) {
          g.DrawLine(pencil, 13, 14, 19, 8);
          g.DrawLine(pencil, 19, 8, 19, 20);
        }
        using (Pen pencil = new Pen(Color.FromArgb(128, 128, 128))) {
          g.DrawLine(pencil, 12, 13, 18, 7);
          g.DrawLine(pencil, 18, 7, 18, 20);
          g.DrawLine(pencil, 18, 20, 12, 14);
        }
      }
      else {
        int m = pushed ? 1 : 0;
        Point[] p = {new Point(12 + m, 13 + m),
                       new Point(18 + m, 7 + m),
                       new Point(18 + m, 20 + m),
                       new Point(12 + m, 14 + m)
                      };
        g.FillPolygon(new SolidBrush(Color.FromArgb(0, 128, 0)), p);
        using (Pen pencil = new Pen(Color.Black)) {
          g.DrawLines(pencil, p);
        }
      }
    }

    private void BtnNext_Execute() {
      doNextPage();
    }

    private void BtnNext_Draw(System.Drawing.Graphics g, bool pushed, bool enabled) {
      if (!enabled) {
        using (Pen pencil = new Pen(Color.White)) {
          g.DrawLine(pencil, 19, 14, 13, 8);
          g.DrawLine(pencil, 13, 8, 13, 20);
          g.DrawLine(pencil, 14, 20, 19, 15);
        }
        using (Pen pencil = new Pen(Color.FromArgb(128, 128, 128))) {
          g.DrawLine(pencil, 18, 13, 12, 7);
          g.DrawLine(pencil, 12, 7, 12, 20);
          g.DrawLine(pencil, 12, 20, 18, 14);
        }
      }
      else {
        int m = pushed ? 1 : 0;
        // Horizontal mirror of the previous arrow: the tip is at x = 18 and the base at x = 12.
        Point[] p = {new Point(18 + m, 13 + m),
                       new Point(12 + m, 7 + m),
                       new Point(12 + m, 20 + m),
                       new Point(18 + m, 14 + m)
                     };
        g.FillPolygon(new SolidBrush(Color.FromArgb(0, 128, 0)), p);
        using (Pen pencil = new Pen(Color.Black)) {
          g.DrawLines(pencil, p);
        }
      }
    }

    private void BtnLast_Execute() {
      doLastPage();
    }

    private void BtnLast_Draw(System.Drawing.Graphics g, bool pushed, bool enabled) {
      for (int i = 0; i < 2; i++) {
        // Same two offsets as BtnFirst_Draw, drawn with the right-pointing shape.
        int x = 7 * i - 4;
        if (!enabled) {
          using (Pen pencil = new Pen(Color.White)) {
            g.DrawLine(pencil, 19 + x, 14, 13 + x, 8);
            g.DrawLine(pencil, 13 + x, 8, 13 + x, 20);
            g.DrawLine(pencil, 14 + x, 20, 19 + x, 15);
          }
          using (Pen pencil = new Pen(Color.FromArgb(128, 128, 128))) {
            g.DrawLine(pencil, 18 + x, 13, 12 + x, 7);
            g.DrawLine(pencil, 12 + x, 7, 12 + x, 20);
            g.DrawLine(pencil, 12 + x, 20, 18 + x, 14);
          }
        }
        else {
          int m = pushed ? 1 : 0;
          Point[] p = {new Point(18 + m + x, 13 + m),
                       new Point(12 + m + x, 7 + m),
                       new Point(12 + m + x, 20 + m),
                       new Point(18 + m + x, 14 + m)
                     };
          g.FillPolygon(new SolidBrush(Color.FromArgb(0, 128, 0)), p);
          using (Pen pencil = new Pen(Color.Black)) {
            g.DrawLines(pencil, p);
          }
        }
      }
    }

    #endregion

    #region user button

    private void SelectableForm_KeyDown(object sender, KeyEventArgs e) {
      // Only combinations with Ctrl count: Left and Right move one page with wrap-around, Up and
      // Down move ten pages with clamping, and every other key is ignored.
      if ((e.Modifiers & Keys.Control) == Keys.Control) {
        if (e.KeyCode == Keys.Left)
          doPrevPage();
        else
          if (e.KeyCode == Keys.Right)
            doNextPage();
          else
            if (e.KeyCode == Keys.Up)
              doPrev10Page();
            else
              if (e.KeyCode == Keys.Down)
                doNext10Page();
      }
    }
    #endregion
  }// class SelectableForm
}// namespace EVNEVIO.Dialog
