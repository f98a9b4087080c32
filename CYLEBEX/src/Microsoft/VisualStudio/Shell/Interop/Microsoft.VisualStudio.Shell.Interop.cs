/*
 * Declares the COM interfaces for Visual Studio's threaded wait dialog. CreateInstance on the
 * factory yields an IVsThreadedWaitDialog2, StartWaitDialog then shows the dialog, and
 * EndWaitDialog closes it. Because every method is PreserveSig, failures come back as an HRESULT
 * int instead of throwing, so callers must check the result.
 */
namespace Microsoft.VisualStudio.Shell.Interop
{
using System.Runtime.InteropServices;
[ComImport()]
[TypeIdentifier()]
[Guid("88194D8B-88DA-4C33-A2C6-15140626E222")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVsThreadedWaitDialog2
{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
int StartWaitDialog([In, MarshalAs(UnmanagedType.LPWStr)] string szWaitCaption, [In, MarshalAs(UnmanagedType.LPWStr)] string szWaitMessage, [In, MarshalAs(UnmanagedType.LPWStr)] string szProgressText, [In, MarshalAs(UnmanagedType.Struct)] object varStatusBmpAnim, [In, MarshalAs(UnmanagedType.LPWStr)] string szStatusBarText, [In] int iDelayToShowDialog, [In] bool fIsCancelable, [In] bool fShowMarqueeProgress);

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
int EndWaitDialog(out int pfCanceled);
}
[ComImport()]
[TypeIdentifier()]
[Guid("D10D92B6-D073-456F-8A26-B63811202B21")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IVsThreadedWaitDialogFactory
{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
int CreateInstance([MarshalAs(UnmanagedType.Interface)] out IVsThreadedWaitDialog2 ppIVsThreadedWaitDialog);
}
}
