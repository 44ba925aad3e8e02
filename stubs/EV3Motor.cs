// Stand-in for the EV3 brick's motors: each command prints one line with its name and its arguments as given.
using System;
using Microsoft.SmallBasic.Library;

namespace SmallBasicEV3Extension
{
    public static class Motor
    {
        public static void Start(Primitive ports, Primitive speed)
        {
            Console.WriteLine($"Motor.Start {ports} {speed}");
        }

        public static void Move(Primitive ports, Primitive speed, Primitive degrees, Primitive brake)
        {
            Console.WriteLine($"Motor.Move {ports} {speed} {degrees} {brake}");
        }

        public static void Stop(Primitive ports, Primitive brake)
        {
            Console.WriteLine($"Motor.Stop {ports} {brake}");
        }
    }
}
