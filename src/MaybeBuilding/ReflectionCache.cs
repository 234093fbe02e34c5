/*
 * Loads the icon embedded in the running assembly when the class is first used, and keeps it in
 * static read-only fields alongside the assembly, its name, the resource name and the stream it
 * was read from. The static constructor fills these values in dependency order: assembly, then
 * name, then resource stream, then icon.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;

namespace MaybeBuilding {
    internal static class ReflectionCache {
        /// <summary>
        /// Hides each field from debugger variable windows, so inspecting this class in a
        /// debugger will not list them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Assembly ExecutingAssembly;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly AssemblyName ExecutingAssemblyName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly string AssemblyDisplayName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Type ScopeType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Attribute ScopeAttribute;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly string ScopeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Type ModuleType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Attribute ModuleAttribute;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly string ModuleName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Type MemberType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Attribute MemberAttribute;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly string MemberName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Icon ResourceIcon;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Stream ResourceStream;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly string ResourceName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int ResourceCount;

        /// <summary>
        /// Runs once per application domain, before the first access to any member, so callers
        /// never see these fields unset.
        /// </summary>
        static ReflectionCache() {
            // Gets the assembly that contains this code rather than the caller's, so the resource
            // lookup searches this library.
            ExecutingAssembly = Assembly.GetExecutingAssembly();
            ExecutingAssemblyName = ExecutingAssembly.GetName();
            // Manifest resource names must match exactly, including case and any namespace prefix
            // that the build adds.
            ResourceName = "CWNotify.ico";
            // Returns null when no resource with that name is embedded in the assembly.
            ResourceStream = ExecutingAssembly.GetManifestResourceStream(ResourceName);
            // If the stream is null or is not a readable icon, the constructor throws, and every
            // later access to this class fails with TypeInitializationException.
            ResourceIcon = new Icon(ResourceStream);
        }
    }
}
