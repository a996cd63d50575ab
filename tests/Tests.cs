/*
 * Feeds lines of keys to the program's entry point through redirected console streams and checks
 * the printed positions frame by frame.
 */
using System;
using System.IO;
using Xunit;

public class Tests
{
    static string[] Run(string input)
    {
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        // The top-level statements run again and read input until the reader reaches its end.
        typeof(Move_ball).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        return output.ToString().Split('\n');
    }

    [Fact]
    public void BallRollsFromTheCameraAndJumpsOnlyFromTheGround()
    {
        string[] lines = Run("UpArrow RightArrow\nDownArrow\nSpace\n\nSpace LeftArrow\n");
        Assert.StartsWith("ball (0.14, 0.00, 0.14) camera (0.00, 2.00, -8.00)", lines[0]);
        Assert.StartsWith("ball (0.28, 0.00, 0.08)", lines[1]);
        Assert.StartsWith("ball (0.42, 0.80, 0.02)", lines[2]);
        Assert.StartsWith("ball (0.56, 1.59, -0.03)", lines[3]);
        Assert.StartsWith("ball (0.68, 2.38, -0.09)", lines[4]);
    }

    [Fact]
    public void CameraFollowsAndLooksAtTheBall()
    {
        // The third line holds no keys, so index 2 shows the state after two UpArrow frames and
        // one idle frame.
        Assert.Equal("ball (0.00, 0.00, 1.00) camera (0.00, 2.00, -7.40) looking (0.00, -0.24, 0.97)", Run("UpArrow\nUpArrow\n\n")[2]);
    }
}
