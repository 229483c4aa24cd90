/*
 * Checks the program's string type through its own members: construction, copying, assignment,
 * comparison, hashing, growth for long text, assignment from the string's own buffer, and offset
 * checks that throw.
 */
using System.Runtime.InteropServices;
using Xunit;
using static Native;

public unsafe class StringTests
{
    [Fact]
    public void StringsBuildCopyAssignCompareAndHash()
    {
        std.basic_string* abc = Str("abc");
        std.basic_string* copy = Module.string_construct((std.basic_string*)Module.@new(28), abc);
        Assert.True(Module.string_equals(copy, C("abc")));
        Assert.Equal(3U, Module.string_size(copy));
        Module.string_assign(copy, C("ab"));
        Assert.Equal(-1, Module.string_compare(copy, abc));
        Assert.True(Module.string_less(copy, abc));
        Assert.False(Module.string_less(abc, copy));
        Assert.Equal("xxxx", Text(Module.string_construct((std.basic_string*)Module.@new(28), 4U, (sbyte)'x')));
        Assert.Equal(1134309195U, Module.string_hash(abc));
    }

    [Fact]
    public void LongStringsMoveToTheHeapAndAssignFromThemselves()
    {
        std.basic_string* s = Str("short");
        Module.string_assign(s, C("a string of twenty-six ch"));
        // After the 25-character assignment, the capacity word at offset 24 has to cover all 25
        // characters.
        Assert.True(*(uint*)((byte*)s + 24) >= 25U);
        Assert.Equal("a string of twenty-six ch", Text(s));
        // Both assignments read from s's own buffer while they rewrite it.
        Module.string_assign(s, Module.string_c_str(s) + 2, 6U);
        Assert.Equal("string", Text(s));
        Module.string_assign(s, s, 1U, 3U);
        Assert.Equal("tri", Text(s));
    }

    [Fact]
    public void HashTakesEveryStrideCharacterSignExtended()
    {
        // 25 characters hash every third one: those in between don't count.
        Assert.Equal(Module.string_hash(Str("aaaaaaaaaaaaaaaaaaaaaaaaa")), Module.string_hash(Str("abaabaabaabaabaabaabaabaa")));
        // The first character is one of the hashed ones, so changing it changes the hash.
        Assert.NotEqual(Module.string_hash(Str("aaaaaaaaaaaaaaaaaaaaaaaaa")), Module.string_hash(Str("baaaaaaaaaaaaaaaaaaaaaaaa")));
        // A single byte 0xE9 is hashed as a negative, sign-extended char.
        Assert.Equal(4210270966U, Module.string_hash(Module.string_construct((std.basic_string*)Module.@new(28), 1U, unchecked((sbyte)0xE9))));
    }

    [Fact]
    public void OffsetPastTheSizeThrows()
    {
        std.basic_string* abc = Str("abc");
        Assert.Throws<SEHException>(() => Module.string_compare(abc, 4U, 1U, C("a"), 1U));
        Assert.Throws<SEHException>(() => Module.string_assign(Str(""), abc, 4U, 1U));
        // An offset equal to the size is allowed and gives an empty string.
        Assert.Equal(0U, Module.string_size(Module.string_assign(Str("x"), abc, 3U, 1U)));
    }
}
