using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

public class ProgramTests
{
    // The commands of the eight debug keys, in the order the tool asks for them.
    static readonly string[] DebugCommands =
    {
        "Stat FPS", "displayall OLEngine MaxSmoothedFrameRate", "Show COLLISION", "Camera Freecam",
        "Camera Default", "set OLPlayerController bgodmode true", "set OLPlayerController bgodmode false", "Stat LEVELS",
    };

    static void AssertDebugKeys(string config, params string[] keyNames)
    {
        for (int i = 0; i < DebugCommands.Length; i++)
        {
            Assert.Contains($".Bindings=(Name=\"{keyNames[i]}\",Command=\"{DebugCommands[i]}\")", config);
        }
    }

    [Fact]
    public void ErrorScreenShowsTheExceptionAndEndsAfterOneKey()
    {
        // At the filesystem root there is no parent folder, so ReadCommand throws.
        var (screen, exitCode) = Terminal.Run("/", "k");

        Assert.Contains("System.NullReferenceException", screen);
        Assert.Contains("Press any button to exit the program", screen);
        Assert.Equal(137, exitCode);
    }

    [Fact]
    public void WrongPlaceSaysSoAndOpensBothFolders()
    {
        string parent = Directory.CreateTempSubdirectory("not-a-game-").FullName;
        string tool = Directory.CreateDirectory(Path.Combine(parent, "tool")).FullName;

        var (screen, exitCode) = Terminal.Run(tool, "");

        Assert.Contains("Please move the folder of this process into the root folder from outlast", screen);
        Assert.Contains($"file explorer stand-in opens: {parent}\r", screen);
        Assert.Contains($"file explorer stand-in opens: {tool}\r", screen);
        Assert.Equal(137, exitCode);
    }

    [Fact]
    public void BootStartsTheLauncherInTheGameRootOnY()
    {
        string tool = Terminal.NewToolFolderInGameRoot();
        string gameRoot = Path.GetDirectoryName(tool);
        string log = Path.Combine(gameRoot, "launcher.log");

        var (screen, exitCode) = Terminal.Run(tool, "abcdefghxy");

        Assert.Equal(2, Regex.Matches(screen, "Do you want to boot the game now").Count);
        Assert.Contains("Please choose an option", screen);
        Assert.Equal(137, exitCode);
        // The launcher goes on after the tool has ended, so its log may come a moment later.
        Assert.True(SpinWait.SpinUntil(() => File.Exists(log), 10000));
        Assert.Equal($"launcher started in {gameRoot}\n", File.ReadAllText(log));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void FirstRunBacksUpTheOriginalAndWritesTheChosenKeys(bool originalPresent)
    {
        string tool = Terminal.NewToolFolderInGameRoot();
        string gameRoot = Path.GetDirectoryName(tool);
        string olGame = Path.Combine(gameRoot, "OLGame");
        string config = Path.Combine(olGame, "Config", "DefaultInput.ini");
        byte[] original = File.ReadAllBytes(config);
        if (!originalPresent)
        {
            File.Delete(config);
        }

        // The seventh and eighth keys are the up arrow, as a terminal sends it, and the digit 1.
        var (_, exitCode) = Terminal.Run(tool, "abcdef\u001b[A1n");

        Assert.Equal(137, exitCode);
        // N at the boot question starts no launcher.
        Assert.False(SpinWait.SpinUntil(() => File.Exists(Path.Combine(gameRoot, "launcher.log")), 1000));
        Assert.Equal(originalPresent, File.Exists(config + ".bak"));
        if (originalPresent)
        {
            Assert.Equal(original, File.ReadAllBytes(config + ".bak"));
        }
        AssertDebugKeys(File.ReadAllText(config), "A", "B", "C", "D", "E", "F", "Up", "One");
        // Nothing lands beside Config, such as a file named "Config\DefaultInput.ini".
        Assert.Empty(Directory.GetFiles(olGame));
    }

    [Theory]
    [InlineData("n", false)]
    [InlineData("xy", true)]
    public void SecondRunOverwritesOnlyOnYAndKeepsTheOriginalBackedUp(string answer, bool overwritten)
    {
        string tool = Terminal.NewToolFolderInGameRoot();
        string config = Path.Combine(Path.GetDirectoryName(tool), "OLGame", "Config", "DefaultInput.ini");
        byte[] original = File.ReadAllBytes(config);
        Terminal.Run(tool, "abcdefg1n");
        byte[] firstModded = File.ReadAllBytes(config);

        var (screen, exitCode) = Terminal.Run(tool, answer + (overwritten ? "qrstuvw2n" : ""));

        Assert.Equal(answer.Length, Regex.Matches(screen, "You have a modded file already created").Count);
        Assert.Equal(answer.Length > 1, screen.Contains("Please choose an option"));
        Assert.Equal(137, exitCode);
        Assert.Equal(original, File.ReadAllBytes(config + ".bak"));
        if (overwritten)
        {
            AssertDebugKeys(File.ReadAllText(config), "Q", "R", "S", "T", "U", "V", "W", "Two");
        }
        else
        {
            Assert.Equal(firstModded, File.ReadAllBytes(config));
        }
    }
}
