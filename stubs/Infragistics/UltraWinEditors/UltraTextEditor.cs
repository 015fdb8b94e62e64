// Stand-in for the Infragistics control library, written from the callers in this project.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A text box; its value is its text.</summary>
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        /// <summary>Raised when the text (the editor's value) changes.</summary>
        public event EventHandler ValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
