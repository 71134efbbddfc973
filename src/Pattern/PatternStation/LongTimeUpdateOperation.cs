using System;

namespace MamClient2.PatternStation
{
    /// <summary>Marks a stretch of updates made by code, so that event handlers can tell them from the user's.</summary>
    public class LongTimeUpdateOperation
    {
        private int _running;

        public bool IsBusy
        {
            get { return _running > 0; }
        }

        /// <summary>Busy until the returned object is disposed.</summary>
        public IDisposable Run()
        {
            _running++;
            return new Scope(this);
        }

        private class Scope : IDisposable
        {
            private LongTimeUpdateOperation _operation;

            public Scope(LongTimeUpdateOperation operation)
            {
                _operation = operation;
            }

            public void Dispose()
            {
                if (_operation != null)
                {
                    _operation._running--;
                    _operation = null;
                }
            }
        }
    }
}
