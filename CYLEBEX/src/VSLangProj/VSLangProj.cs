/*
 * Declares the COM interfaces for language project automation. VSProject exposes its References
 * and its owning EnvDTE.Project. References.Add takes an assembly path and returns the new
 * Reference, whose CopyLocal can then be read or changed.
 */
namespace VSLangProj
{
[System.Runtime.InteropServices.GuidAttribute("35D6FB50-35B6-4C81-B91C-3930B0D95386")]
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeIdentifierAttribute()]
public interface Reference
{
/// <summary>
/// The getter and the setter use the same DispId 17, so COM sees them as one property. Setting it
/// changes the reference in the host project.
/// </summary>
bool CopyLocal
{
[System.Runtime.InteropServices.DispIdAttribute(17)]
get;
[System.Runtime.InteropServices.DispIdAttribute(17)]
[param: System.Runtime.InteropServices.In]
set;
}
}
[System.Runtime.InteropServices.TypeIdentifierAttribute()]
[System.Reflection.DefaultMemberAttribute("Item")]
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("B8758EE4-0553-4BC9-8432-440449D35C14")]
public interface References : System.Collections.IEnumerable
{
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.InteropServices.DispIdAttribute(6)]
VSLangProj.Reference Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath);
}
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("2CFB826F-F6BF-480D-A546-95A0381CC411")]
[System.Runtime.InteropServices.TypeIdentifierAttribute()]
public interface VSProject
{
VSLangProj.References References
{
[System.Runtime.InteropServices.DispIdAttribute(1)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
get;
}
/// <summary>
/// Links back to the EnvDTE.Project this language project belongs to, so a caller can move between
/// the two interface sets.
/// </summary>
EnvDTE.Project Project
{
[System.Runtime.InteropServices.DispIdAttribute(4)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
get;
}
}
}
