/*
 * Checks that a Settable built from null or zero still reports IsSet and compares unequal to both
 * Undefined and default.
 */
using dalrimex.ExternalSynchro.Core;

public class SettableTests
{
    [Fact]
    public void A_field_set_even_to_null_or_zero_is_told_apart_from_one_left_undefined()
    {
        // The null-forgiving operator only silences the nullable warning so null can be passed on
        // purpose.
        var setToNull = new Settable<string>(null!);
        var setToZero = new Settable<int>(0);

        Assert.True(setToNull.IsSet);
        Assert.Null(setToNull.Value);
        Assert.True(setToZero.IsSet);
        Assert.False(Settable<int>.Undefined.IsSet);
        Assert.NotEqual(Settable<int>.Undefined, setToZero);
        Assert.NotEqual(default, setToZero);
    }
}
