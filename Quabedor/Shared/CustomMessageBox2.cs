using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.Shared
{
    /// <summary>
    /// This custom message box has 2 sets of message methods:
    /// 1) only have messages and return either 1 or 2 depending on whether OK or Cancel got clicked.
    /// 2) Same methods as above but with extra string arguments "ERROR", "WARNING", and "INFO" to determine which icon will display in the form. if any other value is passed, then hide the icon.
    /// </summary>
    public partial class CustomMessageBox2 : Form
    {
        /// <summary>
        /// Holds the box created by the latest ShowBox call. The click handlers dispose through
        /// this field rather than through this, so only one box may be open at a time.
        /// </summary>
        static CustomMessageBox2 newMessageBox;
        /// <summary>
        /// The button handlers set this. Each new box starts it at "2", the Cancel answer, so closing
        /// through the title bar answers as Cancel does.
        /// </summary>
        static string Button_id;

        public CustomMessageBox2()
        {
            InitializeComponent();
            Button_id = "2";
            Disposed += (sender, e) =>
            {
                if (pictureBox1Icon.Image != null)
                {
                    pictureBox1Icon.Image.Dispose();
                }
            };
        }

        /// <summary>
        /// Only class message with OK button and return 1
        /// </summary>
        /// <param name="txtMessage"></param>
        /// <returns></returns>
        public static string ShowBox(string txtMessage)
        {
            // Title and both button captions keep their designer values. The Cancel button is
            // still shown, and the icon is always Warning.
            newMessageBox = new CustomMessageBox2();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.pictureBox1Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);

            // ShowDialog blocks until a click handler disposes the form. Its DialogResult is
            // ignored, and the answer is read from Button_id.
            newMessageBox.ShowDialog();
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Custom title, OK and Cancel button name message and return 1 or 2
        /// </summary>
        /// <param name="txtMessage"></param>
        /// <param name="txtTitle"></param>
        /// <param name="okButtonText"></param>
        /// <param name="cancelButtonText"></param>
        /// <returns></returns>
        public static string ShowBox(string txtMessage, string txtTitle, string okButtonText, string cancelButtonText)
        {
            // The icon is always Warning. Use the overload with an icon argument to choose a
            // different one.
            newMessageBox = new CustomMessageBox2();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.Text = txtTitle;

            newMessageBox.btnMsgBox1OK.Text = okButtonText;
            newMessageBox.btnMsgBox1Cancel.Text = cancelButtonText;
            newMessageBox.pictureBox1Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);

            newMessageBox.ShowDialog();
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Custom title, icon, OK and Cancel button name message and return 1 or 2.
        /// </summary>
        /// <param name="txtMessage"></param>
        /// <param name="txtTitle"></param>
        /// <param name="icon"></param>
        /// <param name="okButtonText"></param>
        /// <param name="cancelButtonText"></param>
        /// <returns></returns>
        public static string ShowBox(string txtMessage, string txtTitle, string icon, string okButtonText, string cancelButtonText)
        {
            newMessageBox = new CustomMessageBox2();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.Text = txtTitle;

            newMessageBox.btnMsgBox1OK.Text = okButtonText;
            newMessageBox.btnMsgBox1Cancel.Text = cancelButtonText;

            // ToUpper makes the match case-insensitive, so "info" also selects the information
            // icon. A null icon throws here, before the dialog is shown.
            if (icon.ToUpper() == "ERROR")
            {
                newMessageBox.pictureBox1Icon.Image = Bitmap.FromHicon(SystemIcons.Error.Handle);
            }
            else if (icon.ToUpper() == "WARNING")
            {
                newMessageBox.pictureBox1Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);
            }
            else if (icon.ToUpper() == "INFO")
            {
                newMessageBox.pictureBox1Icon.Image = Bitmap.FromHicon(SystemIcons.Information.Handle);
            }
            else
            {
                // Hiding the picture box does not move the label, so the space on the left stays
                // empty.
                newMessageBox.pictureBox1Icon.Hide();
            }

            newMessageBox.ShowDialog();
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Only class message with OK button and return 1 + owners.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="txtMessage"></param>
        /// <returns></returns>
        public static string ShowBox(IWin32Window owner, string txtMessage)
        {
            newMessageBox = new CustomMessageBox2();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.pictureBox1Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);


            // With an owner, the designer's CenterParent start position centers the box over
            // owner.
            newMessageBox.ShowDialog(owner);
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Custom title, OK and Cancel button name message and return 1 or 2 + owner.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="txtMessage"></param>
        /// <param name="txtTitle"></param>
        /// <param name="okButtonText"></param>
        /// <param name="cancelButtonText"></param>
        /// <returns></returns>
        public static string ShowBox(IWin32Window owner, string txtMessage, string txtTitle, string okButtonText, string cancelButtonText)
        {
            newMessageBox = new CustomMessageBox2();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.Text = txtTitle;

            newMessageBox.btnMsgBox1OK.Text = okButtonText;
            newMessageBox.btnMsgBox1Cancel.Text = cancelButtonText;
            newMessageBox.pictureBox1Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);

            newMessageBox.ShowDialog(owner);
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Custom title, icon, OK and Cancel button name message and return 1 or 2 with owner.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="txtMessage"></param>
        /// <param name="txtTitle"></param>
        /// <param name="icon"></param>
        /// <param name="okButtonText"></param>
        /// <param name="cancelButtonText"></param>
        /// <returns></returns>
        public static string ShowBox(IWin32Window owner, string txtMessage, string txtTitle, string icon, string okButtonText, string cancelButtonText)
        {
            newMessageBox = new CustomMessageBox2();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.Text = txtTitle;

            newMessageBox.btnMsgBox1OK.Text = okButtonText;
            newMessageBox.btnMsgBox1Cancel.Text = cancelButtonText;

            // The matching rules are the same as in the overload without an owner.
            if (icon.ToUpper() == "ERROR")
            {
                newMessageBox.pictureBox1Icon.Image = Bitmap.FromHicon(SystemIcons.Error.Handle);
            }
            else if (icon.ToUpper() == "WARNING")
            {
                newMessageBox.pictureBox1Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);
            }
            else if (icon.ToUpper() == "INFO")
            {
                newMessageBox.pictureBox1Icon.Image = Bitmap.FromHicon(SystemIcons.Information.Handle);
            }
            else
            {
                newMessageBox.pictureBox1Icon.Hide();
            }

            newMessageBox.ShowDialog(owner);
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// when form is load, it has custom icon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomMessageBox_Load(object sender, EventArgs e)
        {
            pictureBox1Icon.Image = Bitmap.FromHicon(SystemIcons.Error.Handle);
        }

        /// <summary>
        /// when OK button in the form is clicked, return button_id =1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMsgBox1OK_Click(object sender, EventArgs e)
        {
            // Button_id is written before Close, so the caller sees "1" once ShowDialog returns.
            Button_id = "1";
            newMessageBox.Close();
        }

        private void btnMsgBox1Cancel_Click(object sender, EventArgs e)
        {
            // Close ends the modal form, but ShowDialog cannot return until this handler ends.
            // The id set on the next line therefore still reaches the caller.
            newMessageBox.Close();
            Button_id = "2";
        }
    }
}
