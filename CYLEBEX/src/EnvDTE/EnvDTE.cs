/*
 * Declares the Visual Studio automation interfaces this program uses to read and change projects.
 * Each is marked ComImport and TypeIdentifier, so the runtime treats it as the same type as the
 * host's interface with the matching GUID, and no separate interop assembly is needed. A caller
 * starts at a Project and moves from there to its ProjectItems, its Properties or its
 * ConfigurationManager. ConfigurationRow returns a Configurations collection, whose Item gives a
 * Configuration with its own Properties. Properties.Item gives a Property whose Value is read or
 * written as a VARIANT.
 */
namespace EnvDTE
{
/// <summary>
/// A single configuration: its Properties getter is dispatched as DispId 7 and comes back as an
/// interface pointer.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeIdentifierAttribute()]
[System.Runtime.InteropServices.GuidAttribute("90813589-FE21-4AA4-A2E5-053FD274E980")]
public interface Configuration
{
EnvDTE.Properties Properties
{
[System.Runtime.InteropServices.DispIdAttribute(7)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
get;
}
}
/// <summary>
/// DefaultMember("Item") makes Item the default member for late-bound callers. The IEnumerable base
/// lets a caller iterate the collection with foreach.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Reflection.DefaultMemberAttribute("Item")]
[System.Runtime.InteropServices.TypeIdentifierAttribute()]
[System.Runtime.InteropServices.GuidAttribute("9043FDA1-345B-4364-900F-BC8598EB8E4F")]
public interface ConfigurationManager : System.Collections.IEnumerable
{
/// <summary>
/// Takes a configuration name, marshalled as a BSTR, and returns the Configurations collection the
/// host gives for that name.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.InteropServices.DispIdAttribute(4)]
EnvDTE.Configurations ConfigurationRow([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
}
[System.Runtime.InteropServices.GuidAttribute("B6B4C8D6-4D27-43B9-B45C-52BD16B6BA38")]
[System.Reflection.DefaultMemberAttribute("Item")]
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeIdentifierAttribute()]
public interface Configurations : System.Collections.IEnumerable
{
/// <summary>
/// The index is marshalled as UnmanagedType.Struct, which is a VARIANT. A boxed number or a string
/// can therefore be passed, and the host decides which it accepts.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.InteropServices.DispIdAttribute(0)]
EnvDTE.Configuration Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object index);
}
/// <summary>
/// The root of navigation. Its getters return the file name, the owning DTE, the items, the
/// properties, a late-bound object and the configuration manager.
/// </summary>
[System.Runtime.InteropServices.GuidAttribute("866311E6-C887-4143-9833-645F5B93F6F1")]
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeIdentifierAttribute()]
[System.Reflection.DefaultMemberAttribute("Name")]
public interface Project
{
string FileName
{
[System.Runtime.InteropServices.DispIdAttribute(109)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
get;
}
EnvDTE.DTE DTE
{
[System.Runtime.InteropServices.DispIdAttribute(200)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
get;
}
EnvDTE.ProjectItems ProjectItems
{
[System.Runtime.InteropServices.DispIdAttribute(202)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
get;
}
EnvDTE.Properties Properties
{
[System.Runtime.InteropServices.DispIdAttribute(203)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
get;
}
/// <summary>
/// Marshalled as IDispatch, so the result is a late-bound COM object. The caller must cast it to a
/// more specific interface to use it.
/// </summary>
object Object
{
[System.Runtime.InteropServices.DispIdAttribute(205)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
get;
}
EnvDTE.ConfigurationManager ConfigurationManager
{
[System.Runtime.InteropServices.DispIdAttribute(213)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
get;
}
}
/// <summary>
/// A file, folder or other entry inside a project. Its ProjectItems getter lets a caller walk
/// nested items recursively.
/// </summary>
[System.Runtime.InteropServices.GuidAttribute("0B48100A-473E-433C-AB8F-66B9739AB620")]
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeIdentifierAttribute()]
public interface ProjectItem
{
/// <summary>
/// In C# this is an indexer, but IndexerName gives it the COM name FileNames, at DispId 11. For
/// example, item[1] calls FileNames(1) and returns that path as a BSTR.
/// </summary>
[System.Runtime.CompilerServices.IndexerNameAttribute("FileNames")]
string this[[System.Runtime.InteropServices.In] short index]
{
[System.Runtime.InteropServices.DispIdAttribute(11)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
get;
}
EnvDTE.Properties Properties
{
[System.Runtime.InteropServices.DispIdAttribute(56)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
get;
}
/// <summary>
/// Kind is a BSTR string that identifies what sort of item this is.
/// </summary>
string Kind
{
[System.Runtime.InteropServices.DispIdAttribute(201)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
get;
}
EnvDTE.ProjectItems ProjectItems
{
[System.Runtime.InteropServices.DispIdAttribute(203)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
get;
}
}
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeIdentifierAttribute()]
[System.Runtime.InteropServices.GuidAttribute("8E2F1269-185E-43C7-8899-950AD2769CCF")]
[System.Reflection.DefaultMemberAttribute("Item")]
public interface ProjectItems : System.Collections.IEnumerable
{
/// <summary>
/// DispId -4 is the standard enumerator slot. The custom marshaler turns the COM IEnumVARIANT into
/// a .NET IEnumerator, and the new modifier hides the inherited GetEnumerator so that foreach uses
/// this marshalled version.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(-4)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
new System.Collections.IEnumerator GetEnumerator();
/// <summary>
/// Adds an existing file, whose path is passed as a BSTR, to this collection and returns the
/// ProjectItem the host creates for it.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.InteropServices.DispIdAttribute(202)]
EnvDTE.ProjectItem AddFromFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
}
[System.Runtime.InteropServices.TypeIdentifierAttribute()]
[System.Runtime.InteropServices.GuidAttribute("4CC8CCF5-A926-4646-B17F-B4940CAED472")]
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Reflection.DefaultMemberAttribute("Item")]
public interface Properties : System.Collections.IEnumerable
{
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
[System.Runtime.InteropServices.DispIdAttribute(0)]
EnvDTE.Property Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object index);
}
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.TypeIdentifierAttribute()]
[System.Runtime.InteropServices.GuidAttribute("7B988E06-2581-485E-9322-04881E0600D0")]
[System.Reflection.DefaultMemberAttribute("Value")]
public interface Property
{
/// <summary>
/// The getter and the setter share DispId 0, the default member, which matches
/// DefaultMember("Value"). Both marshal through a VARIANT, so the value arrives boxed and must be
/// cast by the caller.
/// </summary>
object Value
{
[System.Runtime.InteropServices.DispIdAttribute(0)]
[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
get;
[System.Runtime.InteropServices.DispIdAttribute(0)]
[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
set;
}
}
}
