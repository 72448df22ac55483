/*
 * Runs the manager and entry point with no reachable SQL Server. It checks that the CString setter
 * writes its text to trace and that the getter leaves its argument as it was. It checks Main's
 * usage and not-found exit codes, and that the local connection check stays false after a failed
 * table lookup.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public unsafe class MfcSmoAppTests
{
    [Fact]
    public void SetItemValueCStringTracesItsTextAndGetLeavesItsArgument()
    {
        StringWriter writer = new StringWriter();
        TextWriterTraceListener listener = new TextWriterTraceListener(writer);
        Trace.Listeners.Add(listener);
        CCommonSmoManager manager = new CCommonSmoManager();
        // The text pointer is valid only inside fixed, so the setter call stays within it.
        fixed (char* pText = "row 1 value")
        {
            CString strValue = new CString { m_pszData = pText };
            Assert.Equal(1, manager.SetItemValueCString(0, 0, &strValue));
        }
        Trace.Listeners.Remove(listener);
        Assert.Contains("row 1 value", writer.ToString());
        Int32 nValue = 7;
        Assert.Equal(1, manager.GetItemValueInt(0, 0, &nValue));
        Assert.Equal(7, nValue);
    }

    [Fact]
    public void MainNeedsTwoArgumentsAndFindsNoTableWithoutServer()
    {
        Assert.Equal(2, MfcSmoApp.Main(new string[0]));
        // Expects 1, the not-found code, because FindLocalTable gives 0 when connecting throws or
        // the table is absent.
        Assert.Equal(1, MfcSmoApp.Main(new[] { "master", "t" }));
    }
}

public class CCommonSmoManagerTests
{
    [Fact]
    public void LocalServerStaysUnconnectedWithoutServer()
    {
        CCommonSmoManager manager = new CCommonSmoManager();
        Assert.False(manager.CheckIfLocalServerConnected());
        Assert.Equal(0, manager.FindLocalTable());
        Assert.False(manager.CheckIfLocalServerConnected());
        manager.Dispose();
    }
}
