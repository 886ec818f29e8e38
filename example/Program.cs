/*
 * Builds a three-point chain and prints it. It then prints a copy shifted by PolarP and a copy
 * rotated 90 degrees about P1. It looks up a point through one of its linked ids and prints the
 * distance from P1 to P3, which for (0,0) and (4,3) is 5. Each transformation returns a new chain,
 * so lancuch keeps its original coordinates throughout.
 */
using System;
using System.Collections.Generic;
using SELLAZO;

namespace SELLAZO.Example
{
    //przyklad uzycia biblioteki: lancuch punktow, przesuniecie, obrot i wyszukiwanie
    public class Program
    {
        public static void Main()
        {
            PointChain lancuch = new PointChain();
            lancuch.Add(new PRIVERIOPunkt("P1", 0, 0, "poczatek"));
            lancuch.Add(new PRIVERIOPunkt("P2", new List<string> { "S12", "S13" }, 4, 0, "slup"));
            lancuch.Add(new PRIVERIOPunkt("P3", 4, 3, "koniec"));

            Wypisz("lancuch", lancuch);
            Wypisz("PolarP(2)", lancuch.PolarP(2, true, "_p"));
            Wypisz("Rotacja wokol P1 o 90", lancuch.Rotacja(lancuch.FindById("P1"), 90));

            // S13 is not a point Id; it is in P2's list of linked ids, so this lookup returns P2
            // with OPIS "slup".
            PRIVERIOPunkt znaleziony = lancuch.FindByIdOrLinkedId("S13");
            Console.WriteLine("FindByIdOrLinkedId(\"S13\"): " + znaleziony.Id + " " + znaleziony.OPIS);
            PRIVERIOWektor3D wektor = new PRIVERIOWektor3D(lancuch.FindById("P1"), lancuch.FindById("P3"));
            Console.WriteLine("dlugosc P1-P3: " + wektor.Dlugosc);
        }

        //wypisanie punktow lancucha
        private static void Wypisz(string naglowek, PointChain lancuch)
        {
            Console.WriteLine(naglowek + ":");
            // Enumeration ends at the first null entry, so only points before any null are
            // printed.
            foreach (PRIVERIOPunkt p in lancuch)
            {
                // Rounding to 6 places hides tiny trigonometric residues, such as a cosine of 90
                // degrees that is not exactly zero.
                Console.WriteLine("  " + p.Id + " (" + Math.Round(p.X, 6) + ", " + Math.Round(p.Y, 6) + ") " + p.OPIS);
            }
        }
    }
}
