/*
 * Shows the wait cursor while an instance is alive. Disposing it, typically through a using block,
 * restores the cursor that was current at construction.
 */
using System;
using System.Windows.Forms;

namespace Quabedor.Shared.ImageConverter
{
    public sealed class WaitCursor : IDisposable
    {
        private Cursor _cursor;

        public WaitCursor()
        {
            _cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~WaitCursor()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only an explicit Dispose restores the cursor. The finalizer path does nothing, and the
        /// null check makes repeated disposal harmless.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (disposing && _cursor != null)
            {
                Cursor.Current = _cursor;
                _cursor = null;
            }
        }

        #endregion
    }
}
