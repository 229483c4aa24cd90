/*
 * Checks the program's Mersenne Twister generator against fixed outputs, both through a random98
 * object whose state pointer is set at offset 4 and through the mt functions on a 625-word state.
 */
using Xunit;

public unsafe class RandomTests
{
    static random98* Generator(uint* state)
    {
        byte* b = Native.Zeroed(12);
        *(uint**)(b + 4) = state;
        return (random98*)b;
    }

    [Fact]
    public void SeededGeneratorDrawsTheTwisterSequence()
    {
        uint* state = stackalloc uint[625];
        random98* random = Generator(state);
        Module.random98_seed(random, 4357U);
        Assert.Equal(4357U, *(uint*)((byte*)random + 8));
        Assert.Equal(2867219139U, Module.random98_next(random));
        Assert.Equal(1585203162U, Module.random98_next(random));
        // next_double scales a 32-bit draw by 2^-32.
        Assert.Equal(3113124129U * 2.3283064365386963E-10, Module.random98_next_double(random));
    }

    [Fact]
    public void SeedZeroStandsForSeed4357()
    {
        uint* state = stackalloc uint[625];
        Module.mt_seed(state, 0U);
        Assert.Equal(2867219139U, Module.mt_rand_int32(state));
        // For seed 0, the legacy seeding stores 4357 in state[0] and 624 in the last word.
        Module.mt_seed_legacy(state, 0U);
        Assert.Equal(4357U, state[0]);
        Assert.Equal(300933633U, state[1]);
        Assert.Equal(624U, state[624]);
    }
}
