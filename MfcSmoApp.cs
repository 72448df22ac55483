using EventLogCollectionEngine;
using System;
using System.Diagnostics;

internal static unsafe class MfcSmoApp
{
    public static string m_strDatabase;	// local database that OpenLocalTable opens
    public static string m_strTable;	// table in m_strDatabase

    /// <summary>
    /// Writes the CString's text as one line to the managed trace, where MFC's TRACE goes.
    /// </summary>
    public static void TraceMessage(CString* strValue)
    {
        Trace.WriteLine(new string(strValue->m_pszData));
    }

    public static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: Security <database> <table>");
            return 2;
        }
        m_strDatabase = args[0];
        m_strTable = args[1];
        Trace.Listeners.Add(new ConsoleTraceListener());
        using (CCommonEventLogManager eventLogManager = new CCommonEventLogManager())
        using (CCommonSmoManager smoManager = new CCommonSmoManager())
        {
            Int32 bFound = smoManager.FindLocalTable();
            Console.WriteLine(bFound == 0 ? "Local table not found" : "Local table found");
            return bFound == 0 ? 1 : 0;
        }
    }
}
