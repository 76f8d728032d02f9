/*
 * Check how RefreshEventForwarder joins handlers to a connection point: each added handler gets
 * its own sink and cookie from Advise, and removing a handler must unadvise that cookie alone. The
 * second test checks that the forwarder declares its own finalizer, overriding Object.Finalize.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using RefreshEventBridge;
using Xunit;

namespace KeyWrok.Tests
{
    public class RefreshEventForwarderTests
    {
        // An event source that hands out cookies in order and records what is unadvised.
        private class Source : UCOMIConnectionPointContainer, UCOMIConnectionPoint
        {
            internal readonly List<int> Unadvised = new List<int>();
            private int cookies;
            /// <summary>
            /// Acts as its own connection point, whatever interface id is asked for.
            /// </summary>
            public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP) { ppCP = this; }
            public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            /// <summary>
            /// Cookies count from 1 in the order of Advise calls.
            /// </summary>
            public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = ++cookies; }
            public void Unadvise(int dwCookie) { Unadvised.Add(dwCookie); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
            public void EnumConnections(out UCOMIEnumConnections ppenum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void RemovingAHandlerUnadvisesOnlyItsOwnSink()
        {
            Source source = new Source();
            RefreshEvents_Event forwarder = new RefreshEventForwarder(source);
            RefreshEvents_AfterRefreshEventHandler first = success => { };
            RefreshEvents_AfterRefreshEventHandler second = success => { };
            RefreshEvents_BeforeRefreshEventHandler before = (ref bool cancel) => { };
            forwarder.add_AfterRefresh(first);
            forwarder.add_BeforeRefresh(before);
            forwarder.add_AfterRefresh(second);
            forwarder.remove_AfterRefresh(second);
            forwarder.remove_BeforeRefresh(before);
            // The adds got cookies 1, 2 and 3 in turn, so removing the second after-handler
            // unadvises 3, not 1, and the before-handler then unadvises 2.
            Assert.Equal(new[] { 3, 2 }, source.Unadvised);
            // The source is no COM object, so the release the finalizer ends with cannot run here.
            GC.SuppressFinalize(forwarder);
        }

        [Fact]
        public void TheGarbageCollectorRunsTheForwardersOwnFinalizer()
        {
            // A Finalize declared on the forwarder whose base definition is Object's is an
            // override, which the garbage collector calls.
            MethodInfo finalizer = typeof(RefreshEventForwarder).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(typeof(RefreshEventForwarder), finalizer.DeclaringType);
            Assert.Equal(typeof(object), finalizer.GetBaseDefinition().DeclaringType);
        }
    }
}
