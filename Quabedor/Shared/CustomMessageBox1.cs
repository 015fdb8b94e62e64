using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.Shared
{
    /// <summary>
    /// This custom message box has 3 sets of message methods:
    /// 1) show message with OK button only and return 1 when OK is clicked.
    /// 2) Custom the message, title and the name of OK button.
    /// 3) Same methods as above but with extra string arguments "ERROR", "WARNING", and "INFO" to determine which icon will display in the form. if any other value is passed, then hide the icon.
    /// </summary>
    public partial class CustomMessageBox1 : Form
    {
        /// <summary>
        /// Holds the box created by the latest ShowBox call. The OK handler disposes through this
        /// field, so only one box may be open at a time.
        /// </summary>
        static CustomMessageBox1 newMessageBox;
        /// <summary>
        /// This box has no other button, so it is only ever set to "1". Each new box clears it, so
        /// closing through the title bar returns null.
        /// </summary>
        static string Button_id;

        public CustomMessageBox1()
        {
            InitializeComponent();
            Button_id = null;
            Disposed += (sender, e) =>
            {
                if (pictureBox2Icon.Image != null)
                {
                    pictureBox2Icon.Image.Dispose();
                }
            };
        }

        /// <summary>
        /// Only class message with OK button and return 1 + owners.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="txtMessage"></param>
        /// <returns></returns>
        public static string ShowBox(IWin32Window owner, string txtMessage)
        {
            // The title keeps its designer text and the icon is always Warning. The box is
            // centered over owner because of the designer's CenterParent start position.
            newMessageBox = new CustomMessageBox1();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);

            newMessageBox.ShowDialog(owner);
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Only custom title and OK button name message and return 1
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="txtMessage"></param>
        /// <param name="txtTitle"></param>
        /// <param name="OKbuttonText"></param>
        /// <returns></returns>
        public static string ShowBox(IWin32Window owner, string txtMessage, string txtTitle, string OKbuttonText)
        {
            newMessageBox = new CustomMessageBox1();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.Text = txtTitle;
            // The icon is fixed to Warning. Only the overloads with an icon argument can change
            // it.
            newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);
            newMessageBox.btnMsgBox2OK.Text = OKbuttonText;

            newMessageBox.ShowDialog(owner);
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Custom title, icon and OK button name message and return 1 + owner.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="txtMessage"></param>
        /// <param name="txtTitle"></param>
        /// <param name="icon"></param>
        /// <param name="okButtonText"></param>
        /// <returns></returns>
        public static string ShowBox(IWin32Window owner, string txtMessage, string txtTitle, string icon, string okButtonText)
        {
            newMessageBox = new CustomMessageBox1();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.Text = txtTitle;

            newMessageBox.btnMsgBox2OK.Text = okButtonText;

            // ToUpper makes the match case-insensitive, so "error" also selects the error icon. A
            // null icon throws before the dialog is shown.
            if (icon.ToUpper() == "ERROR")
            {
                newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Error.Handle);
            }
            else if (icon.ToUpper() == "WARNING")
            {
                newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);
            }
            else if (icon.ToUpper() == "INFO")
            {
                newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Information.Handle);
            }
            else
            {
                // The label keeps its position when the icon is hidden, so the text does not shift
                // left.
                newMessageBox.pictureBox2Icon.Hide();
            }

            newMessageBox.ShowDialog(owner);
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Only class message with OK button and return 1
        /// </summary>
        /// <param name="txtMessage"></param>
        /// <returns></returns>
        public static string ShowBox(string txtMessage)
        {
            newMessageBox = new CustomMessageBox1();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);

            // Without an owner, ShowDialog uses the currently active window as owner, so
            // CenterParent centers the box over that window.
            newMessageBox.ShowDialog();
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Only custom title and OK button name message and return 1
        /// </summary>
        /// <param name="txtMessage"></param>
        /// <param name="txtTitle"></param>
        /// <param name="OKbuttonText"></param>
        /// <returns></returns>
        public static string ShowBox(string txtMessage, string txtTitle, string OKbuttonText)
        {
            newMessageBox = new CustomMessageBox1();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.Text = txtTitle;
            newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);
            newMessageBox.btnMsgBox2OK.Text = OKbuttonText;

            newMessageBox.ShowDialog();
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Only custom title, OK button name message and return 1
        /// </summary>
        /// <param name="isCenterParent"></param>
        /// <param name="txtMessage"></param>
        /// <param name="txtTitle"></param>
        /// <param name="OKbuttonText"></param>
        /// <returns></returns>
        public static string ShowBox(bool isCenterParent, string txtMessage, string txtTitle, string OKbuttonText)
        {
            newMessageBox = new CustomMessageBox1();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.Text = txtTitle;
            newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);
            newMessageBox.btnMsgBox2OK.Text = OKbuttonText;


            // CenterParent centers on the window that ShowDialog takes as owner, which here is the
            // active window. CenterScreen ignores any owner and centers on the screen.
            if (isCenterParent)
            {
                newMessageBox.StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                newMessageBox.StartPosition = FormStartPosition.CenterScreen;
            }

            newMessageBox.ShowDialog();
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Only custom title and OK button name message and return 1
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="isCenterParent"></param>
        /// <param name="txtMessage"></param>
        /// <param name="txtTitle"></param>
        /// <param name="OKbuttonText"></param>
        /// <returns></returns>
        public static string ShowBox(IWin32Window owner, bool isCenterParent, string txtMessage, string txtTitle, string OKbuttonText)
        {
            newMessageBox = new CustomMessageBox1();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.Text = txtTitle;
            newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);
            newMessageBox.btnMsgBox2OK.Text = OKbuttonText;

            // With CenterScreen, owner still owns the dialog but no longer decides where it
            // appears.
            if (isCenterParent)
            {
                newMessageBox.StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                newMessageBox.StartPosition = FormStartPosition.CenterScreen;
            }

            newMessageBox.ShowDialog(owner);
            newMessageBox.Dispose();
            return Button_id;
        }

        /// <summary>
        /// Custom title, icon and OK button name message and return 1
        /// </summary>
        /// <param name="txtMessage"></param>
        /// <param name="txtTitle"></param>
        /// <param name="icon"></param>
        /// <param name="okButtonText"></param>
        /// <returns></returns>
        public static string ShowBox(string txtMessage, string txtTitle, string icon, string okButtonText)
        {
            newMessageBox = new CustomMessageBox1();

            newMessageBox.lblMsgBox.Text = txtMessage;
            newMessageBox.Text = txtTitle;

            newMessageBox.btnMsgBox2OK.Text = okButtonText;

            // Other values, including an empty string, hide the icon.
            if (icon.ToUpper() == "ERROR")
            {
                newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Error.Handle);
            }
            else if (icon.ToUpper() == "WARNING")
            {
                newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);
            }
            else if (icon.ToUpper() == "INFO")
            {
                newMessageBox.pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Information.Handle);
            }
            else
            {
                newMessageBox.pictureBox2Icon.Hide();
            }

            newMessageBox.ShowDialog();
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
            pictureBox2Icon.Image = Bitmap.FromHicon(SystemIcons.Error.Handle);
        }

        /// <summary>
        /// when OK button in the form is clicked, return button_id =1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMsgBox2OK_Click(object sender, EventArgs e)
        {
            // Button_id is written first, and ShowDialog returns only after this handler has
            // finished. The caller therefore always reads "1" after clicking OK.
            Button_id = "1";
            newMessageBox.Close();
        }

        private void lblMsgBox2_Click(object sender, EventArgs e)
        {

        }
    }
}
