// Stand-in for the BencodeNET library: a bencode list.
using System.Collections;

namespace BencodeNET.Objects;

/// <summary>A bencode list of values, kept in order.</summary>
public sealed class BList : BObject, IReadOnlyList<IBObject>
{
    private readonly List<IBObject> items = [];

    public int Count => items.Count;

    public IBObject this[int index] => items[index];

    public void Add(IBObject item) => items.Add(item ?? throw new ArgumentNullException(nameof(item)));

    public IEnumerator<IBObject> GetEnumerator() => items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    internal override void WriteTo(Stream output)
    {
        output.WriteByte((byte)'l');
        foreach (var item in items)
        {
            Write(item, output);
        }

        output.WriteByte((byte)'e');
    }
}
