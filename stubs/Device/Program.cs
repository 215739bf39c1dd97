// The phone's console: prints the screen, reads one command a line, runs it, prints the screen again.
using System;

namespace Device
{
    /// <summary>Console loop over Phone.</summary>
    public static class Program
    {
        public static void Main()
        {
            using (var phone = new Phone())
            {
                Console.WriteLine(phone.Screen());
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    if (line.Trim().Length == 0)
                    {
                        continue;
                    }
                    try
                    {
                        phone.Execute(line);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("! " + ex.Message);
                    }
                    Console.WriteLine(phone.Screen());
                }
            }
        }
    }
}
