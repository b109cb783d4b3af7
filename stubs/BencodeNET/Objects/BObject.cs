// Stand-in for the BencodeNET library: the shared base of the bencode value types.
using System.Globalization;
using System.Text;

namespace BencodeNET.Objects;

/// <summary>Base of the bencode value types; each type writes its own encoding to a stream.</summary>
public abstract class BObject : IBObject
{
    private protected BObject()
    {
    }

    public byte[] EncodeAsBytes()
    {
        using var buffer = new MemoryStream();
        WriteTo(buffer);
        return buffer.ToArray();
    }

    public void EncodeTo(string path)
    {
        using var file = File.Create(path);
        WriteTo(file);
    }

    internal abstract void WriteTo(Stream output);

    /// <summary>Writes a bencode value; every value here derives from this class.</summary>
    internal static void Write(IBObject value, Stream output) => ((BObject)value).WriteTo(output);

    /// <summary>Writes a number in ASCII decimal digits.</summary>
    internal static void WriteAscii(long number, Stream output)
    {
        var digits = Encoding.ASCII.GetBytes(number.ToString(CultureInfo.InvariantCulture));
        output.Write(digits, 0, digits.Length);
    }
}
