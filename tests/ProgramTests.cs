/*
 * Runs the built program under a pseudo-terminal and reads back what it printed, then checks that
 * output. Run starts the process and collects its output on a reader thread. Shown polls that
 * shared buffer, under the same lock, until the prompt appears, and only then are the keys typed.
 * SubsetLines pulls the subset rows out of the screen text. One test calls NumbSet directly
 * instead, to check Clone and the == and != operators.
 */
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using IPR_1_VAR_11_Numbers;
using Xunit;

namespace Tests
{
  public class ProgramTests
  {
    // Starts Program.exe in a pseudo-terminal, as a user does in a terminal, types the keys once the
    // prompt is shown, and returns what the screen got and the exit code.
    static (string Screen, int ExitCode) Run(string args, string keys)
    {
      var exe = typeof(NumbSet).Assembly.Location;
      // script -q -e -c runs the mono command on a pseudo-terminal and passes on the child's exit
      // code; /dev/null discards the typescript file, and stty gives the terminal a fixed 80x24
      // size.
      var start = new ProcessStartInfo("script", $"-qec \"stty cols 80 rows 24; mono '{exe}' {args}\" /dev/null")
      {
        UseShellExecute = false,
        RedirectStandardInput = true,
        RedirectStandardOutput = true,
        StandardOutputEncoding = Encoding.UTF8
      };
      start.EnvironmentVariables["TERM"] = "xterm";
      using (var process = Process.Start(start))
      {
        var screen = new StringBuilder();
        // Output is read one character at a time, so a prompt with no line break is seen at once;
        // the lock is needed because Shown reads the same builder from the test thread.
        var reader = new Thread(() => { int c; while ((c = process.StandardOutput.Read()) != -1) lock (screen) screen.Append((char)c); });
        reader.Start();
        // Waits at most 300 × 100 ms = 30 s for the prompt; if it never shows, the keys are typed
        // anyway.
        for (var tries = 0; tries < 300 && !Shown(screen, "m = "); tries++)
          Thread.Sleep(100);
        process.StandardInput.Write(keys);
        process.StandardInput.Flush();
        Assert.True(process.WaitForExit(30000), "the program did not end");
        reader.Join();
        return (screen.ToString(), process.ExitCode);
      }
    }

    static bool Shown(StringBuilder screen, string text)
    {
      lock (screen)
        return screen.ToString().Contains(text);
    }

    // A subset line is three spaces, then each element followed by a space.
    static string[] SubsetLines(string screen)
    {
      // From "   1 2 " this captures "1 2"; each element must be a single digit.
      return Regex.Matches(screen, @"(?m)^   (\d(?: \d)*) ").Cast<Match>().Select(match => match.Groups[1].Value).ToArray();
    }

    [Fact]
    public void ListsEverySubsetOfTheSizeTypedAndEndsAtEnter()
    {
      // A terminal sends Enter as \r; for m = 2 the test expects all ten two-element subsets of 1
      // to 5, in lexicographic order.
      Assert.Equal(new[] { "1 2", "1 3", "1 4", "1 5", "2 3", "2 4", "2 5", "3 4", "3 5", "4 5" }, SubsetLines(Run("", "2\r\r").Screen));
      Assert.Empty(SubsetLines(Run("", "0\r\r").Screen));
    }

    [Fact]
    public void RunModeWritesTheUnhandledErrorAndHalts()
    {
      // The x is typed where a number is read, and int.Parse("x") throws FormatException.
      var run = Run("'[RUNMODE]'", "x\r");
      Assert.Contains("Unhandled Exception: System.FormatException", run.Screen);
      Assert.Equal(0, run.ExitCode);
    }

    [Fact]
    public void CloneIsAnEqualSeparateCopy()
    {
      var source = new NumbSet();
      source.NullBasedArray[0] = 1;
      var copy = source.Clone();
      Assert.True(copy == source);
      copy.NullBasedArray[0] = 2;
      Assert.True(copy != source);
      Assert.Equal(1, source.NullBasedArray[0]);
    }
  }
}
