/*
 * Checks that ThemeHelper.ApplyTheme, called by reflection with one argument built for each
 * parameter type, returns the same light/dark flag it applied. With false passed for every bool,
 * the call must return false, hand Style.Light to the style callback and run the refresh callback.
 * The grid must get light cells with dark text, and the text box must carry the applied style.
 */
using System.ComponentModel;
using ReaLTaiizor.Controls;
using ReaLTaiizor.Enum.Metro;
using ReaLTaiizor.Manager;

namespace SeedGen.Tests;

public class ThemeTests
{
    /// <summary>
    /// Form1's cell painting trusts the returned flag, so it must match the theme the grid, the
    /// text boxes and the Metro style were given.
    /// </summary>
    [Fact]
    public void ApplyThemeReportsTheLightThemeItGaveTheGridAndBoxes()
    {
        var method = typeof(ThemeHelper).GetMethod(nameof(ThemeHelper.ApplyTheme))!;
        Style? applied = null;
        bool refreshed = false;
        // Arguments are matched to parameters by type, not by position, and any type not listed
        // here, such as the DataGridView, is made with its parameterless constructor.
        var args = method.GetParameters().Select(p =>
            p.ParameterType == typeof(bool) ? false
            : p.ParameterType == typeof(MetroTextBox[]) ? new[] { new MetroTextBox() }
            : p.ParameterType == typeof(Action<Style>) ? new Action<Style>(s => applied = s)
            : p.ParameterType == typeof(Action) ? new Action(() => refreshed = true)
            : p.ParameterType == typeof(MetroStyleManager) ? new MetroStyleManager(new Container())
            : Activator.CreateInstance(p.ParameterType)!).ToArray();

        Assert.Equal(false, method.Invoke(null, args));
        Assert.Equal(Style.Light, applied);
        Assert.True(refreshed);
        var grid = args.OfType<DataGridView>().Single();
        foreach (var style in new[] { grid.DefaultCellStyle, grid.ColumnHeadersDefaultCellStyle })
        {
            // GetBrightness returns HSL lightness from 0 to 1, so a light background means at
            // least 0.5 and dark text means at most 0.5.
            Assert.True(style.BackColor.GetBrightness() >= 0.5f);
            Assert.True(style.ForeColor.GetBrightness() <= 0.5f);
        }

        Assert.Equal(applied, args.OfType<MetroTextBox[]>().Single()[0].Style);
        // Releases the grid, the style manager and any other disposable argument once the checks
        // are done.
        foreach (var control in args.OfType<IDisposable>())
        {
            control.Dispose();
        }
    }
}
