/*
 * Builds a .torrent file for the given source path on a worker thread with MonoTorrent's
 * TorrentCreator. GenerateAsync checks its arguments and hands the work to GenerateCore through
 * Task.Run. GenerateCore copies the comment, private flag, creator string, trackers, web seeds and
 * piece length onto the creator. It then turns the creator's Hashed events into throttled integer
 * percentages and writes the result beside the source or into the output directory. On
 * cancellation, a partly written output file is deleted before the exception is rethrown.
 */
using MonoTorrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace SeedGen;

/// <summary>
/// An empty OutputDirectory saves the torrent beside the source. PieceSize is used only when
/// AutoPieceSize is false and the value is positive.
/// </summary>
public sealed class TorrentGenerationOptions
{
    public string OutputDirectory { get; set; } = string.Empty;
    public bool AutoPieceSize { get; set; }
    public long PieceSize { get; set; }
    public bool IsPrivate { get; set; }
    public TorrentType TorrentType { get; set; }
    public string Comment { get; set; } = string.Empty;
    /// <summary>
    /// When null, "SeedGen " plus the entry assembly's version is written instead.
    /// </summary>
    public string? CreatedBy { get; set; }
    /// <summary>
    /// Each entry becomes its own single-URL announce tier. Blank entries and entries that are not
    /// well-formed absolute URIs are dropped.
    /// </summary>
    public IReadOnlyList<string> Trackers { get; set; } = [];
    public IReadOnlyList<string> WebSeeds { get; set; } = [];
}

public interface ITorrentGenerationService
{
    Task GenerateAsync(
        string sourcePath,
        TorrentGenerationOptions options,
        IProgress<int>? progress,
        CancellationToken cancellationToken);
}

public sealed class TorrentGenerationService : ITorrentGenerationService
{
    public Task GenerateAsync(
        string sourcePath,
        TorrentGenerationOptions options,
        IProgress<int>? progress,
        CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(sourcePath);
        ArgumentNullException.ThrowIfNull(options);

        // Passing the token to Task.Run cancels the task without running it if cancellation is
        // already requested. GenerateCore checks the token again once it starts.
        return Task.Run(() => GenerateCore(sourcePath, options, progress, cancellationToken), cancellationToken);
    }

    private static void GenerateCore(
        string sourcePath,
        TorrentGenerationOptions options,
        IProgress<int>? progress,
        CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        var source = new TorrentFileSource(sourcePath);
        var creator = new TorrentCreator(options.TorrentType)
        {
            Comment = options.Comment,
            Private = options.IsPrivate
        };

        var createdBy = options.CreatedBy ?? $"SeedGen {GetAppVersionString()}";
        // CreatedBy is set through reflection. If the creator type has no public writable
        // CreatedBy property, the value is skipped without error.
        var createdByProperty = creator.GetType().GetProperty("CreatedBy", BindingFlags.Instance | BindingFlags.Public);
        if (createdByProperty != null && createdByProperty.CanWrite)
        {
            createdByProperty.SetValue(creator, createdBy);
        }

        // The creator's announce list is replaced only when trackers were given. If every given
        // entry is invalid, the list ends up empty rather than keeping its defaults.
        if (options.Trackers.Count > 0)
        {
            var announceTiers = new List<List<string>>();
            foreach (var tracker in options.Trackers.Where(t => !string.IsNullOrWhiteSpace(t)))
            {
                if (Uri.IsWellFormedUriString(tracker, UriKind.Absolute))
                {
                    announceTiers.Add([tracker]);
                }
            }

            creator.Announces.Clear();
            creator.Announces.AddRange(announceTiers);
        }

        if (options.WebSeeds.Count > 0)
        {
            // Web seeds are only filtered for blank strings; they are not checked as URIs.
            creator.GetrightHttpSeeds.AddRange(options.WebSeeds.Where(s => !string.IsNullOrWhiteSpace(s)));
        }

        if (!options.AutoPieceSize && options.PieceSize > 0)
        {
            // PieceLength is an int, so a 3 GiB request (3221225472) throws here instead of
            // wrapping in the cast.
            if (options.PieceSize > int.MaxValue)
            {
                throw new ArgumentOutOfRangeException(nameof(options.PieceSize), "Piece size is too large.");
            }

            creator.PieceLength = (int)options.PieceSize;
        }

        var lastPercent = -1;
        var lastUpdateTicks = 0L;
        // Cancellation is checked on every hashing event by throwing from the handler, which stops
        // Create mid-hash.
        EventHandler<TorrentCreatorEventArgs> onHashed = (_, e) =>
        {
            if (cancellationToken.IsCancellationRequested)
            {
                throw new OperationCanceledException(cancellationToken);
            }

            var raw = e.OverallCompletion;
            // Completion is treated as a fraction when it is at most 1, and as a percentage
            // otherwise. For example, 0.456 becomes 45.6 and rounds to 46, while 57.3 stays and
            // rounds to 57.
            var percent = (int)Math.Round(raw <= 1 ? raw * 100d : raw);
            var now = Environment.TickCount64;
            if (percent == lastPercent)
            {
                return;
            }

            // Reports are limited to one every 300 ms, except 100, which always passes. A skipped
            // value does not update lastPercent, so the next event can still report it.
            if (now - lastUpdateTicks < 300 && percent != 100)
            {
                return;
            }

            lastPercent = percent;
            lastUpdateTicks = now;
            progress?.Report(Math.Clamp(percent, 0, 100));
        };

        creator.Hashed += onHashed;
        // Reports 0 first, so a listener starts from an empty bar before hashing begins.
        progress?.Report(0);

        var savePath = ResolveSavePath(sourcePath, options.OutputDirectory);
        try
        {
            cancellationToken.ThrowIfCancellationRequested();
            using var saveStream = File.Create(savePath);
            creator.Create(source, saveStream);
        }
        catch
        {
            try
            {
                // Only a cancelled run removes the file. Other failures leave whatever was written
                // and rethrow.
                if (cancellationToken.IsCancellationRequested && File.Exists(savePath))
                {
                    File.Delete(savePath);
                }
            }
            catch
            {
                // Ignore cleanup failures and surface original exception.
            }

            throw;
        }
        finally
        {
            // Detaches the handler whether creation succeeded or not.
            creator.Hashed -= onHashed;
        }
    }

    /// <summary>
    /// With no output directory, C:\data\movie becomes C:\data\movie.torrent. With D:\out, it
    /// becomes D:\out\movie.torrent.
    /// </summary>
    private static string ResolveSavePath(string sourcePath, string outputDirectory)
    {
        if (string.IsNullOrWhiteSpace(outputDirectory))
        {
            return sourcePath + ".torrent";
        }

        var fileName = Path.GetFileName(sourcePath);
        return Path.Combine(outputDirectory, fileName + ".torrent");
    }

    private static string GetAppVersionString()
    {
        var version = Assembly.GetEntryAssembly()?.GetName().Version;
        if (version == null)
        {
            return "0.0.0";
        }

        return version.Build >= 0
            ? $"{version.Major}.{version.Minor}.{version.Build}"
            : $"{version.Major}.{version.Minor}";
    }
}
