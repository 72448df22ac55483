/*
 * Keeps SQL Server Management Objects (SMO) server, database and table handles in two sets: a main
 * set and a second set with the suffix 1, which the connection check reads. The row and column
 * item accessors return 1; only the text setter passes its value on to the trace. FindLocalTable
 * reduces the result of OpenLocalTable to 0 or 1. Dispose runs Dispose(true) and then suppresses
 * finalization.
 */
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System;

internal unsafe partial class CCommonSmoManager : IDisposable
{
    public Int32 m_bFlag;
    public Int32 m_bNewServer;
    protected Server m_serverInstance = null; // Server object基类,微软公司封装好了各种sql server实例管理方法
    protected Database m_database = null;	// Database object基类
    protected Table m_table = null;			// Table object基类
    protected Column m_column = null;			// Column object基类

    /// <summary>
    /// Second set of handles, for the local server instance; CheckIfLocalServerConnected reads only
    /// m_serverInstance1.
    /// </summary>
    protected Server m_serverInstance1 = null; // Server object基类
    protected Database m_database1 = null;	// Database object基类
    protected Table m_table1 = null;			// Table object基类

    protected string m_strError;
    protected string m_strGUID;

    public CCommonSmoManager()
    {
        m_bNewServer = 0;
    }

    /// <summary>
    /// Sends the value to MfcSmoApp.TraceMessage and returns 1 whatever the row, column or value.
    /// </summary>
    public Int32 SetItemValueCString(Int32 nRow, Int32 nCol, CString* strValue)
    {
        MfcSmoApp.TraceMessage(strValue);
        return 1;
    }

    public Int32 SetItemValueInt(Int32 nRow, Int32 nCol, Int32 nValue)
    {
        return 1;
    }

    public Int32 SetItemValueDateTime(Int32 nRow, Int32 nCol, ATL.COleDateTime objDate)
    {
        return 1;
    }

    /// <summary>
    /// Returns 1 and leaves *strValue as the caller set it.
    /// </summary>
    public Int32 GetItemValueCString(Int32 nRow, Int32 nCol, CString* strValue)
    {
        return 1;
    }

    public Int32 GetItemValueInt(Int32 nRow, Int32 nCol, Int32* nValue)
    {
        return 1;
    }

    public Int32 GetItemValueDateTime(Int32 nRow, Int32 nCol, ATL.COleDateTime* objDate)
    {
        return 1;
    }

    public Int32 AddW3CEventInfoInDB(char* strDBName, char* strTableName, _SYSTEMTIME stEventDate, char* strEventTime, char* strClientIP,
        char* tcServerIP, Int32 nServerPort, char* tcRequestedMethod, char* tcRequestedURL, char* tcRequestedStatus)
    {
        return 1;
    }

    public Int32 AddW3CEventInfo(tagCOPYDATASTRUCT* pCopyDataStruct)
    {
        return 0;
    }

    public Int32 FindLocalTable()
    {
        // Any nonzero result from OpenLocalTable becomes 1; for example, 2 gives 1 and 0 gives 0.
        if (this.OpenLocalTable() == 0)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    public bool CheckIfLocalServerConnected()
    {
        // The && order checks for null before reading IsOpen, so a missing server or connection
        // context returns false instead of throwing.
        if (m_serverInstance1 != null && m_serverInstance1.ConnectionContext != null && m_serverInstance1.ConnectionContext.IsOpen)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Called after Dispose(true) so that the finalizer does not run cleanup a second time.
        GC.SuppressFinalize(this);
    }
}
