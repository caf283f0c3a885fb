using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

public class ProgramTests
{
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

    [Theory]
    [InlineData("y", true)]
    [InlineData("n", false)]
    [InlineData("xy", true)]
    public void BootStartsTheLauncherInTheGameRootOnlyOnY(string answer, bool launched)
    {
        string tool = Terminal.NewToolFolderInGameRoot();
        string gameRoot = Path.GetDirectoryName(tool);
        string log = Path.Combine(gameRoot, "launcher.log");

        var (screen, exitCode) = Terminal.Run(tool, "abcdefgh" + answer);

        Assert.Equal(answer.Length, Regex.Matches(screen, "Do you want to boot the game now").Count);
        Assert.Equal(answer.Length > 1, screen.Contains("Please choose an option"));
        Assert.Equal(137, exitCode);
        // The launcher goes on after the tool has ended, so its log may come a moment later.
        Assert.Equal(launched, SpinWait.SpinUntil(() => File.Exists(log), launched ? 10000 : 1000));
        if (launched)
        {
            Assert.Equal($"launcher started in {gameRoot}\n", File.ReadAllText(log));
        }
    }
}
