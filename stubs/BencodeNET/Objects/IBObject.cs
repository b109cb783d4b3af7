// Stand-in for the BencodeNET library: the common interface of all bencode values.
namespace BencodeNET.Objects;

/// <summary>A bencode value that can be written out in its encoded form.</summary>
public interface IBObject
{
    /// <summary>Returns the bencoded bytes of this value.</summary>
    byte[] EncodeAsBytes();

    /// <summary>Writes the bencoded bytes of this value to a file, creating or overwriting it.</summary>
    void EncodeTo(string path);
}
