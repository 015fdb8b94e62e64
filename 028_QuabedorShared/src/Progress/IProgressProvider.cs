/*
 * Declares how progress providers and their tasks connect: a provider announces tasks through the
 * AddTask and KillTask events, and each task has a description, a Value between MinValue and
 * MaxValue, a completion flag and a percentage.
 */
using System;

namespace Quabedor.Shared.Progress {
    /// <summary>
    /// Signature shared by both provider events below.
    /// </summary>
    public delegate void ProgressProviderEventHandler( object sender, ProgressProviderEventArgs e );

    public interface ITask {
        #region Properties (8)

        string Description { get; set; }

        long MinValue { get; set; }

        long MaxValue { get; set; }

        bool Completed { get; set; }

        /// <summary>
        /// Read-only, so callers cannot set it through this interface.
        /// </summary>
        int PercentageCompleted { get; }

        long Value { get; set; }

        ProgressManager ProgressManager { get; }

        object Tag { get; set; }

        #endregion Properties

        #region Methods (1)

        void Abort();

        #endregion Methods
    } // End of Interface ITask

    public interface IProgressProvider {
        #region Events (2)

        event ProgressProviderEventHandler AddTask;

        event ProgressProviderEventHandler KillTask;

        #endregion Events

        #region Methods (1)

        void Abort();

        #endregion Methods
    } // End of Interface IProgressProvider
} // End of Namespace
