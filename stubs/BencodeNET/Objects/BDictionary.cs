// Stand-in for the BencodeNET library: a bencode dictionary.
using System.Collections;

namespace BencodeNET.Objects;

/// <summary>
/// A bencode dictionary from byte-string keys to values. Keys are kept, enumerated and encoded
/// in raw byte order, as bencode requires, so a well-formed input re-encodes to the same bytes.
/// </summary>
public sealed class BDictionary : BObject, IEnumerable<KeyValuePair<BString, IBObject>>
{
    private readonly SortedDictionary<BString, IBObject> items = new(ByteOrder.Instance);

    public int Count => items.Count;

    /// <summary>Gets or sets the value of a key; getting a missing key throws <see cref="KeyNotFoundException"/>.</summary>
    public IBObject this[BString key]
    {
        get => items[key];
        set => items[key] = value ?? throw new ArgumentNullException(nameof(value));
    }

    /// <summary>Adds a key that is not yet present; an existing key throws <see cref="ArgumentException"/>.</summary>
    public void Add(BString key, IBObject value) => items.Add(key, value ?? throw new ArgumentNullException(nameof(value)));

    public bool ContainsKey(BString key) => items.ContainsKey(key);

    public bool Remove(BString key) => items.Remove(key);

    public bool TryGetValue(BString key, out IBObject? value) => items.TryGetValue(key, out value);

    public IEnumerator<KeyValuePair<BString, IBObject>> GetEnumerator() => items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    internal override void WriteTo(Stream output)
    {
        output.WriteByte((byte)'d');
        foreach (var item in items)
        {
            item.Key.WriteTo(output);
            Write(item.Value, output);
        }

        output.WriteByte((byte)'e');
    }

    /// <summary>Orders keys by their bytes compared as unsigned values, shorter prefix first.</summary>
    private sealed class ByteOrder : IComparer<BString>
    {
        public static readonly ByteOrder Instance = new();

        public int Compare(BString? x, BString? y)
        {
            if (ReferenceEquals(x, y))
            {
                return 0;
            }

            if (x is null)
            {
                return -1;
            }

            if (y is null)
            {
                return 1;
            }

            var a = x.Bytes;
            var b = y.Bytes;
            var common = Math.Min(a.Length, b.Length);
            for (var i = 0; i < common; i++)
            {
                if (a[i] != b[i])
                {
                    return a[i].CompareTo(b[i]);
                }
            }

            return a.Length.CompareTo(b.Length);
        }
    }
}
