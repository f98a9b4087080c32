using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EnvDTE
{
    /// <summary>Represents the projects in the solution.</summary>
    [ComImport]
    [DefaultMember("Item")]
    [TypeIdentifier]
    [Guid("E3EC0ADD-31B3-461F-8303-8A5E6931257A")]
    public interface Projects : IEnumerable
    {
        /// <summary>Creates a new enumerator.</summary>
        /// <returns>Type: <see cref="T:System.Collections.IEnumerator"></see>
        ///The enumerator.</returns>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }

    /// <summary>Contains the properties of an object in the Automation object model.</summary>
    [ComImport]
    [DefaultMember("Item")]
    [TypeIdentifier]
    [Guid("4CC8CCF5-A926-4646-B17F-B4940CAED472")]
    public interface Properties : IEnumerable
    {
        /// <summary>Gets an indexed element from a generic collection object.</summary>
        /// <returns>Type: <see cref="T:EnvDTE.Property"></see>
        ///Interface.</returns>
        /// <param name="index">Type: <see cref="T:System.Object"></see>
        ///The object that contains the element to be retrieved.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        Property Item([In][MarshalAs(UnmanagedType.Struct)] object index);
    }

    /// <summary>Represents a property in the Automation object model.</summary>
    [Guid("7B988E06-2581-485E-9322-04881E0600D0")]
    [ComImport]
    [DefaultMember("Value")]
    [TypeIdentifier]
    public interface Property
    {
        /// <summary>Sets or retrieves the value of the current object.</summary>
        /// <returns>Type: <see cref="T:System.Object"></see>
        ///Object.</returns>
        [DispId(0)]
        object Value { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
    }

    /// <summary>Provides properties and methods to the Selection object.</summary>
    [ComImport]
    [DefaultMember("Name")]
    [TypeIdentifier]
    [Guid("049D2CDF-3731-4CB6-A233-BE97BCE922D3")]
    public interface SelectedItem
    {
        /// <summary>Gets the associated Project object.</summary>
        /// <returns>Type: <see cref="T:EnvDTE.Project"></see>
        ///Interface.</returns>
        [DispId(3)]
        Project Project { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>Gets a ProjectItem object involved in the current selection.</summary>
        /// <returns>Type: <see cref="T:EnvDTE.ProjectItem"></see>
        ///Interface.</returns>
        [DispId(4)]
        ProjectItem ProjectItem { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>Retrieves selected items in the Environment from a Selection object.</summary>
    [TypeIdentifier]
    [ComImport]
    [DefaultMember("Item")]
    [Guid("6CAA67CF-43AE-4184-AAAB-0200DDF6B240")]
    public interface SelectedItems : IEnumerable
    {
        /// <summary>Gets an indexed element from a generic collection object.</summary>
        /// <returns>Type: <see cref="T:EnvDTE.SelectedItem"></see>
        ///Interface.</returns>
        /// <param name="index">Type: <see cref="T:System.Object"></see>
        ///The object that contains the element to be retrieved.</param>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        SelectedItem Item([In][MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>Creates a new enumerator.</summary>
        /// <returns>Type: <see cref="T:System.Collections.IEnumerator"></see>
        ///The enumerator.</returns>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>Gets a value indicating the number of objects contained in the collection.</summary>
        /// <returns>Type: <see cref="T:System.Int32"></see>
        ///Int32.</returns>
        [DispId(1)]
        int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
    }

    /// <summary>Provides attributes, properties, and methods for building a Microsoft Visual Studio solution. </summary>
    [Guid("A3C1C40C-9218-4D4C-9DAA-075F64F6922C")]
    [ComImport]
    [TypeIdentifier]
    public interface SolutionBuild
    {
        /// <summary>Gets the current state of solution build actions.</summary>
        /// <returns>Type: <see cref="T:EnvDTE.vsBuildState"></see>
        ///vsBuildState</returns>
        vsBuildState BuildState { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        /// <summary>Sets or retrieves the startup project build configuration(s) for the current solution.</summary>
        /// <returns>Type: <see cref="T:System.Object"></see>
        ///Object.</returns>
        [DispId(7)]
        object StartupProjects { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
    }

    /// <summary>Controls the status bar in the development environment.</summary>
    [TypeIdentifier]
    [ComImport]
    [Guid("C34301A1-3EF1-41D8-932A-FEA4A8A8CE0C")]
    [DefaultMember("Text")]
    public interface StatusBar
    {
        /// <summary>Sets the text for the development environment status bar.</summary>
        /// <returns>Type: <see cref="T:System.String"></see>
        ///String</returns>
        string Text { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>Serves as a base object for selection-oriented objects in the development environment.</summary>
    [ComImport]
    [DefaultMember("Text")]
    [TypeIdentifier]
    [Guid("1FA0E135-399A-4D2C-A4FE-D21E2480F921")]
    public interface TextSelection
    {
        /// <summary>Sets or retrieves the selected text.</summary>
        /// <returns>Type: <see cref="T:System.String"></see>
        ///The selected text.</returns>
        [DispId(0)]
        string Text { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>Moves the selection to the the start of the document.</summary>
        /// <param name="Extend">Optional.Type: <see cref="T:System.Boolean"></see>
        ///true to include the text between the current location and the start of the document in the selection; false to only move the start of the selection. The default value is false.</param>
        [DispId(29)]
        void StartOfDocument([In] bool Extend = false);
        /// <summary>Inserts the supplied text at the current cursor position according to the provided insert flags.</summary>
        /// <param name="Text">Required. Type: <see cref="T:System.String"></see>
        ///The text to insert.</param>
        /// <param name="Flags">Optional.Type: <see cref="T:System.Int32"></see>
        ///Bitmask of insert flags that determines how the inserted text is selected.</param>
        [DispId(35)]
        void Insert([In][MarshalAs(UnmanagedType.BStr)] string Text, [In] int Flags = 1);


        /// <summary>Selects all of the text in the active window.</summary>
        [DispId(47)]
        void SelectAll();
    }

    /// <summary>Represents a window and, through the Kind property and the Type method, can return specific windows.</summary>
    [DefaultMember("Caption")]
    [ComImport]
    [TypeIdentifier]
    [Guid("0BEAB46B-4C07-4F94-A8D7-1626020E4E53")]
    public interface Window
    {
        /// <summary>Returns the Document object associated with the current window.</summary>
        /// <returns>Type: <see cref="T:EnvDTE.Document"></see>
        ///Interface.</returns>
        [DispId(128)]
        Document Document { [DispId(128)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>Manages the open solution through the DTE automation object.</summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("26F6CC4B-7A48-4E4D-8AF5-9E960232E05F")]
    [DefaultMember("Item")]
    public interface _Solution : IEnumerable
    {
        /// <summary>Gets the object used to build the solution.</summary>
        /// <returns>Type: <see cref="T:EnvDTE.SolutionBuild"></see>
        ///Interface.</returns>
        [DispId(38)]
        SolutionBuild SolutionBuild { [DispId(38)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>Gets the collection of projects in the solution.</summary>
        /// <returns>Type: <see cref="T:EnvDTE.Projects"></see>
        ///Interface.</returns>
        [DispId(41)]
        Projects Projects { [DispId(41)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>Occurs before any build action begins.</summary>
    /// <param name="Scope">Determines the extent of the actual build action, such as whether it applies to a single item or an entire solution. </param>
    /// <param name="Action">The action being taken, such as build, rebuild, or deploy.</param>
    [TypeIdentifier("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE._dispBuildEvents_OnBuildBeginEventHandler")]
    public delegate void _dispBuildEvents_OnBuildBeginEventHandler(vsBuildScope Scope, vsBuildAction Action);

    /// <summary>Occurs after every build action is completed.</summary>
    /// <param name="Scope">Determines the extent of the actual build action, such as whether it applies to a single item or an entire solution. </param>
    /// <param name="Action">The action being taken, such as build, rebuild, or deploy.</param>
    [TypeIdentifier("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE._dispBuildEvents_OnBuildDoneEventHandler")]
    public delegate void _dispBuildEvents_OnBuildDoneEventHandler(vsBuildScope Scope, vsBuildAction Action);

    /// <summary>Occurs after every build configuration finishes.</summary>
    /// <param name="Project">The Project object in whose built configuration is done. </param>
    /// <param name="ProjectConfig">The built project configuration. </param>
    /// <param name="Platform">The build platform. </param>
    /// <param name="SolutionConfig">The built solution configuration.</param>
    /// <param name="Success">true if the previous build finished successfully; otherwise false.</param>
    [TypeIdentifier("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE._dispBuildEvents_OnBuildProjConfigDoneEventHandler")]
    public delegate void _dispBuildEvents_OnBuildProjConfigDoneEventHandler([MarshalAs(UnmanagedType.BStr)] string Project, [MarshalAs(UnmanagedType.BStr)] string ProjectConfig, [MarshalAs(UnmanagedType.BStr)] string Platform, [MarshalAs(UnmanagedType.BStr)] string SolutionConfig, bool Success);


    /// <summary>Occurs when a document is saved.</summary>
    /// <param name="Document">Document being saved.</param>
    [TypeIdentifier("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE._dispDocumentEvents_DocumentSavedEventHandler")]
    public delegate void _dispDocumentEvents_DocumentSavedEventHandler([In][MarshalAs(UnmanagedType.Interface)] Document Document);


    /// <summary>Determines the action being taken during a build.</summary>
    [Guid("FA7FA702-EFAD-4895-A95A-D4ECB383BF7D")]
    [TypeIdentifier("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.vsBuildAction")]
    public enum vsBuildAction
    {
        /// <summary>Build action. </summary>
        vsBuildActionBuild = 1,
        /// <summary>Rebuild all action. </summary>
        vsBuildActionRebuildAll = 2,
        /// <summary>Clean action. </summary>
        vsBuildActionClean = 3,
        /// <summary>Deploy action. </summary>
        vsBuildActionDeploy = 4,
    }

    /// <summary>Determines the extent of the actual build action.</summary>
    [TypeIdentifier("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.vsBuildScope")]
    [Guid("FA7FA701-EFAD-4895-A95A-D4ECB383BF7D")]
    public enum vsBuildScope
    {
        /// <summary>Applies to the entire solution build. </summary>
        vsBuildScopeSolution = 1,
        /// <summary>Applies to a batch made up of multiple builds.</summary>
        vsBuildScopeBatch = 2,
        /// <summary>Applies to a single project.</summary>
        vsBuildScopeProject = 3,
    }

    /// <summary>Determines the current state of the solution build.</summary>
    [Guid("16386F0E-4AD2-41B8-8D6F-7FF230AE1D17")]
    [TypeIdentifier("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.vsBuildState")]
    public enum vsBuildState
    {
        /// <summary>Build has not yet started.</summary>
        vsBuildStateNotStarted = 1,
        /// <summary>Build state is in progress.</summary>
        vsBuildStateInProgress = 2,
        /// <summary>Build has completed.</summary>
        vsBuildStateDone = 3,
    }

    /// <summary>
    /// No-PIA embedded copy of the code-model element kind enumeration. The two TypeIdentifier
    /// arguments give the scope and full type name that the runtime uses to treat this local enum
    /// as equivalent to every other embedded copy carrying the same pair. Changing either string
    /// breaks that equivalence, and values passed between assemblies stop matching. Unlike the
    /// build enums above, this one carries no Guid attribute, so the TypeIdentifier pair alone ties
    /// it to the other copies.
    /// </summary>
    [TypeIdentifier("80cc9f66-e7d8-4ddd-85b6-d9e6cd0e93e2", "EnvDTE.vsCMElement")]
    public enum vsCMElement
    {
        /// <summary>
        /// The numbers cross the COM boundary as plain integers and are compared by value, not by
        /// name. Every member must keep exactly the number it has here. Renumbering, reordering
        /// with implicit values, or inserting a member in the middle would make a kind reported by
        /// the IDE decode as a different member on this side. The list runs contiguously from 0 to
        /// 39 with no gaps or duplicates, and 0 is the default value of an uninitialised field of
        /// this type. A C# enum holds any int, so a kind outside 0 to 39 can still arrive unchanged
        /// and will match none of the named members. A switch over this type therefore needs a
        /// default branch.
        /// </summary>
        vsCMElementOther = 0,
        /// <summary>
        /// Class and Struct are separate kinds, 1 and 11, so code that handles both must test both
        /// values.
        /// </summary>
        vsCMElementClass = 1,
        /// <summary>
        /// Function and Property are separate kinds, 2 and 4, so an accessor-bearing member reports
        /// 4, not 2.
        /// </summary>
        vsCMElementFunction = 2,
        vsCMElementVariable = 3,
        vsCMElementProperty = 4,
        vsCMElementNamespace = 5,
        vsCMElementParameter = 6,
        vsCMElementAttribute = 7,
        /// <summary>
        /// Interface is 8, well apart from Class at 1, so a range check such as value &lt;= 5 does
        /// not cover every type-like kind.
        /// </summary>
        vsCMElementInterface = 8,
        vsCMElementDelegate = 9,
        vsCMElementEnum = 10,
        vsCMElementStruct = 11,
        vsCMElementUnion = 12,
        /// <summary>
        /// The statement kinds, 13 to 19, follow the declaration kinds. Code that treats everything
        /// above a given number as a statement would also catch the later declaration kinds, such
        /// as 23 and 24.
        /// </summary>
        vsCMElementLocalDeclStmt = 13,
        vsCMElementFunctionInvokeStmt = 14,
        vsCMElementPropertySetStmt = 15,
        vsCMElementAssignmentStmt = 16,
        vsCMElementInheritsStmt = 17,
        vsCMElementImplementsStmt = 18,
        vsCMElementOptionStmt = 19,
        vsCMElementVBAttributeStmt = 20,
        vsCMElementVBAttributeGroup = 21,
        vsCMElementEventsDeclaration = 22,
        vsCMElementUDTDecl = 23,
        vsCMElementDeclareDecl = 24,
        vsCMElementDefineStmt = 25,
        vsCMElementTypeDef = 26,
        vsCMElementIncludeStmt = 27,
        vsCMElementUsingStmt = 28,
        vsCMElementMacro = 29,
        vsCMElementMap = 30,
        vsCMElementIDLImport = 31,
        vsCMElementIDLImportLib = 32,
        vsCMElementIDLCoClass = 33,
        vsCMElementIDLLibrary = 34,
        vsCMElementImportStmt = 35,
        vsCMElementMapEntry = 36,
        vsCMElementVCBase = 37,
        /// <summary>
        /// Event is 38, far from Delegate at 9, so the two need separate checks even when handled
        /// alike.
        /// </summary>
        vsCMElementEvent = 38,
        /// <summary>
        /// This is the highest defined value. Any new member would have to take 40 or above so that
        /// no existing number shifts.
        /// </summary>
        vsCMElementModule = 39,
    }
}
