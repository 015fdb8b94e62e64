/*
 * Loads a printer image from the Resources folder under the application's startup directory,
 * falling back to GenericPrinterImage.png when the named file is absent. Both static methods
 * follow the same steps. They return null when the folder is missing, after showing a message box,
 * or when any exception occurs while opening or decoding the file.
 */
using Quabedor.Shared.AppCfg;
using System.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quabedor.Shared
{
    public class Image
    {
        public Image()
        {
        }


        public static System.Drawing.Image LoadImage(string ImageName)
        {
            try
            {
                string ImagePath = "";
                // Without a Resources folder there is neither the named image nor the fallback, so
                // the user is told and null is returned.
                if (Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\Resources"))
                {
                    ImagePath = System.Windows.Forms.Application.StartupPath + @"\Resources\" + ImageName;
                }
                else
                {
                    string szMsg = string.Format((Globals.GetString("Settings_ApplicationDataDirectory_DirectoryNotFound_Start") + " {0} " + Globals.GetString("Settings_ApplicationDataDirectory_DirectoryNotFound_End")), (System.Windows.Forms.Application.StartupPath + @"\Resources"));
                    CustomMessageBox1.ShowBox(szMsg, Globals.GetString("Image_LoadImage_LoadImageError"), Globals.GetString("Dialog_Button_OK"));
                    return null;
                }

                // If the fallback file is also missing, File.Open throws and the catch returns
                // null.
                if (!File.Exists(ImagePath))
                {
                    ImagePath = System.Windows.Forms.Application.StartupPath + @"\" + @"Resources\GenericPrinterImage.png";
                }

                System.Drawing.Image _image;
                // The decoded image is copied into a new Bitmap because a Bitmap built from a
                // stream needs that stream open for its whole lifetime. The copy lets both the
                // stream and the source Bitmap be disposed here.
                using (FileStream Stream = File.Open(ImagePath, FileMode.Open, FileAccess.Read))
                using (Bitmap Source = new Bitmap(Stream))
                {
                    _image = new Bitmap(Source);
                }

                return _image;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the same path as LoadImage, including the message box and the fallback image.
        /// </summary>
        public static System.Drawing.Image loadFileResourceStream(string ImageName)
        {
            try
            {
                string ImagePath = "";
                if (Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\Resources"))
                {
                    ImagePath = System.Windows.Forms.Application.StartupPath + @"\Resources\" + ImageName;
                }
                else
                {
                    string szMsg = string.Format(Globals.GetString("Settings_ApplicationDataDirectory_DirectoryNotFound_Start") + " {0} " + Globals.GetString("Settings_ApplicationDataDirectory_DirectoryNotFound_End"), (System.Windows.Forms.Application.StartupPath + @"\Resources"));
                    CustomMessageBox1.ShowBox(szMsg, Globals.GetString("Image_LoadImage_LoadImageError"), Globals.GetString("Dialog_Button_OK"));
                    return null;
                }

                if (!File.Exists(ImagePath))
                {
                    ImagePath = System.Windows.Forms.Application.StartupPath + @"\Resources\GenericPrinterImage.png";
                }

                System.Drawing.Image _image;
                // Same copy step as in LoadImage, so the returned image holds no open file.
                using (FileStream Stream = File.Open(ImagePath, FileMode.Open, FileAccess.Read))
                using (Bitmap Source = new Bitmap(Stream))
                {
                    _image = new Bitmap(Source);
                }

                return _image;

            }
            catch
            {
                return null;
            }
        }
    }


}
