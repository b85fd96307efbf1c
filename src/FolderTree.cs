using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace Graph_Magics
{
  /// <summary>
  /// Thin P/Invoke wrapper over the Windows shell for special-folder locations, paths and small
  /// icons used by the folder tree. PIDLs are passed around as IntPtr, the size of a pointer.
  /// </summary>
  public class FolderTree
  {
    public enum CSIDL: int
    {
      CSIDL_DESKTOP                 = 0x0000,
      CSIDL_INTERNET                = 0x0001,
      CSIDL_PROGRAMS                = 0x0002,
      CSIDL_CONTROLS                = 0x0003,
      CSIDL_PRINTERS                = 0x0004,
      CSIDL_PERSONAL                = 0x0005,
      CSIDL_FAVORITES               = 0x0006,
      CSIDL_STARTUP                 = 0x0007,
      CSIDL_RECENT                  = 0x0008,
      CSIDL_SENDTO                  = 0x0009,
      CSIDL_BITBUCKET               = 0x000a,
      CSIDL_STARTMENU               = 0x000b,
      CSIDL_DESKTOPDIRECTORY        = 0x0010,
      CSIDL_DRIVES                  = 0x0011,
      CSIDL_NETWORK                 = 0x0012,
      CSIDL_NETHOOD                 = 0x0013,
      CSIDL_FONTS                   = 0x0014,
      CSIDL_TEMPLATES               = 0x0015,
      CSIDL_COMMON_STARTMENU        = 0x0016,
      CSIDL_COMMON_PROGRAMS         = 0x0017,
      CSIDL_COMMON_STARTUP          = 0x0018,
      CSIDL_COMMON_DESKTOPDIRECTORY = 0x0019,
      CSIDL_APPDATA                 = 0x001a,
      CSIDL_PRINTHOOD               = 0x001b,
      CSIDL_ALTSTARTUP              = 0x001d,       
      CSIDL_COMMON_ALTSTARTUP       = 0x001e,       
      CSIDL_COMMON_FAVORITES        = 0x001f,
      CSIDL_INTERNET_CACHE          = 0x0020,
      CSIDL_COOKIES                 = 0x0021,
      CSIDL_HISTORY                 = 0x0022
    };
    
    public enum SHGFI : int
    {
      SHGFI_ICON              =   0x000000100, 
      SHGFI_DISPLAYNAME       =   0x000000200, 
      SHGFI_TYPENAME          =   0x000000400, 
      SHGFI_ATTRIBUTES        =   0x000000800, 
      SHGFI_ICONLOCATION      =   0x000001000, 
      SHGFI_EXETYPE           =   0x000002000, 
      SHGFI_SYSICONINDEX      =   0x000004000, 
      SHGFI_LINKOVERLAY       =   0x000008000,  
      SHGFI_SELECTED          =   0x000010000,
      SHGFI_ATTR_SPECIFIED    =   0x000020000,
      SHGFI_LARGEICON         =   0x000000000,
      SHGFI_SMALLICON         =   0x000000001,
      SHGFI_OPENICON          =   0x000000002, 
      SHGFI_SHELLICONSIZE     =   0x000000004,  
      SHGFI_PIDL              =   0x000000008,  
      SHGFI_USEFILEATTRIBUTES =   0x000000010,
    }

    public struct SHFILEINFO
    {
      public SHFILEINFO(bool b)
      {
        hIcon          = IntPtr.Zero;
        iIcon          = 0;
        dwAttributes   = 0;
        szDisplayName  = "";
        szTypeName     = "";
      }
    
      public IntPtr hIcon;
      public int    iIcon; 
      public int    dwAttributes;
      [MarshalAs(UnmanagedType.ByValTStr,SizeConst=260)]
      public string szDisplayName;
      [MarshalAs(UnmanagedType.ByValTStr,SizeConst=80)]
      public string szTypeName;
    }
    
    [DllImport("shell32.dll")]
    private static extern int ExtractIconEx(
        string lpszFile, int nIconIndex, IntPtr[] phiconLarge,
        IntPtr[] phiconSmall, int nIcons);
    
    [DllImport("shell32.dll")]
    private static extern int SHGetFileInfo(string pszPath,
                              int dwFileAttributes,
                              out SHFILEINFO psfi,
                              int cbfileInfo,
                              SHGFI uFlags);
    [DllImport("shell32.dll")]
    private static extern int SHGetFileInfo(IntPtr pszPath,
                              int dwFileAttributes,
                              out SHFILEINFO psfi,
                              int cbfileInfo,
                              SHGFI uFlags);
    
    [DllImport("shell32.dll")]
    private static extern int SHGetSpecialFolderLocation(
       IntPtr hWnd,
       int nFolder,
       out IntPtr ppidl);
  
    [DllImport("Shell32.DLL")]
    public static extern Int32 SHGetPathFromIDList(IntPtr pidl, 
        System.Text.StringBuilder Path); 
  
    [DllImport("ole32.dll")] 
    private static extern void CoTaskMemFree(IntPtr pvoid);

    /// <summary>Frees an icon handle that the shell returned.</summary>
    [DllImport("user32.dll")]
    public static extern bool DestroyIcon(IntPtr hIcon);

    /// <summary>
    /// Returns the PIDL of a special folder, or IntPtr.Zero when the shell call fails. The caller
    /// owns the returned PIDL and must free it with CoTaskMemFree.
    /// </summary>
    public static IntPtr SpecFolderPIDL(CSIDL Folder)
    {
      IntPtr pidl;
      int res;
    
      res = SHGetSpecialFolderLocation(IntPtr.Zero, (int)Folder, out pidl);
      if (res == 0) 
        return pidl; 
      else 
        return IntPtr.Zero;
    }

    
    /// <summary>
    /// Resolves a PIDL to a file-system path, fetching the PIDL for Folder only when pidl is
    /// IntPtr.Zero. Returns "" for virtual folders with no path, and always frees the PIDL it used,
    /// so a passed-in pidl must not be used afterwards.
    /// </summary>
    public static string SpecFolder(CSIDL Folder, IntPtr pidl)
    {
      IntPtr usedPidl;
      int res;
      
      if (pidl == IntPtr.Zero)
        usedPidl = SpecFolderPIDL(Folder);
      else 
        usedPidl = pidl;

      // The buffer must hold MAX_PATH characters because SHGetPathFromIDList writes up to that
      // many without being told the size.
      System.Text.StringBuilder wPath = new System.Text.StringBuilder (MAX_PATH);
      string str = "";
      if (usedPidl != IntPtr.Zero)
      {
        res = SHGetPathFromIDList(usedPidl, wPath);
        if (res != 0) str = wPath.ToString(); 
      }
      CoTaskMemFree(usedPidl);
      return str; 
    }


    public const int MAX_PATH = 260; 
    public const int NOERROR  = 0; 


    
    /// <summary>
    /// The PIDL overload also requests SHGFI_DISPLAYNAME, because special folders take their node
    /// text from szDisplayName.
    /// </summary>
    public static SHFILEINFO GetIcon(IntPtr pidl, bool selected)
    {
      SHFILEINFO info = new SHFILEINFO(true);
      int cbFileInfo = Marshal.SizeOf(info);
      SHGFI flags = SHGFI.SHGFI_ICON | SHGFI.SHGFI_DISPLAYNAME |
                    SHGFI.SHGFI_PIDL | SHGFI.SHGFI_SMALLICON |
                    (selected ? SHGFI.SHGFI_OPENICON : 0);
    
      // 256 is passed as file attributes, but SHGFI_USEFILEATTRIBUTES is not set, so the shell
      // ignores it. The return value is not checked; on failure info keeps its zeroed fields.
      SHGetFileInfo(pidl, 256, out info, cbFileInfo, flags);
      return info;
    }

    /// <summary>
    /// The path overload asks only for the icon; callers take node text from the path itself.
    /// </summary>
    public static SHFILEINFO GetIcon(string pidl, bool selected)
    {
      SHFILEINFO info = new SHFILEINFO(true);
      int cbFileInfo = Marshal.SizeOf(info);
      SHGFI flags = SHGFI.SHGFI_ICON | SHGFI.SHGFI_SMALLICON |
                    (selected ? SHGFI.SHGFI_OPENICON : 0);
    
      SHGetFileInfo(pidl, 256, out info, cbFileInfo, flags);
      return info;
    }

    public static System.Drawing.Icon GetDesktopIcon()
    {
      IntPtr[] phiconLarge = new IntPtr[1];
      IntPtr[] phiconSmall = new IntPtr[1];
      // SystemDirectory has no trailing separator, so Path.Combine puts one before "shell32.dll".
      // The shell fills the arrays given, one handle each.
      int cnt = ExtractIconEx(Path.Combine(System.Environment.SystemDirectory, "shell32.dll"), 32, phiconLarge, phiconSmall, 1);
      return System.Drawing.Icon.FromHandle(phiconSmall[0]);

    }
  }
}
