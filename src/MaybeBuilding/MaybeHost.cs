namespace MaybeBuilding {
    // The one builder that Maybe.maybe shares with every caller.
    internal static class MaybeHost {
        internal static readonly Maybe.MaybeBuilder builder = new Maybe.MaybeBuilder();
    }
}
