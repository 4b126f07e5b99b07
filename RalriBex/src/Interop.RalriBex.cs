/*
 * Declares .NET bindings for a COM image-composing component. Creating DALRIVIKImgComposerClass
 * creates the COM object, and its bodiless methods forward each call to that object. A caller
 * passes a source to RegisterTask, which returns an int, and then polls GetEvent with a wait in
 * milliseconds, reading the returned enum and the two out values. Cancel takes one registration ID
 * and CancelAll takes none.
 */
#pragma warning disable 1591

namespace RalriBex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops a class interface being generated, so COM sees this helper
    /// only through the interface it implements.
    /// </summary>
    [TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ICDCImgComposerEvents_SinkHelper : _ICDCImgComposerEvents
    {
        /// <summary>
        /// Field: "m_dwCookie" - Type: System.Int32.
        /// </summary>
        public int m_dwCookie;

        internal _ICDCImgComposerEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }// end of class: _ICDCImgComposerEvents_SinkHelper

    /// <summary>
    /// With ComImport and this Guid, new goes to COM to create the object. The source-interface
    /// list ends in a double null.
    /// </summary>
    [ComImport()]
    [GuidAttribute("263FD27A-F6E3-4E36-9E12-974FBF006FD3")]
    [ComSourceInterfaces("RalriBex._ICDCImgComposerEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DALRIVIKImgComposerClass : ICDCImgComposer, DALRIVIKImgComposer, _ICDCImgComposerEvents_Event
    {

        /// <summary>
        /// InternalCall makes the runtime route the call to COM. Each DispId matches the one on
        /// ICDCImgComposer.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int RegisterTask([In, MarshalAs(UnmanagedType.Struct)] object vtCompsitSource);

        /// <summary>
        /// The optional out parameters come back as VARIANTs, so their runtime types depend on the
        /// COM object.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DALRIVIKImgComposerEventEnum GetEvent([In] int Milliseconds, [Optional, MarshalAs(UnmanagedType.Struct)] out object RegistID, [Optional, MarshalAs(UnmanagedType.Struct)] out object Result);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Cancel([In] int RegisterID);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CancelAll();
    }// end of class: DALRIVIKImgComposerClass

    /// <summary>
    /// ERROR is the only negative value, so a sign check separates it from the other results.
    /// </summary>
    [GuidAttribute("C47E0ED5-5CFF-41DD-97CA-12E9270D0FA6")]
    public enum DALRIVIKImgComposerEventEnum
    {
        DALRIVIK_IMGMIX_ERROR = -1,
        DALRIVIK_IMGMIX_EMPTY = 0,
        DALRIVIK_IMGMIX_COMPLETE = 1,
        DALRIVIK_IMGMIX_TIMEOUT = 2,
        DALRIVIK_IMGMIX_ABORTED = 3,
        DALRIVIK_IMGMIX_UNKNOWN = 4
    }// end of enum: DALRIVIKImgComposerEventEnum 

    [GuidAttribute("D810C03D-E638-4FC6-A26E-2D691276CC7F")]
    public enum DALRIVIKImgComposerZorderEnum
    {
        DALRIVIK_IMGMIX_Z_DEFAULT = 0,
        DALRIVIK_IMGMIX_Z_BOTTOM = 1,
        DALRIVIK_IMGMIX_Z_NOTOPMOST = 2,
        DALRIVIK_IMGMIX_Z_TOP = 3,
        DALRIVIK_IMGMIX_Z_TOPMOST = 4
    }// end of enum: DALRIVIKImgComposerZorderEnum 

    /// <summary>
    /// FDual exposes the methods through both the vtable and IDispatch. In a ComImport interface,
    /// member order fixes the vtable layout, so it must not be reordered.
    /// </summary>
    [ComImport()]
    [GuidAttribute("531E45D6-51A3-44B3-BF15-D298E6B5D94B")]
    [TypeLibType((short)(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    public interface ICDCImgComposer
    {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        int RegisterTask([In, MarshalAs(UnmanagedType.Struct)] object vtCompsitSource);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        DALRIVIKImgComposerEventEnum GetEvent([In] int Milliseconds, [Optional, MarshalAs(UnmanagedType.Struct)] out object RegistID, [Optional, MarshalAs(UnmanagedType.Struct)] out object Result);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void Cancel([In] int RegisterID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void CancelAll();
    }// end of interface: ICDCImgComposer

}; // end of namespace: RalriBex

#pragma warning restore 1591
