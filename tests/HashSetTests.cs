/*
 * Tests the program's hash set, list and vector by building their objects in zeroed memory at
 * fixed byte offsets and calling the program's own members on them. List links string nodes behind
 * a sentinel, and Set adds the bucket vector, so lookups run without any insert. The tests then
 * check find, size, begin, destroy, bucket folding, range insert, clear, vector fill and the
 * length checks that throw.
 */
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using static Native;

public unsafe class HashSetTests
{
    /// <summary>
    /// The list keeps its sentinel pointer at byte offset 4; the sentinel's first word is its next
    /// link, as the clear test checks.
    /// </summary>
    static std._List_nod._Node* Head(std.list* list)
    {
        return *(std._List_nod._Node**)((byte*)list + 4);
    }

    /// <summary>
    /// A list of copies of the keys, in order, each linked in before the sentinel.
    /// </summary>
    static std.list* List(byte* list, params string[] keys)
    {
        Module.list_construct((std.list*)list, null);
        std._List_nod._Node* head = Head((std.list*)list);
        foreach (string key in keys)
        {
            // Each key goes in at the tail: the node's next is the sentinel and its prev is the
            // sentinel's old prev, then both neighbours relink to it and the size word at offset 8
            // grows by one.
            std._List_nod._Node* node = (std._List_nod._Node*)Module.@new(36);
            Module.list_node_construct(node, head, *Module.list_prevnode(head), Str(key));
            *Module.list_nextnode(*Module.list_prevnode(head)) = node;
            *Module.list_prevnode(head) = node;
            *(uint*)(list + 8) += 1;
        }
        return (std.list*)list;
    }

    /// <summary>
    /// A set of mask 7 and 5 buckets: the list holds the keys bucket by bucket, in order, and
    /// the vector's element [i] is the first node of bucket i or after, [5] the list's end.
    /// </summary>
    static stdext._Hash* Set(params string[] keys)
    {
        // Mask 7 at offset 32 and bucket count 5 at offset 36 are written before Bucket runs,
        // since Hash_hashval reads them; the list sits at offset 4 and the vector at 16.
        stdext._Hash* set = (stdext._Hash*)Zeroed(40);
        *(uint*)((byte*)set + 32) = 7;
        *(uint*)((byte*)set + 36) = 5;
        uint Bucket(string key) => Module.Hash_hashval(set, Str(key));
        // Sorting by bucket, then by ordinal text, groups each bucket's keys together in the order
        // the vector slots expect.
        string[] sorted = keys.OrderBy(Bucket).ThenBy(k => k, System.StringComparer.Ordinal).ToArray();
        std._List_nod._Node* node = *Module.list_nextnode(Head(List((byte*)set + 4, sorted)));
        std.list.iterator end;
        Module.list_end((std.list*)((byte*)set + 4), &end);
        // All six slots start as the list's end, so slot 5 and any bucket after the last key stay
        // at end.
        Module.vector_construct((std.vector*)((byte*)set + 16), 6U, &end, null);
        int* vec = *(int**)((byte*)set + 20);
        // For each bucket, node steps past every key of a lower bucket: with sorted buckets 0,0,2,
        // bucket 1 skips both bucket-0 keys and gets the bucket-2 node, so an empty bucket points
        // at the next filled one.
        for (uint bucket = 0, k = 0; bucket < 5; bucket++)
        {
            while (k < sorted.Length && Bucket(sorted[k]) < bucket)
            {
                node = *Module.list_nextnode(node);
                k++;
            }
            vec[bucket] = (int)node;
        }
        return set;
    }

    static string Key(std.list.iterator* it)
    {
        return Text(Module.list_iterator_deref(it));
    }

    static readonly string[] Fruit = { "apple", "pear", "fig", "kiwi", "plum", "lime", "date" };

