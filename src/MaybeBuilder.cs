using Microsoft.FSharp.Core;

public static partial class Maybe {
    // Chains optional steps: a None ends the chain as None.
    public class MaybeBuilder {
        public FSharpOption<b> Bind<a, b>(FSharpOption<a> x, FSharpFunc<a, FSharpOption<b>> f) {
            return x == null ? null : f.Invoke(x.Value);
        }

        public FSharpOption<a> Return<a>(a x) {
            return FSharpOption<a>.Some(x);
        }
    }
}
