namespace EnvDTE {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>Contains the definition of an add-in.</summary>
    [ComImport()]
    [Guid("53A87FA1-CE93-48BF-958B-C6DA793C5028")]
    [DefaultMember("Description")]
    [TypeIdentifier()]
    public interface AddIn {
        
        /// <summary>Gets a description of the extensibility component.</summary>
        [DispId(0)]
        string Description {
            // The runtime supplies these accessors, and the order of members here must follow the
            // COM interface's slot order, so members must not be reordered or inserted between.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The string is sent to COM as a BSTR and only passed in; changes the callee makes to
            // it are not copied back.
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>Gets the **AddIns** collection object of which an add-in is a member.</summary>
        [DispId(2)]
        AddIns Collection { [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }
        
        /// <summary>
        /// DispId 1 and 5 are skipped; each DispId must match the value COM assigns, not a running
        /// count.
        /// </summary>
        [DispId(3)]
        string ProgID { [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }
        
        /// <summary>
        /// This string property has the same name as the System.Guid type, so write the full name
        /// when that type is needed in this file.
        /// </summary>
        [DispId(4)]
        string Guid { [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }
        
        /// <summary>Gets or sets a value that determines whether an add-in is currently loaded.</summary>
        [DispId(6)]
        bool Connected {
            // Setting this property loads or unloads the add-in in the IDE; it does not just store
            // a flag.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>Gets the add-in's extensibility object.</summary>
        [DispId(7)]
        object Object {
            // Marshaled as IDispatch, so callers can reach the returned object only through late
            // binding or a cast to an interface it implements.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>Gets the top-level **DTE** object.</summary>
        [DispId(301)]
        DTE DTE { [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }
        
        /// <summary>Gets the file name of an add-in.</summary>
        [DispId(302)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }
        
        /// <summary>Removes an item from the member collection.</summary>
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();
        
        /// <summary>Gets the path to an add-in's satellite .DLL.</summary>
        [DispId(304)]
        string SatelliteDllPath { [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }
    }
    
    /// <summary>Contains a collection of add-ins.</summary>
    [ComImport()]
    [Guid("50590801-D13E-4404-80C2-5CA30A4D0EE8")]
    [DefaultMember("Item")]
    [TypeIdentifier()]
    public interface AddIns : System.Collections.IEnumerable {
        
        /// <summary>Returns a single add-in that can be indexed by either number or string.</summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        AddIn Item([In()] [MarshalAs(UnmanagedType.Struct)] object index);
    }
}
