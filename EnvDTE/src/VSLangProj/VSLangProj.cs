using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VSLangProj
{
    /// <summary>Contains the references of a project.</summary>
    [DefaultMember("Item")]
    [TypeIdentifier]
    [ComImport]
    [Guid("B8758EE4-0553-4BC9-8432-440449D35C14")]
    public interface References : IEnumerable
    {
        /// <summary>Creates a new reference object and adds it to the collection.</summary>
        /// <returns>Type: <see cref="T:VSLangProj.Reference"></see>
        ///A Reference object representing the added reference.</returns>
        /// <param name="bstrPath">Type: <see cref="T:System.String"></see>
        ///A string value representing the file path of the component to add. This is specified as a fully qualified URL or a simple path, which may be either relative or absolute.</param>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Reference Add([In][MarshalAs(UnmanagedType.BStr)] string bstrPath);
    }

    /// <summary>Provides access to the references of a managed project.</summary>
    [Guid("2CFB826F-F6BF-480D-A546-95A0381CC411")]
    [ComImport]
    [TypeIdentifier]
    public interface VSProject
    {
        /// <summary>Returns the collection of all references for current project.</summary>
        /// <returns>Type: <see cref="T:VSLangProj.References"></see>
        ///References.</returns>
        [DispId(1)]
        References References { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>Represents an item in a managed project.</summary>
    [Guid("89FF44C6-979D-49B6-AF56-EC9509001DE4")]
    [ComImport]
    [TypeIdentifier]
    public interface VSProjectItem
    {
        /// <summary>Runs the custom tool for this project item.</summary>
        [DispId(4)]
        void RunCustomTool();
    }
}
