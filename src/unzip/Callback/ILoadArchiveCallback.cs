/*
 * Lets a long archive load be cancelled and polled for cancellation.
 */
using unzip.Utility;

namespace unzip.Callback
{
    public interface ILoadArchiveCallback
    {
        bool IsCancel();

        void Cancel();
    }
}
