/*
 * Exposes LogMessage, Message and ShowForm events that subscribers attach handlers to.
 */
using System.Windows.Forms;

namespace Quabedor.Shared
{
    public interface INotification
    {
        event LogMessageHandler LogMessage;

        event MessageHandler Message;

        event ShowFormHandler ShowForm;
    }
}
