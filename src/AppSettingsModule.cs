using System.Text;
using ReaLTaiizor.Controls;

namespace SeedGen;

/// <summary>
/// Keeps the 制作种子 settings and the theme switch between runs, in a plain key=value file in
/// the user's application-data folder (under Mono it follows XDG_CONFIG_HOME).
/// </summary>
public sealed class AppSettingsModule
{
    private readonly MetroTextBox txtTrackers;
    private readonly MetroTextBox txtWebSeeds;
    private readonly MetroTextBox txtComment;
    private readonly MetroTextBox txtOutputPath;
    private readonly ToggleSwitch switchPrivate;
    private readonly ToggleSwitch switchTheme;

    public AppSettingsModule(MetroTextBox txtTrackers, MetroTextBox txtWebSeeds, MetroTextBox txtComment, MetroTextBox txtOutputPath, ToggleSwitch switchPrivate, ToggleSwitch switchTheme)
    {
        this.txtTrackers = txtTrackers ?? throw new ArgumentNullException(nameof(txtTrackers));
        this.txtWebSeeds = txtWebSeeds ?? throw new ArgumentNullException(nameof(txtWebSeeds));
        this.txtComment = txtComment ?? throw new ArgumentNullException(nameof(txtComment));
        this.txtOutputPath = txtOutputPath ?? throw new ArgumentNullException(nameof(txtOutputPath));
        this.switchPrivate = switchPrivate ?? throw new ArgumentNullException(nameof(switchPrivate));
        this.switchTheme = switchTheme ?? throw new ArgumentNullException(nameof(switchTheme));
    }

    /// <summary>
    /// The SeedGen folder for this program's files. It is looked up on every call, so the folder
    /// follows the environment as it is at that moment.
    /// </summary>
    internal static string DataFolder =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SeedGen");

    private static string SettingsPath => Path.Combine(DataFolder, "settings.txt");

    /// <summary>
    /// Sets the controls from the file. A missing or unreadable file, an unknown key or a value
    /// that does not parse leaves the designer's value in place.
    /// </summary>
    public void Load()
    {
        string[] lines;
        try
        {
            lines = File.ReadAllLines(SettingsPath);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            return;
        }

        foreach (var line in lines)
        {
            int eq = line.IndexOf('=');
            if (eq <= 0)
            {
                continue;
            }

            string value = Unescape(line.Substring(eq + 1));
            switch (line.Substring(0, eq))
            {
                case "Trackers": txtTrackers.Text = value; break;
                case "WebSeeds": txtWebSeeds.Text = value; break;
                case "Comment": txtComment.Text = value; break;
                case "OutputPath": txtOutputPath.Text = value; break;
                case "Private" when bool.TryParse(value, out bool isPrivate): switchPrivate.Checked = isPrivate; break;
                case "DarkTheme" when bool.TryParse(value, out bool isDark): switchTheme.Checked = isDark; break;
            }
        }
    }

    /// <summary>Writes the controls' current values, creating the folder if needed.</summary>
    public void Save()
    {
        Directory.CreateDirectory(DataFolder);
        File.WriteAllLines(SettingsPath, new[]
        {
            "Trackers=" + Escape(txtTrackers.Text),
            "WebSeeds=" + Escape(txtWebSeeds.Text),
            "Comment=" + Escape(txtComment.Text),
            "OutputPath=" + Escape(txtOutputPath.Text),
            "Private=" + switchPrivate.Checked,
            "DarkTheme=" + switchTheme.Checked,
        });
    }

    /// <summary>
    /// Makes a value fit on one line with no tabs: backslash, CR, LF and tab become \\, \r, \n
    /// and \t. The task list file uses the same escaping for its tab-separated fields.
    /// </summary>
    internal static string Escape(string value) =>
        value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");

    /// <summary>Reverses Escape; a backslash before any other character is kept as it is.</summary>
    internal static string Unescape(string value)
    {
        var sb = new StringBuilder(value.Length);
        for (int i = 0; i < value.Length; i++)
        {
            char c = value[i];
            if (c == '\\' && i + 1 < value.Length)
            {
                char next = value[i + 1];
                string? decoded = next switch { '\\' => "\\", 'r' => "\r", 'n' => "\n", 't' => "\t", _ => null };
                if (decoded is not null)
                {
                    sb.Append(decoded);
                    i++;
                    continue;
                }
            }

            sb.Append(c);
        }

        return sb.ToString();
    }
}
