using Microsoft.SqlServer.Management.Smo;
using System;
using System.Diagnostics;

internal partial class CCommonSmoManager
{
    /// <summary>
    /// Connects m_serverInstance1 to the local default instance and opens the database and table
    /// named on MfcSmoApp; 1 when the table is there, else 0 with the reason in m_strError.
    /// </summary>
    public Int32 OpenLocalTable()
    {
        try
        {
            m_serverInstance1 = new Server();
            m_serverInstance1.ConnectionContext.Connect();
            m_database1 = m_serverInstance1.Databases[MfcSmoApp.m_strDatabase];
            m_table1 = m_database1 == null ? null : m_database1.Tables[MfcSmoApp.m_strTable];
            return m_table1 == null ? 0 : 1;
        }
        catch (Exception e)
        {
            m_strError = e.InnerException == null ? e.Message : e.Message + " " + e.InnerException.Message;
            Trace.WriteLine(m_strError);
            return 0;
        }
    }

    protected virtual void Dispose(bool bDisposing)
    {
        // Disconnects only when the argument is true, as in CCommonEventLogManager.
        if (bDisposing)
        {
            if (m_serverInstance != null)
            {
                m_serverInstance.ConnectionContext.Disconnect();
            }
            if (m_serverInstance1 != null)
            {
                m_serverInstance1.ConnectionContext.Disconnect();
            }
        }
    }
}
