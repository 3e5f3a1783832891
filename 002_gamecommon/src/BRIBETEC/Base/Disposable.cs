/*
 * Gives IDisposable a run-once guard: Dispose sets the flag before calling the OnDispose hook, so
 * overrides run at most once, and later calls return at once.
 */
namespace BRIBETEC.Base
{
    public class Disposable : System.IDisposable
    {
        private bool _isDispose;

        public bool IsDispose()
        {
            return _isDispose;
        }

        protected virtual void OnDispose()
        {
        }

        public void Dispose()
        {
            if (_isDispose)
            {
                return;
            }

            _isDispose = true;
            OnDispose();
            System.GC.SuppressFinalize(this);
        }
    }
}
