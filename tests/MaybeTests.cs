/*
 * Checks that the builder chains Bind steps, and that a None input ends the chain as null without
 * running the next function.
 */
using Microsoft.FSharp.Core;
using Xunit;

public class MaybeTests {
    [Fact]
    public void bindsChainUntilNone() {
        // Some 2 binds x as 2, then Some 5 binds y as 5, so Return gives 2 * 5 = 10.
        var some = Maybe.maybe.Bind(FSharpOption<int>.Some(2), FuncConvert.FromFunc<int, FSharpOption<int>>(x =>
            Maybe.maybe.Bind(FSharpOption<int>.Some(x + 3), FuncConvert.FromFunc<int, FSharpOption<int>>(y => Maybe.maybe.Return(x * y)))));
        Assert.Equal(10, some.Value);

        var called = false;
        var none = Maybe.maybe.Bind(FSharpOption<int>.None, FuncConvert.FromFunc<int, FSharpOption<int>>(x => {
            called = true;
            return Maybe.maybe.Return(x);
        }));
        Assert.Null(none);
        Assert.False(called);
    }
}
