// Stand-in for the BencodeNET library: the error raised for malformed bencode.
namespace BencodeNET.Parsing;

/// <summary>Thrown when bencoded data is malformed or its root is not of the requested type.</summary>
public sealed class BencodeException : Exception
{
    public BencodeException(string message)
        : base(message)
    {
    }
}
