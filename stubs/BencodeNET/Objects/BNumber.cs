// Stand-in for the BencodeNET library: a bencode integer.
namespace BencodeNET.Objects;

/// <summary>A bencode integer.</summary>
public sealed class BNumber : BObject
{
    public BNumber(long value)
    {
        Value = value;
    }

    public long Value { get; }

    internal override void WriteTo(Stream output)
    {
        output.WriteByte((byte)'i');
        WriteAscii(Value, output);
        output.WriteByte((byte)'e');
    }
}
