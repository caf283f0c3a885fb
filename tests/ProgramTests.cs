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
}