    [Fact]
    public void SetFindsItsKeysAndMissesOthers()
    {
        stdext._Hash* set = Set(Fruit);
        std.list.iterator it, end;
        Module.list_end((std.list*)((byte*)set + 4), &end);
        foreach (string key in Fruit)
        {
            Assert.Equal(key, Key(Module.Hash_find(set, &it, Str(key))));
        }
        // A key that is not in the set comes back as the end iterator.
        Assert.Equal(*(int*)&end, *(int*)Module.Hash_find(set, &it, Str("grape")));
        Assert.Equal(7U, Module.Hash_size(set));
        std._List_nod._Node* first = *Module.list_nextnode(Head((std.list*)((byte*)set + 4)));
        Assert.Equal((int)first, *(int*)Module.Hash_begin(set, &it));
        Module.hash_set_destroy((stdext.hash_set*)set);
        // Destroy zeroes the list's sentinel pointer at offset 8 and the vector's data pointer at
        // offset 20.
        Assert.Equal(0, *(int*)((byte*)set + 8));
        Assert.Equal(0, *(int*)((byte*)set + 20));
    }

    [Fact]
    public void HashesPastTheBucketCountFoldDown()
    {
        stdext._Hash* set = Set();
        foreach (string key in Fruit)
        {
            uint masked = Module.string_hash(Str(key)) & 7;
            // The hash is masked with 7 and a result of 5 or more drops by 4, so 6 becomes bucket
            // 2 and 7 becomes bucket 3.
            Assert.Equal(masked < 5 ? masked : masked - 4, Module.Hash_hashval(set, Str(key)));
        }
        // At least one fruit has to land in 5 to 7, so the fold is exercised.
        Assert.Contains(Fruit, key => (Module.string_hash(Str(key)) & 7) >= 5);
    }

    [Fact]
    public void ListInsertCopiesARangeBeforeAPlace()
    {
        std.list* source = List(Zeroed(12), "a", "b", "c");
        std.list* target = List(Zeroed(12), "x", "y");
        std.list.iterator where, first, last;
        // where is target's second node, y, so the copies go between x and y.
        Module.list_iterator_construct(&where, *Module.list_nextnode(*Module.list_nextnode(Head(target))));
        Module.list_iterator_construct(&first, *Module.list_nextnode(Head(source)));
        Module.list_end(source, &last);
        Module.list_insert(target, where, first, last);
        // The text is still xabcy after the source changes, which shows the inserted nodes hold
        // copies.
        Module.string_assign(Module.list_iterator_deref(&first), C("changed"));
        Assert.Equal(5U, Module.list_size(target));
        string text = "";
        for (std._List_nod._Node* node = *Module.list_nextnode(Head(target)); node != Head(target); node = *Module.list_nextnode(node))
        {
            text += Text(Module.list_myval(node));
        }
        Assert.Equal("xabcy", text);
        Module.list_clear(target);
        Assert.Equal(0U, Module.list_size(target));
        // After clear the sentinel's next link points back to itself.
        Assert.Equal((int)Head(target), *(int*)Head(target));
    }

    [Fact]
    public void VectorHoldsNCopiesOfAnIterator()
    {
        std.vector* vector = (std.vector*)Zeroed(16);
        std.list.iterator value;
        *(int*)&value = 0x1234;
        Module.vector_construct(vector, 3U, &value, null);
        Assert.Equal(3U, Module.vector_size(vector));
        Assert.Equal(3U, Module.vector_capacity(vector));
        int* elements = *(int**)((byte*)vector + 4);
        Assert.Equal(new[] { 0x1234, 0x1234, 0x1234 }, new[] { elements[0], elements[1], elements[2] });
    }

    [Fact]
    public void TooLongAVectorOrListThrows()
    {
        std.list.iterator* it = stackalloc std.list.iterator[3];
        // A count of 2^30 throws, and the native throw surfaces as SEHException.
        Assert.Throws<SEHException>(() => Module.vector_construct((std.vector*)Zeroed(16), 1073741824U, it, null));
        std.list* source = List(Zeroed(12), "a");
        std.list* full = List(Zeroed(12));
        *(uint*)((byte*)full + 8) = Module.list_max_size(full);
        Module.list_iterator_construct(&it[0], *Module.list_nextnode(Head(source)));
        Module.list_end(source, &it[1]);
        Module.list_end(full, &it[2]);
        Assert.Throws<SEHException>(() => Module.list_insert(full, it[2], it[0], it[1]));
    }
}
