#pragma warning disable 1591

namespace RalriBex
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of the image composer; its IID is the one EventProvider.Init asks the
    /// connection point for. The type library gives it no members.
    /// </summary>
    [ComImport()]
    [GuidAttribute("76FF279E-997F-4C61-9F2A-D88444F5A2F1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _ICDCImgComposerEvents
    {
    }// end of interface: _ICDCImgComposerEvents

    /// <summary>
    /// Coclass interface: the same members as ICDCImgComposer, created as DALRIVIKImgComposerClass.
    /// </summary>
    [ComImport()]
    [GuidAttribute("531E45D6-51A3-44B3-BF15-D298E6B5D94B")]
    [CoClass(typeof(DALRIVIKImgComposerClass))]
    public interface DALRIVIKImgComposer : ICDCImgComposer
    {
    }// end of interface: DALRIVIKImgComposer

    /// <summary>
    /// Managed event side of _ICDCImgComposerEvents, served by the EventProvider; no events to add or remove.
    /// </summary>
    [ComEventInterface(typeof(_ICDCImgComposerEvents), typeof(_ICDCImgComposerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICDCImgComposerEvents_Event
    {
    }// end of interface: _ICDCImgComposerEvents_Event

}; // end of namespace: RalriBex

#pragma warning restore 1591
