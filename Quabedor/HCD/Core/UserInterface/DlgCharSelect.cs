/*
 * A modal dialog where the user picks characters from a grid of 14 columns and 16 rows. Cell index
 * i stands for character code i + 32, so the 224 cells cover codes 32 to 255. The caller's
 * selection array is cloned into shared static state, changed by clicks and preset buttons, and
 * copied back only by OK. UnicodeValues and DrawFont must be set before the grid is used, because
 * mouse handling reads the character array and the magnified popup draws with the stored font.
 * Mouse moves write the hovered code into a read-only box, and the popup's paint handler reads
 * that text back to pick its character.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quabedor.HCD.Core.UserInterface
{
	/// <summary>
	/// Defines the character selection dialog
	/// </summary>
	public class DlgCharSelect : System.Windows.Forms.Form {
    // member variables
    static int nStepWidth, nStepHeight;
    /// <summary>
    /// Where the magnified popup is placed; each ShowBigChar call recomputes it.
    /// </summary>
    static int nPicBox2x, nPicBox2y;
    static int nBlueX, nBlueY;

    /// <summary>
    /// Static, so it is shared by every dialog instance; index i holds the character for code i +
    /// 32.
    /// </summary>
    static char[] nUnicodes = null; // stores the selectable characters
    // stores the original font and style
    static System.Drawing.Font fFont = null;
    static System.Drawing.FontStyle fStyle = FontStyle.Regular;
    /// <summary>
    /// The name and style are kept so the popup's paint handler can build a larger font from them.
    /// </summary>
    static string fName;
    /// <summary>
    /// The working selection, static like the fields above, so each new dialog replaces it with its
    /// own clone.
    /// </summary>
    static bool[] bSelected;
    bool[] bCaller; // the caller's array, written back only on OK

    GroupBox groupBox1;
		private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblUnicode;
    private System.Windows.Forms.TextBox txtASCII;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Label lblCodePage;
    private System.Windows.Forms.TextBox txtCodePage;
    private System.Windows.Forms.Button btnClear;
    private System.Windows.Forms.Button btnNumeric;
    private System.Windows.Forms.Button btnUpperCase;
    private System.Windows.Forms.Button btnLowerCase;
    private System.Windows.Forms.Button btnExtended;
    private System.Windows.Forms.Button btnStandard;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;
    private Button btnCancel;
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="SelectedValues">An array of boolean values of characters currently selected</param>
    public DlgCharSelect(bool[] SelectedValues) {
      InitializeComponent();
      pictureBox2.Visible = false;
      // Each cell is a 14th of the box width and a 16th of its height; at the designed size of 323
      // by 369 both come to 23 pixels. The next line overwrites the height set here.
      nStepHeight = nStepWidth = pictureBox1.Bounds.Width/14;
      nStepHeight = pictureBox1.Bounds.Height/16;
      // Toggles and presets below change a copy; OK writes it back into the caller's array, so
      // Cancel leaves that array as it was.
      bCaller = SelectedValues;
      bSelected = (bool[])SelectedValues.Clone(); // copy to my local array
    }
    /// <summary>
    /// The codepage selected in the dialog
    /// </summary>
    public string CodePage {
      // The text box is read-only, so this setter is how the shown codepage changes.
      get {return txtCodePage.Text;} set{txtCodePage.Text = value;}
    }
    /// <summary>
    /// Set the available unicode characters from the font loaded
    /// </summary>
    public char[] UnicodeValues {
      set {
        // Fewer than 224 characters cannot fill codes 32 to 255, so the 32–255 preset is disabled.
        // A null value throws on Length.
        nUnicodes = value;
        if (nUnicodes.Length < 224) {
          btnExtended.Enabled = false;} else {
        btnExtended.Enabled = true;}
      }
    }
    /// <summary>
    /// Function to redraw the character picturebox using a smaller font size
    /// </summary>
    /// <param name="Name">Font Name</param>
    /// <param name="fs">Font Style</param>
    public void DrawFont(string Name, System.Drawing.FontStyle fs) {
      // The popup draws with this 13-pixel font, and its 2.5 scale makes glyphs about 32 pixels
      // high.
      fFont = new Font(Name, (float)13, fs, GraphicsUnit.Pixel);
      fName = Name;
      fStyle = fs;
    }
    /// <summary>
    /// Copies in place, so the caller sees the new selection through its own array reference.
    /// </summary>
    private void btnOK_Click(object sender, System.EventArgs e) {Array.Copy(bSelected, bCaller, bCaller.Length); DialogResult = DialogResult.OK; Close();}
    private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
    }
    private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      // Clicks past the last loaded character do nothing. Example at 23-pixel cells: a click at
      // (50, 30) is row 1, column 2, index 16, code 48.
      if ((e.Y/nStepHeight) * 14 + (e.X/nStepWidth) >= nUnicodes.Length) return; //no need to redraw if a blank space
      int nChar;
      int nColumn = e.X / nStepWidth;
      int nRow = e.Y / nStepHeight;
      // compute our character position from the mouse coordinates
      nChar = 14 * nRow + nColumn;
      // The right button enlarges the character without toggling its selection.
      if (e.Button == System.Windows.Forms.MouseButtons.Right) {
        ShowBigChar(e.X, e.Y); // show a larger graphic
        return;
      }
      if (!bSelected[nChar]) bSelected[nChar] = true; else bSelected[nChar] = false;
      pictureBox1.Refresh(); // force a redraw of the blue square
    }
    private void pictureBox1_MouseLeave(object sender, System.EventArgs e) {
      // Clear if the mouse leaves the box
      txtASCII.Text = String.Empty;
    }
    private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
      // update the textbox during moves over the text box by calculating the letter position
      if (nStepHeight > 0 && nStepWidth > 0) { // if we don't check this we risk a divide by zero when DLGCharSelect is first shown
        // The shown value adds 32, so index 0 reads as code 32.
        int nChar = 14 * (e.Y/nStepHeight) + (e.X/nStepWidth) ;

        if ((nChar < nUnicodes.Length) && nChar >= 0) {
          txtASCII.Text = (nChar + 32).ToString();
        }
        else
          txtASCII.Text = String.Empty;  //clear if not a current character
        // Moving with the right button held keeps the popup following the pointer.
        if (e.Button == System.Windows.Forms.MouseButtons.Right) {
          ShowBigChar(e.X, e.Y);
        }
      }
    }
    /// <summary>
    /// Releasing a button hides the popup that a right press opened.
    /// </summary>
    private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      // clear if the mouse is released
      pictureBox2.Hide();
    }
    /// <summary>
    /// Clamps the popup near the grid and shows it. Example with designed sizes and 96 or fewer
    /// characters: nMaxHeight is 138, so any y above 118 becomes 118 if x exceeds 272 (13 + 253 +
    /// 6), and 119 otherwise.
    /// </summary>
    private void ShowBigChar(int x, int y) {
      // check our boundaries as we do not want to go off the screen
      nPicBox2x = x;
      nPicBox2y = y;
      // Keeps the 64-pixel popup inside the right edge; at width 323, x is capped at 279.
      if (nPicBox2x > (pictureBox1.Width - 44))
        nPicBox2x = pictureBox1.Width - 44;
      // Near the left edge the popup goes to Left minus 8, which is 5 for the designed Left of 13.
      if (x < 6)
        nPicBox2x = pictureBox1.Left - 8;
      if (y < (pictureBox1.Top - 8))
        nPicBox2y = pictureBox1.Top - 8;
      // dynamically size up to 14 characters wide and limit total of 96 characters
      int nMaxHeight = nStepHeight * 6;
      int nMaxWidth = nStepWidth * 11;
      // Above 96 characters the bottom limit grows from 6 to 15 rows and the width from 11 to 13
      // columns.
      if (nUnicodes.Length > 96) {
        nMaxHeight = nStepHeight * 15;
        nMaxWidth = nStepWidth * 13;
      }
      if (nPicBox2y > (pictureBox1.Bounds.Top + nMaxHeight - 33)) {
        if (nPicBox2x > (pictureBox1.Bounds.Left + nMaxWidth + 6)) {
          nPicBox2y = pictureBox1.Bounds.Top + nMaxHeight - 33;
        }
        else {
          if (nPicBox2y > (pictureBox1.Bounds.Top + nMaxHeight - 32)) {
            nPicBox2y = pictureBox1.Bounds.Top + nMaxHeight - 32;
          }
        }
      }
      pictureBox2.Top = nPicBox2y;
      pictureBox2.Left = nPicBox2x;
      pictureBox2.Visible = true;
      pictureBox2.Refresh();
    }
    private void pictureBox2_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
      Font f = new Font(fName, (float)18, fStyle, GraphicsUnit.Pixel);
      SolidBrush s = new SolidBrush(System.Drawing.Color.Black);
      int nX, nY;
      System.Drawing.StringFormat f2;
      int nSel;
      nX = pictureBox2.Bounds.Width/2;
      nY = pictureBox2.Bounds.Height/2;
      // Scaling comes first and the translation is appended after it, so glyphs grow 2.5 times
      // while the origin lands unscaled at the popup's centre.
      e.Graphics.ScaleTransform((float)2.5, (float)2.5, System.Drawing.Drawing2D.MatrixOrder.Append);
      e.Graphics.TranslateTransform(nX, nY, System.Drawing.Drawing2D.MatrixOrder.Append);
      f2 = new StringFormat();
      f2.FormatFlags = StringFormatFlags.NoWrap;
      f2.Alignment = StringAlignment.Center;
      f2.LineAlignment = StringAlignment.Center;
      if (txtASCII.Text.Length > 0) {
        // Recovers the index from the text MouseMove wrote; an empty box means no character is
        // hovered, so nothing is drawn.
        nSel = Convert.ToInt16(txtASCII.Text) - 32;
        e.Graphics.DrawString(nUnicodes[nSel].ToString(), fFont, s, 0, 0, f2);
      }
      e.Graphics.ResetTransform(); // reset our transforms back to the default
      f.Dispose();
      s.Dispose();
      f2.Dispose();
    }
    private void btnStandard_Click(object sender, System.EventArgs e) { // select all 96 standard ASCII
      // Indices 0–95 are codes 32–127. Like every preset this writes fixed indices, so the
      // selection array must be long enough.
      for (int i = 0; i < 96; i++) bSelected[i] = true;
      pictureBox1.Refresh();
    }
    private void btnExtended_Click(object sender, System.EventArgs e) {
      // Indices 0–223 are codes 32–255, the whole grid.
      for (int i = 0; i < 224; i++) bSelected[i] = true;
      pictureBox1.Refresh();
    }
    private void btnLowerCase_Click(object sender, System.EventArgs e) { // lower case a - z
      // Indices 65–90 are codes 97–122, 'a' to 'z'.
      for (int i = 65; i < 91; i++) bSelected[i] = true;
      pictureBox1.Refresh();
    }
    private void btnUpperCase_Click(object sender, System.EventArgs e) { //upper case A - Z
      // Indices 33–58 are codes 65–90, 'A' to 'Z'.
      for (int i = 33; i < 59; i++) bSelected[i] = true;
      pictureBox1.Refresh();
    }
    private void btnNumeric_Click(object sender, System.EventArgs e) { // Numbers 0-9
      // Indices 16–25 are codes 48–57, '0' to '9'.
      for (int i = 16; i < 26; i++) bSelected[i] = true;
      pictureBox1.Refresh();
    }
    private void btnClear_Click(object sender, System.EventArgs e) { // clear all selected
      // Clears only as many entries as there are loaded characters.
      for(int i = 0; i < nUnicodes.Length; i++) bSelected[i] = false;
      pictureBox1.Refresh();
    }
    private void btnCancel_Click(object sender, EventArgs e)
    {
      // The working copy is dropped, so the caller's array keeps its old values; a dialog closed
      // this way from ShowDialog reports Cancel.
      Close();
    }
    protected override void Dispose(bool disposing)
    {
      // Designer components are released only on an explicit Dispose, not from the finalizer.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Wires the grid's mouse and paint events and the button clicks to the handlers above; the
    /// 64-pixel popup starts at the grid's top-left corner.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btnClear = new System.Windows.Forms.Button();
      this.btnNumeric = new System.Windows.Forms.Button();
      this.btnUpperCase = new System.Windows.Forms.Button();
      this.btnLowerCase = new System.Windows.Forms.Button();
      this.btnExtended = new System.Windows.Forms.Button();
      this.btnStandard = new System.Windows.Forms.Button();
      this.lblUnicode = new System.Windows.Forms.Label();
      this.txtASCII = new System.Windows.Forms.TextBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.lblCodePage = new System.Windows.Forms.Label();
      this.txtCodePage = new System.Windows.Forms.TextBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.btnCancel = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.btnClear);
      this.groupBox1.Controls.Add(this.btnNumeric);
      this.groupBox1.Controls.Add(this.btnUpperCase);
      this.groupBox1.Controls.Add(this.btnLowerCase);
      this.groupBox1.Controls.Add(this.btnExtended);
      this.groupBox1.Controls.Add(this.btnStandard);
      this.groupBox1.Location = new System.Drawing.Point(351, 13);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(113, 279);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Character Set";
      // 
      // btnClear
      // 
      this.btnClear.Location = new System.Drawing.Point(10, 239);
      this.btnClear.Name = "btnClear";
      this.btnClear.Size = new System.Drawing.Size(94, 29);
      this.btnClear.TabIndex = 9;
      this.btnClear.Text = "Clear All";
      this.btnClear.UseVisualStyleBackColor = true;
      this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
      // 
      // btnNumeric
      // 
      this.btnNumeric.Location = new System.Drawing.Point(10, 195);
      this.btnNumeric.Name = "btnNumeric";
      this.btnNumeric.Size = new System.Drawing.Size(94, 29);
      this.btnNumeric.TabIndex = 8;
      this.btnNumeric.Text = "Numeric";
      this.btnNumeric.UseVisualStyleBackColor = true;
      this.btnNumeric.Click += new System.EventHandler(this.btnNumeric_Click);
      // 
      // btnUpperCase
      // 
      this.btnUpperCase.Location = new System.Drawing.Point(10, 151);
      this.btnUpperCase.Name = "btnUpperCase";
      this.btnUpperCase.Size = new System.Drawing.Size(94, 29);
      this.btnUpperCase.TabIndex = 7;
      this.btnUpperCase.Text = "Upper Case";
      this.btnUpperCase.UseVisualStyleBackColor = true;
      this.btnUpperCase.Click += new System.EventHandler(this.btnUpperCase_Click);
      // 
      // btnLowerCase
      // 
      this.btnLowerCase.Location = new System.Drawing.Point(10, 107);
      this.btnLowerCase.Name = "btnLowerCase";
      this.btnLowerCase.Size = new System.Drawing.Size(94, 29);
      this.btnLowerCase.TabIndex = 6;
      this.btnLowerCase.Text = "Lower Case";
      this.btnLowerCase.UseVisualStyleBackColor = true;
      this.btnLowerCase.Click += new System.EventHandler(this.btnLowerCase_Click);
      // 
      // btnExtended
      // 
      this.btnExtended.Location = new System.Drawing.Point(10, 63);
      this.btnExtended.Name = "btnExtended";
      this.btnExtended.Size = new System.Drawing.Size(94, 29);
      this.btnExtended.TabIndex = 5;
      this.btnExtended.Text = "ASCII (32-255)";
      this.btnExtended.UseVisualStyleBackColor = true;
      this.btnExtended.Click += new System.EventHandler(this.btnExtended_Click);
      // 
      // btnStandard
      // 
      this.btnStandard.Location = new System.Drawing.Point(10, 19);
      this.btnStandard.Name = "btnStandard";
      this.btnStandard.Size = new System.Drawing.Size(94, 29);
      this.btnStandard.TabIndex = 4;
      this.btnStandard.Text = "ASCII (32-127)";
      this.btnStandard.UseVisualStyleBackColor = true;
      this.btnStandard.Click += new System.EventHandler(this.btnStandard_Click);
      // 
      // lblUnicode
      // 
      this.lblUnicode.AutoSize = true;
      this.lblUnicode.Location = new System.Drawing.Point(358, 303);
      this.lblUnicode.Name = "lblUnicode";
      this.lblUnicode.Size = new System.Drawing.Size(89, 13);
      this.lblUnicode.TabIndex = 1;
      this.lblUnicode.Text = "Character (ASCII)";
      // 
      // txtASCII
      // 
      this.txtASCII.BackColor = System.Drawing.Color.White;
      this.txtASCII.Location = new System.Drawing.Point(351, 321);
      this.txtASCII.Name = "txtASCII";
      this.txtASCII.ReadOnly = true;
      this.txtASCII.Size = new System.Drawing.Size(113, 20);
      this.txtASCII.TabIndex = 10;
      this.txtASCII.WordWrap = false;
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(361, 354);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(94, 29);
      this.btnOK.TabIndex = 11;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // lblCodePage
      // 
      this.lblCodePage.AutoSize = true;
      this.lblCodePage.Location = new System.Drawing.Point(30, 400);
      this.lblCodePage.Name = "lblCodePage";
      this.lblCodePage.Size = new System.Drawing.Size(59, 13);
      this.lblCodePage.TabIndex = 4;
      this.lblCodePage.Text = "Codepage:";
      // 
      // txtCodePage
      // 
      this.txtCodePage.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.txtCodePage.Location = new System.Drawing.Point(104, 396);
      this.txtCodePage.Name = "txtCodePage";
      this.txtCodePage.ReadOnly = true;
      this.txtCodePage.Size = new System.Drawing.Size(231, 20);
      this.txtCodePage.TabIndex = 2;
      this.txtCodePage.WordWrap = false;
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.White;
      this.pictureBox1.Location = new System.Drawing.Point(13, 13);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(323, 369);
      this.pictureBox1.TabIndex = 6;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
      this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
      this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
      this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
      this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
      // 
      // pictureBox2
      // 
      this.pictureBox2.BackColor = System.Drawing.Color.White;
      this.pictureBox2.Location = new System.Drawing.Point(13, 13);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(64, 64);
      this.pictureBox2.TabIndex = 7;
      this.pictureBox2.TabStop = false;
      this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(361, 389);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(94, 29);
      this.btnCancel.TabIndex = 12;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // DlgCharSelect
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(476, 431);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.pictureBox2);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.txtCodePage);
      this.Controls.Add(this.lblCodePage);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.txtASCII);
      this.Controls.Add(this.lblUnicode);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgCharSelect";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Characters";
      this.groupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
