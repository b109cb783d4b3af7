// Stand-in for the BencodeNET library: a bencode byte string.
using System.Collections.ObjectModel;
using System.Text;

namespace BencodeNET.Objects;

/// <summary>
/// A bencode string: raw bytes, compared by value so it can be used as a dictionary key.
/// Text is converted as UTF-8.
/// </summary>
public sealed class BString : BObject, IEquatable<BString>
{
    private readonly byte[] bytes;
    private readonly int hashCode;

    public BString(string value)
        : this(Encoding.UTF8.GetBytes(value ?? throw new ArgumentNullException(nameof(value))), copy: false)
    {
    }

    /// <summary>Creates a string holding a copy of <paramref name="value"/>.</summary>
    public BString(byte[] value)
        : this(value ?? throw new ArgumentNullException(nameof(value)), copy: true)
    {
    }

    private BString(byte[] value, bool copy)
    {
        bytes = copy ? (byte[])value.Clone() : value;
        Value = new ReadOnlyCollection<byte>(bytes);

        var hash = unchecked((int)2166136261);
        foreach (var b in bytes)
        {
            hash = unchecked((hash ^ b) * 16777619);
        }

        hashCode = hash;
    }

    /// <summary>The raw bytes, read-only so the value (and its hash) cannot change.</summary>
    public IReadOnlyList<byte> Value { get; }

    /// <summary>The length in bytes.</summary>
    public int Length => bytes.Length;

    /// <summary>The bytes themselves, for this assembly's encoders; never modified.</summary>
    internal byte[] Bytes => bytes;

    public static implicit operator BString(string value) => new(value);

    /// <summary>Creates a string that takes ownership of <paramref name="value"/> without copying.</summary>
    internal static BString Wrap(byte[] value) => new(value, copy: false);

    public bool Equals(BString? other)
    {
        if (other is null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        if (hashCode != other.hashCode || bytes.Length != other.bytes.Length)
        {
            return false;
        }

        for (var i = 0; i < bytes.Length; i++)
        {
            if (bytes[i] != other.bytes[i])
            {
                return false;
            }
        }

        return true;
    }

    public override bool Equals(object? obj) => Equals(obj as BString);

    public override int GetHashCode() => hashCode;

    /// <summary>The bytes read as UTF-8.</summary>
    public override string ToString() => Encoding.UTF8.GetString(bytes);

    internal override void WriteTo(Stream output)
    {
        WriteAscii(bytes.Length, output);
        output.WriteByte((byte)':');
        output.Write(bytes, 0, bytes.Length);
    }
}
