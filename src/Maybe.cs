/*
 * Exposes a module-level maybe value that returns the builder instance held by
 * MaybeBuilding.MaybeHost.
 */
using System.Reflection;
using Microsoft.FSharp.Core;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class Maybe {
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Maybe.MaybeBuilder maybe {
        get {
            return MaybeBuilding.MaybeHost.builder;
        }
    }
}
