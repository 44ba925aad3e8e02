/*
 * Runs the whole lathe program against a prepared Save.txt and compares every motor command it
 * prints with a fixed list. It makes the temporary folder current so relative paths resolve there,
 * captures the console, then calls the entry point.
 */
using System;
using System.IO;
using Xunit;

public class LatheTests
{
    [Fact]
    public void CutsFivePassesEachUpToItsLimit()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        string profile = Path.Combine(folder, "c:/Users/Operator/Desktop/Data-universum/2) Lego Creations/CNC Drehbank");
        Directory.CreateDirectory(profile);
        // Three lines, numbered 1 to 3 as File.ReadLine counts them.
        File.WriteAllText(Path.Combine(profile, "Save.txt"), "1000\n20000\n0\n");
        Directory.SetCurrentDirectory(folder);
        StringWriter log = new StringWriter();
        Console.SetOut(log);

        // The entry point takes a string array, so an empty one is passed as its only argument.
        typeof(SmallBasicEV3Extension.Motor).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });

        // The blank line before the closing quotes keeps the newline that WriteLine adds after the
        // Stop line.
        Assert.Equal("""
            Motor.Start D 100
            Motor.Move A 100 1000 True
            Motor.Move C -100 450 True
            Motor.Move A 100 2240 True
            Motor.Move C -100 450 True
            Motor.Move A -100 -3240 True
            Motor.Move C -100 450 True
            Motor.Move A 100 6480 True
            Motor.Move C 100 450 True
            Motor.Move A -100 -5480 True
            Motor.Move C 100 450 True
            Motor.Move A -100 -1000 True
            Motor.Move C 100 450 True
            Motor.Move A 100 1000 True
            Motor.Move C -100 450 True
            Motor.Move A 100 8720 True
            Motor.Move C -100 450 True
            Motor.Move A -100 -9720 True
            Motor.Move C -100 450 True
            Motor.Move A 100 12960 True
            Motor.Move C 100 450 True
            Motor.Move A -100 -11960 True
            Motor.Move C 100 450 True
            Motor.Move A -100 -1000 True
            Motor.Move C 100 450 True
            Motor.Move A 100 1000 True
            Motor.Move C -100 450 True
            Motor.Move A 100 15200 True
            Motor.Move C -100 450 True
            Motor.Move A -100 -16200 True
            Motor.Move C -100 450 True
            Motor.Stop D True

            """, log.ToString());
    }
}
