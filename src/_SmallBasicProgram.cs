/*
 * Replays a list of target values from a text file on an EV3 machine. Motor D runs throughout,
 * motor A is moved to each value in turn, and motor C steps a fixed 450 after every value. The
 * list is run five times, alternating forward and backward. Each pass clamps the values to a
 * higher cap than the one before.
 */
using Microsoft.SmallBasic.Library.Internal;
using Microsoft.SmallBasic.Library;

internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// Last value sent to motor A. Each move is relative to it, so it carries over from one pass
    /// into the next.
    /// </summary>
    static Primitive Fore;
    static Primitive counter;

    static Primitive val;
    static Primitive endLine;
    static Primitive diff;
    static Primitive lineIndex;


    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        // Motor D is started once here and runs at full power through all five passes until the
        // Stop at the end.
        SmallBasicEV3Extension.Motor.Start("D", 100);

        Fore = 0;
        counter = 1;

        while((counter<=4200))
        {
            val = Microsoft.SmallBasic.Library.File.ReadLine("c:\\Users\\Operator\\Desktop\\Data-universum\\2) Lego Creations\\CNC Drehbank\\Save.txt", counter);
            if((val==0))
            {
                // endLine is set only here, when the first line holding 0 is reached. The reverse
                // passes count down from it, so it must be found in this pass.
                endLine = counter;
                // Setting counter to 4200 ends the loop after this step, because the increment
                // makes it 4201. The 0 value is still applied, so motor A is driven back to 0
                // first.
                counter = 4200;
            }

            if((val>3240 ))
            {
                val = 3240;
            }

            // Worked example: if Fore is 1000 and the line holds 4000, the value is clamped to
            // 3240 and diff is 2240, so A turns forward 2240. A following value of 500 gives diff
            // -2740, which is run at speed -100.
            diff = (-Fore) +(val);
            if((diff>=0))
            {
                SmallBasicEV3Extension.Motor.Move("A", 100, diff, "True");
            }

            if((diff<0))
            {
                SmallBasicEV3Extension.Motor.Move("A",-100, diff, "True");
            }

            // Forward passes step C at -100 and backward passes at +100, so the line stepping
            // alternates direction from pass to pass.
            SmallBasicEV3Extension.Motor.Move("C",-100, 450, "True");

            Fore = val;
            counter += 1;
        }
        counter = 1;

        while((counter<=4200))
        {
            // This walks the lines backwards from the one before the 0 line toward line 1. For
            // example, endLine 10 reads lines 9, 8, down to 1.
            lineIndex = endLine - counter;
            // Once lineIndex reaches 0, the loop still finishes this step and then stops.
            if(lineIndex<=0)
            {
                counter = 4200;
            }
            val = Microsoft.SmallBasic.Library.File.ReadLine("c:\\Users\\Operator\\Desktop\\Data-universum\\2) Lego Creations\\CNC Drehbank\\Save.txt", lineIndex);


            // Second pass, backward, with the cap doubled to 6480.
            if((val>6480 ))
            {
                val = 6480;
            }

            diff = (-Fore) +(val);
            if((diff>=0))
            {
                SmallBasicEV3Extension.Motor.Move("A", 100, diff, "True");
            }

            if((diff<0))
            {
                SmallBasicEV3Extension.Motor.Move("A",-100, diff, "True");
            }
            SmallBasicEV3Extension.Motor.Move("C", 100, 450, "True");

            Fore = val;
            counter += 1;
        }

        counter = 1;
        // Third pass, forward, capped at 9720. It stops again at the 0 line, but endLine is not
        // recomputed.
        while((counter<=4200))
        {

            val = Microsoft.SmallBasic.Library.File.ReadLine("c:\\Users\\Operator\\Desktop\\Data-universum\\2) Lego Creations\\CNC Drehbank\\Save.txt", counter);
            if((val==0))
            {
                counter = 4200;
            }


            if((val>9720 ))
            {
                val = 9720;
            }

            diff = (-Fore) +(val);
            if((diff>=0))
            {
                SmallBasicEV3Extension.Motor.Move("A", 100, diff, "True");
            }

            if((diff<0))
            {
                SmallBasicEV3Extension.Motor.Move("A",-100, diff, "True");
            }
            SmallBasicEV3Extension.Motor.Move("C",-100, 450, "True");

            Fore = val;
            counter += 1;
        }
        counter = 1;
        // Fourth pass, backward from endLine again, capped at 12960.
        while((counter<=4200))
        {
            lineIndex = endLine - counter;
            if(lineIndex<=0)
            {
                counter = 4200;
            }
            val = Microsoft.SmallBasic.Library.File.ReadLine("c:\\Users\\Operator\\Desktop\\Data-universum\\2) Lego Creations\\CNC Drehbank\\Save.txt", lineIndex);

            if((val>12960 ))
            {
                val = 12960;
            }

            diff = (-Fore) +(val);
            if((diff>=0))
            {
                SmallBasicEV3Extension.Motor.Move("A", 100, diff, "True");
            }

            if((diff<0))
            {
                SmallBasicEV3Extension.Motor.Move("A",-100, diff, "True");
            }
            SmallBasicEV3Extension.Motor.Move("C", 100, 450, "True");

            Fore = val;
            counter += 1;
        }
        counter = 1;
        // Fifth and last pass, forward, capped at 16200.
        while((counter<=4200))
        {
            val = Microsoft.SmallBasic.Library.File.ReadLine("c:\\Users\\Operator\\Desktop\\Data-universum\\2) Lego Creations\\CNC Drehbank\\Save.txt", counter);
            if((val==0))
            {
                counter = 4200;
            }


            if((val>16200 ))
            {
                val = 16200;
            }

            diff = (-Fore) +(val);
            if((diff>=0))
            {
                SmallBasicEV3Extension.Motor.Move("A", 100, diff, "True");
            }

            if((diff<0))
            {
                SmallBasicEV3Extension.Motor.Move("A",-100, diff, "True");
            }
            SmallBasicEV3Extension.Motor.Move("C",-100, 450, "True");

            Fore = val;
            counter += 1;
        }
        // Motor D is stopped only after all five passes have finished.
        SmallBasicEV3Extension.Motor.Stop("D", "True");

        TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
}
