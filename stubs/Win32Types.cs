// Stand-ins for the Win32, MFC and ATL types that the program passes by value and by pointer.
// They are not the real headers: each holds only what this program reads.

/// <summary>MFC CString: a pointer to its NUL-terminated UTF-16 text.</summary>
internal unsafe struct CString
{
    public char* m_pszData;
}

internal struct _SYSTEMTIME { }

internal struct tagCOPYDATASTRUCT { }

namespace ATL
{
    internal struct COleDateTime { }
}
