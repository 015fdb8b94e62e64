// Stand-in for the Infragistics control library, written from the callers in this project.
using System;

namespace Infragistics.Shared
{
    /// <summary>
    /// An object that can be disposed once. Derived classes release what they hold in
    /// <see cref="OnDispose"/>.
    /// </summary>
    public abstract class DisposableObject : IDisposable
    {
        /// <summary>Whether <see cref="Dispose"/> has run.</summary>
        public bool Disposed { get; private set; }

        public void Dispose()
        {
            if (Disposed)
                return;
            Disposed = true;
            OnDispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>Releases what the object holds; called once, by <see cref="Dispose"/>.</summary>
        protected virtual void OnDispose()
        {
        }
    }
}
