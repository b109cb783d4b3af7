// Stand-in for the BencodeNET library: parses bencoded bytes into BencodeNET.Objects values.
using System.Globalization;
using System.Text;
using BencodeNET.Objects;

namespace BencodeNET.Parsing;

/// <summary>
/// Parses bencode strictly: numbers and lengths without leading zeros (and no "-0"), the whole
/// input as exactly one value, and only strings as dictionary keys. Dictionary keys need not be
/// sorted, but a repeated key is an error. Malformed input throws <see cref="BencodeException"/>.
/// </summary>
public sealed class BencodeParser
{
    /// <summary>Reads and parses a whole file.</summary>
    public T Parse<T>(string filePath)
        where T : class, IBObject
    {
        if (filePath is null)
        {
            throw new ArgumentNullException(nameof(filePath));
        }

        return Parse<T>(File.ReadAllBytes(filePath));
    }

    private T Parse<T>(byte[] bytes)
        where T : class, IBObject
    {
        if (bytes is null)
        {
            throw new ArgumentNullException(nameof(bytes));
        }

        var reader = new Reader(bytes);
        var root = reader.ReadValue();
        if (reader.Position != bytes.Length)
        {
            throw new BencodeException($"Unexpected data after the root value at byte {reader.Position}.");
        }

        return root as T
            ?? throw new BencodeException($"Expected the root value to be {typeof(T).Name} but it is {root.GetType().Name}.");
    }

    private sealed class Reader
    {
        private readonly byte[] data;

        public Reader(byte[] data)
        {
            this.data = data;
        }

        public int Position { get; private set; }

        public IBObject ReadValue()
        {
            var marker = Peek();
            switch (marker)
            {
                case (byte)'i':
                    return ReadNumber();
                case (byte)'l':
                    return ReadList();
                case (byte)'d':
                    return ReadDictionary();
                case >= (byte)'0' and <= (byte)'9':
                    return ReadString();
                default:
                    throw Error($"Unexpected byte 0x{marker:X2} where a value should start");
            }
        }

        private BNumber ReadNumber()
        {
            Position++; // 'i'
            var start = Position;
            var text = ReadDigits(allowSign: true, terminator: (byte)'e', what: "number");
            if (!long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var value))
            {
                throw Error($"Number '{text}' is out of range", start);
            }

            return new BNumber(value);
        }

        private BString ReadString()
        {
            var start = Position;
            var text = ReadDigits(allowSign: false, terminator: (byte)':', what: "string length");
            if (!int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out var length))
            {
                throw Error($"String length '{text}' is out of range", start);
            }

            if (length > data.Length - Position)
            {
                throw Error($"String of {length} bytes runs past the end of the data", start);
            }

            var bytes = new byte[length];
            Buffer.BlockCopy(data, Position, bytes, 0, length);
            Position += length;
            return BString.Wrap(bytes);
        }

        private BList ReadList()
        {
            Position++; // 'l'
            var list = new BList();
            while (Peek() != (byte)'e')
            {
                list.Add(ReadValue());
            }

            Position++; // 'e'
            return list;
        }

        private BDictionary ReadDictionary()
        {
            Position++; // 'd'
            var dictionary = new BDictionary();
            while (Peek() != (byte)'e')
            {
                var keyStart = Position;
                if (ReadValue() is not BString key)
                {
                    throw Error("Dictionary key is not a string", keyStart);
                }

                if (dictionary.ContainsKey(key))
                {
                    throw Error($"Dictionary key '{key}' appears more than once", keyStart);
                }

                if (Peek() == (byte)'e')
                {
                    throw Error($"Dictionary key '{key}' has no value");
                }

                dictionary.Add(key, ReadValue());
            }

            Position++; // 'e'
            return dictionary;
        }

        /// <summary>
        /// Reads a decimal integer up to <paramref name="terminator"/>, which is consumed. Rejects an
        /// empty value, leading zeros and (when a sign is allowed) "-0".
        /// </summary>
        private string ReadDigits(bool allowSign, byte terminator, string what)
        {
            var start = Position;
            var negative = allowSign && Peek() == (byte)'-';
            if (negative)
            {
                Position++;
            }

            var digitsStart = Position;
            while (Peek() is >= (byte)'0' and <= (byte)'9')
            {
                Position++;
            }

            var digitCount = Position - digitsStart;
            if (Peek() != terminator)
            {
                throw Error($"Bad {what}: expected a digit or '{(char)terminator}'");
            }

            if (digitCount == 0)
            {
                throw Error($"Bad {what}: no digits", start);
            }

            if (data[digitsStart] == (byte)'0' && (digitCount > 1 || negative))
            {
                throw Error($"Bad {what}: leading zero or negative zero", start);
            }

            var text = Encoding.ASCII.GetString(data, start, Position - start);
            Position++; // terminator
            return text;
        }

        /// <summary>Returns the current byte, or throws when the data has ended.</summary>
        private byte Peek()
        {
            if (Position >= data.Length)
            {
                throw new BencodeException($"Data ends unexpectedly at byte {data.Length}.");
            }

            return data[Position];
        }

        private BencodeException Error(string message) => Error(message, Position);

        private static BencodeException Error(string message, int position) =>
            new($"{message} at byte {position}.");
    }
}
