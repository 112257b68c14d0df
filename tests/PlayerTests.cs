// Runs the player as a user does and reads what it prints for the last input line.
using System.Diagnostics;
using Xunit;

public class PlayerTests
{
    private static string Play(string input)
    {
        // Closing standard input after writing ends the player's read loop, so ReadToEnd returns
        // once the process exits.
        Process player = Process.Start(new ProcessStartInfo("dotnet", "Example.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
        player.StandardInput.Write(input);
        player.StandardInput.Close();
        string printed = player.StandardOutput.ReadToEnd();
        // Finds the last status line (the one containing ", time scale"), steps back to the
        // newline before it, and keeps everything from there, which also includes a "quit" printed
        // after that line.
        return printed[(printed.LastIndexOf('\n', printed.LastIndexOf(", time scale")) + 1)..];
    }

    [Fact]
    public void CylinderTurnsHalfADegreeASecond() => Assert.Contains("Cylinder at (0.00, 0.00, 0.00) turned (0.00, 0.50, 0.00)", Play(new string('\n', 60)));

    [Theory]
    [InlineData("press New Game\n", "Space Scene,")]
    [InlineData("click 960 540\nclick 960 216\npress New Game\n", "quit")]
    [InlineData("press Meme\n", "Meme Picture")]
    [InlineData("press New Game\nkey Escape\n", "Space Scene, time scale 0,")]
    [InlineData("press New Game\nkey Escape\n", "Pause Text")]
    [InlineData("press New Game\nkey Escape\nkey Escape\nclick 960 540\n", "Space Scene, time scale 1,")]
    [InlineData("press New Game\nkey Escape\nclick 960 540\n\n", "Cylinder at (0.00, 0.00, 0.00) turned (0.00, 0.01, 0.00)")]
    [InlineData("press New Game\nkey Escape\nclick 960 540\npress New Game\nclick 1440 540\n", "Ship at (3.66, 0.00, 0.00)")]
    [InlineData("press New Game\nclick 1440 540\n", "Ship at (3.66, 0.00, 0.00)")]
    [InlineData("press New Game\nclick 0 0\nscroll 0.1\n", "camera size 4.4\n  Main Camera at (-0.12, -0.06, -10.00)")]
    [InlineData("press New Game\nscroll 10\n", "camera size 0.01\n")]
    [InlineData("press New Game\nscroll -10\n", "camera size 5\n")]
    [InlineData("press New Game\nclick 1920 540\n", "Background")]
    public void Shows(string input, string text) => Assert.Contains(text, Play(input));

    /// <summary>
    /// "click 1920 540" maps to world (8.89, 0), inside both Background and Border; Border is built
    /// later, so it gets the click.
    /// </summary>
    [Theory]
    [InlineData("press Meme\npress Meme\n", "Meme Picture")]
    [InlineData("press New Game\nkey Escape\nkey Escape\n", "Pause Text")]
    [InlineData("press New Game\nclick 1920 540\n", "Ship")]
    public void Hides(string input, string text) => Assert.DoesNotContain(text, Play(input));
}
