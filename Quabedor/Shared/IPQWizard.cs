/*
 * Contract for printing two label batches: a count for each batch, current media settings as
 * strings, print and abort calls, and SetValues, which takes an integer selection like
 * PrintBatch2.
 */
#region Using Directives

using Quabedor.Shared.Async;

#endregion

namespace Quabedor.Shared
{
    /// <summary>
    /// Summary description for IPQWizard.
    /// </summary>
    public interface IPQWizard
    {
        event AsyncResultEventHandler ResultEvent;

        string Model { get; }
        string Firmware { get; }

        int LabelsInBatch1  { get; }
        int LabelsInBatch2  { get; }

        string[] CurrentMediaSettings { get; }

        void PrintBatch1();
        void PrintBatch2(int selection);
        void Abort();

        void SetValues(int selection);
	}
}
