/*
 * Carries a public integer stop flag that starts at zero, and supports disposal through the
 * standard pattern, routing disposal to an empty cleanup step.
 */
using System;
using System.Data.SqlClient;
using System.Net.Mail;

namespace EventLogCollectionEngine
{
    internal class CCommonEventLogManager : IDisposable
    {
        public int m_bStopProcessing;
        public CCommonEventLogManager()
        {
            m_bStopProcessing = 0;
        }

        private void Cleanup()
        {
        }

        protected virtual void Dispose(bool bDisposing)
        {
            // Cleanup runs only on the true path, which public Dispose passes.
            if (bDisposing)
            {
                Cleanup();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
