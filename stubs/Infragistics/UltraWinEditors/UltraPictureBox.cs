// Stand-in for the Infragistics control library, written from the callers in this project.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A picture box that can show one colour of its image as transparent.</summary>
    public class UltraPictureBox : PictureBox, ISupportInitialize
    {
        private object _image;
        private Color _imageTransparentColor = Color.Empty;
        private Bitmap _copy;

        /// <summary>The colour of the border's shadow; kept (the Windows Forms box draws no shadow).</summary>
        public Color BorderShadowColor { get; set; } = Color.Empty;

        /// <summary>The image as it was given (the designers assign resource objects).</summary>
        public new object Image
        {
            get { return _image; }
            set
            {
                _image = value;
                ShowImage();
            }
        }

        /// <summary>A colour of the image that is drawn transparent (Empty: none).</summary>
        public Color ImageTransparentColor
        {
            get { return _imageTransparentColor; }
            set
            {
                _imageTransparentColor = value;
                ShowImage();
            }
        }

        private void ShowImage()
        {
            // The colour is keyed out of a copy, so the caller's image stays as it was.
            Bitmap old = _copy;
            _copy = null;
            Image image = _image as Image;
            if (image is Bitmap && !_imageTransparentColor.IsEmpty && !ImageAnimator.CanAnimate(image))
            {
                _copy = new Bitmap(image);
                _copy.MakeTransparent(_imageTransparentColor);
            }
            base.Image = _copy ?? image;
            if (old != null)
                old.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _copy != null)
            {
                _copy.Dispose();
                _copy = null;
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
