using System.Runtime.InteropServices;

/// <summary>
/// Lays out the program's C++ objects for the tests, with the program's own members.
/// </summary>
static unsafe class Native
{
    /// <summary>
    /// A terminated copy of text, as the code's C strings are.
    /// </summary>
    public static sbyte* C(string text)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(text);
    }

    public static std.basic_string* Str(string text)
    {
        return Module.string_construct((std.basic_string*)Module.@new(28), C(text));
    }

    public static string Text(std.basic_string* s)
    {
        return new string(Module.string_c_str(s));
    }

    /// <summary>
    /// Zeroed memory, as the C++ objects' storage is before their constructors run.
    /// </summary>
    public static byte* Zeroed(int size)
    {
        byte* p = (byte*)Module.@new((uint)size);
        Marshal.Copy(new byte[size], 0, (System.IntPtr)p, size);
        return p;
    }
}
