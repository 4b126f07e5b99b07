/*
 * Wraps a COM object's connection point container to reach the connection point for one event
 * interface. The constructor only stores the container. Init looks up that connection point by a
 * fixed GUID and creates an empty list for event sink helpers, so Init must run before either
 * field is used.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace RalriBex
{
    internal sealed partial class _ICDCImgComposerEvents_EventProvider : _ICDCImgComposerEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            IConnectionPoint pCP = null;
            // The cast through Array reinterprets the signed bytes as unsigned without copying, so
            // each negative value keeps its bit pattern (-1 reads as 255).
            Guid iID = new Guid((byte[])(Array)new sbyte[16]
            {
                unchecked((sbyte) 158),
                (sbyte) 39,
                (sbyte) -1,
                (sbyte) 118,
                (sbyte) 127,
                unchecked((sbyte) 153),
                (sbyte) 97,
                (sbyte) 76,
                unchecked((sbyte) 159),
                (sbyte) 42,
                unchecked((sbyte) 216),
                unchecked((sbyte) 132),
                (sbyte) 68,
                unchecked((sbyte) 245),
                unchecked((sbyte) 162),
                (sbyte) -15
            });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iID, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public _ICDCImgComposerEvents_EventProvider(object RCWThis)
        {
            // The cast throws InvalidCastException if RCWThis does not implement
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)RCWThis;
        }
        public void Dispose()
        {
            // C# can't call Finalize (CS0245); the class has no finalizer, so the call did nothing.
            // Stops the garbage collector from running the finalizer again after this explicit
            // cleanup.
            GC.SuppressFinalize(this);
        }
    }
}
