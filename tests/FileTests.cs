/*
 * Exercises the file stream routines against temporary files: each test builds a native object in
 * a zeroed block of its class's size, runs Module's routines on it and checks both their results
 * and raw fields at their offsets.
 */
using System.IO;
using Xunit;
using static Native;

public unsafe class FileTests
{
    /// <summary>
    /// Fiopen reads the whole file into its buffer at once, and only when mode bit 1 is set.
    /// </summary>
    static _iobuf* Open(string text)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, text);
        return Module.Fiopen(C(path), 1, 0x40);
    }

    [Fact]
    public void FilebufReadsAFileToItsEnd()
    {
        std.filebuf* buf = (std.filebuf*)Zeroed(92);
        Module.filebuf_init(buf, Open("hello"), 1);
        std.streambuf* sb = (std.streambuf*)buf;
        Assert.Equal('h', Module.streambuf_sgetc(sb));
        Assert.Equal('h', Module.streambuf_sbumpc(sb));
        // snextc consumes the 'e' and returns the next character without consuming it, so the loop
        // then reads "llo".
        Assert.Equal('l', Module.streambuf_snextc(sb));
        string rest = "";
        for (int c; (c = Module.streambuf_sbumpc(sb)) != -1;)
        {
            rest += (char)c;
        }
        Assert.Equal("llo", rest);
        Assert.Equal(-1, Module.streambuf_sgetc(sb));
        Assert.Equal(-1, Module.streambuf_snextc(sb));
        // While a file is open, setbuf with no buffer returns the filebuf itself, and the
        // one-character buffer is refused with null.
        Assert.True(Module.filebuf_setbuf(buf, null, 0) == sb);
        Assert.True(Module.filebuf_setbuf(buf, C("x"), 1) == null);
        std.locale* loc = Module.locale_construct((std.locale*)Zeroed(4));
        Module.filebuf_imbue(buf, loc);
        // Imbuing the classic locale keeps no converter, so +60 stays 0.
        Assert.Equal(0, *(int*)((byte*)buf + 60));
        Assert.True(Module.filebuf_close(buf) == buf);
        Assert.Equal(0, *(int*)((byte*)buf + 88));
        // A second close, and setbuf after closing, both return null.
        Assert.True(Module.filebuf_close(buf) == null);
        Assert.True(Module.filebuf_setbuf(buf, null, 0) == null);
    }

    [Fact]
    public void IosStateFollowsClearAndSetstate()
    {
        std.ios* ios = (std.ios*)Zeroed(52);
        std.streambuf* sb = (std.streambuf*)Zeroed(60);
        Module.ios_init(ios, sb, false);
        Assert.True(Module.ios_base_good((std.ios_base*)ios));
        Assert.True(Module.ios_rdbuf(ios) == sb);
        Assert.Equal((sbyte)' ', *((sbyte*)ios + 48));
        Assert.Equal(0x201, Module.ios_base_flags((std.ios_base*)ios));
        Module.ios_setstate(ios, 1, false);
        Assert.True(Module.ios_base_eof((std.ios_base*)ios));
        Assert.False(Module.ios_base_fail((std.ios_base*)ios));
        Module.ios_setstate(ios, 2, false);
        // setstate adds bits: eof 1 with fail 2 gives 3.
        Assert.Equal(3, Module.ios_base_rdstate((std.ios_base*)ios));
        Assert.True(Module.ios_base_fail((std.ios_base*)ios));
        Module.ios_clear(ios, 0, false);
        Assert.True(Module.ios_base_good((std.ios_base*)ios));

        std.ios* unbuffered = (std.ios*)Zeroed(52);
        Module.ios_init(unbuffered, null, false);
        // With no streambuf the bad bit 4 is set, and clear(1) keeps it, giving 5.
        Assert.Equal(4, Module.ios_base_rdstate((std.ios_base*)unbuffered));
        Module.ios_clear(unbuffered, 1, false);
        Assert.Equal(5, Module.ios_base_rdstate((std.ios_base*)unbuffered));
        Assert.True(Module.ios_base_fail((std.ios_base*)unbuffered));
    }

    [Fact]
    public void IfstreamTeardownClosesItsFile()
    {
        byte* ifstream = Zeroed(152);
        // The filebuf lies 8 bytes in and the ios 100 bytes in, the offsets ifstream_destroy
        // relies on.
        std.filebuf* buf = (std.filebuf*)(ifstream + 8);
        Module.filebuf_init(buf, Open("x"), 1);
        Module.ios_init((std.ios*)(ifstream + 100), (std.streambuf*)buf, false);
        Module.ifstream_vbase_destroy((std.ifstream*)ifstream);
        Assert.Equal(0, *(int*)((byte*)buf + 88));
        Assert.True(Module.filebuf_close(buf) == null);
    }
}
