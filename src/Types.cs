/*
 * Gives Module's raw pointers a type and a byte size for each native class it touches, since
 * fields are reached only at fixed offsets and a Size here must agree with them; logic_error's 40
 * bytes, for example, are a 12-byte exception part plus the 28-byte basic_string that
 * length_error_raise builds at offset 12.
 */
using System.Runtime.InteropServices;

// The native C++ classes that Module reaches by byte offset, declared without fields; a size is the
// class's size in the 32-bit layout.
namespace std
{
    /// <summary>
    /// string_grow keeps the buffer pointer at +4, the size at +20 and the capacity at +24, and
    /// frees the buffer at +4 only when the old capacity was 16 or more.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] public struct basic_string
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] public struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] public struct const_iterator { }
    }
    /// <summary>
    /// The sentinel head node sits at +4 and the element count at +8; list_clear resets both.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct list
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] public struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] public struct const_iterator { }
    }
    public struct _List_nod
    {
        [StructLayout(LayoutKind.Sequential, Size = 36)] public struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct vector
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] public struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] public struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 60)] public struct streambuf { }
    /// <summary>
    /// Past the streambuf's 60 bytes: the converter at +60 (0 when none is kept), a written flag at
    /// +76 and the conversion state at +80; its mutex sits at +4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 92)] public struct filebuf { }
    /// <summary>
    /// ios_base_init fills, as ints, the standard index +4, state +8, exception mask +12, flags
    /// +16, precision +20 and width +24, and puts a locale pointer at +36.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct ios_base { }
    [StructLayout(LayoutKind.Sequential, Size = 52)] public struct ios { }
    /// <summary>
    /// The filebuf starts at +8 and the ios part at +100, which is why ifstream_destroy steps 92
    /// bytes back from the ios.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 152)] public struct ifstream { }
    public struct istream
    {
        public struct sentry { }
    }
    public struct ostream { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct locale
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] public struct facet { }
        [StructLayout(LayoutKind.Sequential, Size = 4)] public struct id { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct ctype { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct codecvt { }
    public struct codecvt_base { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct fpos { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct logic_error { }
    public struct _String_base { }
    public struct _String_val { }
    public struct _Container_base { }
    public struct _Allocator_base { }
    public struct _Vector_val { }
    public struct _List_ptr { }
    public struct char_allocator { }
    public struct string_allocator { }
    public struct iterator_allocator { }
    public struct node_allocator { }
    public struct nodeptr_allocator { }
    public struct less { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Timevec { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Lockit { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Mutex { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Locinfo { }
    public struct _Nonscalar_ptr_iterator_tag { }
    public struct bidirectional_iterator_tag { }
    public struct forward_iterator_tag { }
}

namespace stdext
{
    /// <summary>
    /// Holds its list at +4 and its bucket vector at +16, so Hash_lower_bound finds the vector's
    /// begin at +20.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct _Hash { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct hash_set { }
    public struct hash_compare { }
}

[StructLayout(LayoutKind.Sequential, Size = 32)] public struct _iobuf { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct _Ctypevec { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct random98 { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct exception { }
[StructLayout(LayoutKind.Sequential, Size = 12)] public struct bad_cast { }
public struct HINSTANCE__ { }
public struct _s__ThrowInfo { }
