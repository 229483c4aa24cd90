/*
 * Checks the program's locale facets: ctype case conversion, widen and narrow, codecvt creation
 * through use_codecvt, and the shared count that a locale copy raises.
 */
using Xunit;
using static Native;

public unsafe class LocaleTests
{
    [Fact]
    public void CtypeFacetConvertsCase()
    {
        std.locale.facet* facet = null;
        Assert.Equal(2U, Module.ctype_getcat(&facet));
        std.locale.facet* made = facet;
        // A second getcat returns the same facet pointer instead of making another.
        Module.ctype_getcat(&facet);
        Assert.True(facet == made);
        std.ctype* ctype = (std.ctype*)facet;
        Assert.Equal((sbyte)'a', Module.ctype_do_tolower(ctype, (sbyte)'A'));
        Assert.Equal((sbyte)'Q', Module.ctype_do_toupper(ctype, (sbyte)'q'));
        // The byte 0xC9 is not in A to Z, so it comes back unchanged.
        Assert.Equal(unchecked((sbyte)0xC9), Module.ctype_do_tolower(ctype, unchecked((sbyte)0xC9)));
        std.basic_string* text = Str("MiXed 1!");
        sbyte* first = Module.string_c_str(text);
        // The range form lowers the bytes in place and returns its end pointer.
        Assert.True(Module.ctype_do_tolower(ctype, first, first + 8) == first + 8);
        Assert.Equal("mixed 1!", Text(text));
        Module.ctype_do_toupper(ctype, first, first + 5);
        Assert.Equal("MIXED 1!", Text(text));
        Assert.Equal((sbyte)'z', Module.ctype_do_widen(ctype, (sbyte)'z'));
        Assert.Equal((sbyte)'z', Module.ctype_do_narrow(ctype, (sbyte)'z', (sbyte)'?'));
    }

    [Fact]
    public void UseCodecvtMakesTheFacetOnceAndKeepsIt()
    {
        std.locale.facet* facet = null;
        Module.codecvt_getcat(&facet);
        Assert.Equal(0U, *(uint*)((byte*)facet + 4));
        std.locale* loc = Module.locale_construct((std.locale*)Zeroed(4));
        std.codecvt* codecvt = Module.use_codecvt(loc);
        Assert.True(codecvt != null && Module.use_codecvt(loc) == codecvt);
        // The word at offset 4 is 0 after getcat and 1 once use_codecvt has taken the facet.
        Assert.Equal(1U, *(uint*)((byte*)codecvt + 4));
    }

    [Fact]
    public void CopiedLocaleRaisesTheCount()
    {
        std.locale* loc = Module.locale_construct((std.locale*)Zeroed(4));
        uint* refs = (uint*)(*(byte**)loc + 4);
        uint before = *refs;
        std.locale* copy = Module.locale_construct((std.locale*)Zeroed(4), loc);
        // The copy shares the source's implementation pointer and raises the count at that
        // object's offset 4 by one.
        Assert.Equal(*(int*)loc, *(int*)copy);
        Assert.Equal(before + 1, *refs);
    }
}
