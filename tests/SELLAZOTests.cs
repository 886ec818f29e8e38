/*
 * xUnit tests that pin down the behaviour of points, 3D vectors, point chains and the registry of
 * drawn objects. Helpers flatten coordinates into arrays so that Assert.Equal compares whole
 * coordinate sets at once. Each test builds its own objects, and no state is shared between tests.
 * Several tests check not only coordinates but also which of Id, OPIS and ListaInnychID each
 * operation keeps or clears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Xunit;

namespace SELLAZO.Tests
{
    public class SELLAZOTests
    {
        //wspolrzedne punktu jako tablica
        private static double[] Wsp(PRIVERIOPunkt p)
        {
            // An array lets Assert.Equal compare all three coordinates as one sequence.
            return new[] { p.X, p.Y, p.Z };
        }

        //wspolrzedne wektora jako tablica
        private static double[] Wsp(PRIVERIOWektor3D w)
        {
            return new[] { w.X, w.Y, w.Z };
        }

        //punkty lancucha zebrane przez foreach
        private static List<PRIVERIOPunkt> Wylicz(PointChain k)
        {
            // Collects points through the enumerator rather than listaPkt, so tests can observe
            // how enumeration treats null entries.
            List<PRIVERIOPunkt> wynik = new List<PRIVERIOPunkt>();
            foreach (PRIVERIOPunkt p in k)
            {
                wynik.Add(p);
            }
            return wynik;
        }

        //przesuniecia wzdluz osi z zachowaniem danych lub bez
        [Fact]
        public void PunktPolarPrzesuwaWzdluzOsi()
        {
            PRIVERIOPunkt p = new PRIVERIOPunkt("A", new List<string> { "a1" }, 10, 10, 5, "opis");

            // PolarG lowers Y, so 10 becomes 7. With true and a suffix, the Id becomes "A_g", OPIS
            // is kept and the same list instance is shared.
            PRIVERIOPunkt g = p.PolarG(3, true, "_g");
            Assert.Equal(new double[] { 10, 7, 5 }, Wsp(g));
            Assert.Equal("A_g", g.Id);
            Assert.Equal("opis", g.OPIS);
            Assert.Same(p.ListaInnychID, g.ListaInnychID);

            // Without the flag, the new point has empty Id and OPIS and no linked-id list.
            PRIVERIOPunkt d = p.PolarD(3);
            Assert.Equal(new double[] { 10, 13, 5 }, Wsp(d));
            Assert.Equal("", d.Id);
            Assert.Equal("", d.OPIS);
            Assert.Null(d.ListaInnychID);

            // PolarL and PolarP move along X, so 10 becomes 7 and 13.
            Assert.Equal(new double[] { 7, 10, 5 }, Wsp(p.PolarL(3)));
            Assert.Equal(new double[] { 13, 10, 5 }, Wsp(p.PolarP(3)));
        }

        //zmiana znaku wsp. i PolarL_zachDane
        [Fact]
        public void PunktOdwrocZnakIPolarLZachDane()
        {
            PRIVERIOPunkt p = new PRIVERIOPunkt("A", new List<string> { "a1" }, 2, 3, "opis");

            // Negating X keeps the Id and the shared list but clears OPIS. Z is 0 because this
            // constructor takes no Z.
            PRIVERIOPunkt x = p.OdwrocZnakWspX();
            Assert.Equal(new double[] { -2, 3, 0 }, Wsp(x));
            Assert.Equal("A", x.Id);
            Assert.Same(p.ListaInnychID, x.ListaInnychID);
            Assert.Equal("", x.OPIS);
            Assert.Equal(new double[] { 2, -3, 0 }, Wsp(p.OdwrocZnakWspY()));

            // PolarL_zachDane shifts X from 2 to 1, appends "_" to the Id, keeps OPIS and drops
            // the linked ids.
            PRIVERIOPunkt z = p.PolarL_zachDane(1);
            Assert.Equal(new double[] { 1, 3, 0 }, Wsp(z));
            Assert.Equal("A_", z.Id);
            Assert.Equal("opis", z.OPIS);
            Assert.Null(z.ListaInnychID);
        }

        //obrot punktu wzgledem punktu o kat w stopniach
        [Fact]
        public void PunktRotacjaObracaWokolPunktu()
        {
            PRIVERIOPunkt p = new PRIVERIOPunkt("A", 3, 1, "opis");
            PRIVERIOPunkt srodek = new PRIVERIOPunkt(1, 1);

            // (3,1) lies at radius 2 and angle 0 from (1,1). A positive 90 degrees turns it
            // counterclockwise to (1,3). Checking 9 decimal places tolerates trigonometric
            // rounding.
            PRIVERIOPunkt lewo = p.Rotacja(srodek, 90);
            Assert.Equal(1, lewo.X, 9);
            Assert.Equal(3, lewo.Y, 9);
            Assert.Equal("", lewo.Id);
            Assert.Equal("", lewo.OPIS);

            // A negative angle turns it clockwise, to (1,-1).
            PRIVERIOPunkt prawo = p.Rotacja(srodek, -90);
            Assert.Equal(1, prawo.X, 9);
            Assert.Equal(-1, prawo.Y, 9);

            //srodek na innej wysokosci: promien liczony w XY, punkt zachowuje swoje Z
            PRIVERIOPunkt wyzej = new PRIVERIOPunkt(3, 1, 5).Rotacja(srodek, 90);
            Assert.Equal(new double[] { 1, 3, 5 }, Wsp(wyzej).Select(v => Math.Round(v, 9)));
        }

        //== zaokragla do 8 miejsc, komparator porownuje dokladnie
        [Fact]
        public void PorownaniePunktow()
        {
            PRIVERIOPunkt p = new PRIVERIOPunkt(1, 2);
            PRIVERIOPunkt prawie = new PRIVERIOPunkt(1 + 1e-10, 2);
            PRIVERIOPunkt inny = new PRIVERIOPunkt(1, 2.001);
            PRIVERIOPunkt brak = null;

            // A difference of 1e-10 disappears when rounding to 8 places, but 0.001 remains.
            Assert.True(p == prawie);
            Assert.False(p != prawie);
            Assert.False(p == inny);
            Assert.True(p != inny);
            // Two nulls compare equal, and null against a point compares unequal in both
            // operators.
            Assert.True(brak == null);
            Assert.False(brak != null);
            Assert.False(p == brak);
            Assert.True(brak != p);

            PRIVERIOPunktComparerPoWsp komparator = new PRIVERIOPunktComparerPoWsp();
            // The comparer has no tolerance, so a 1e-10 difference counts as a different point.
            Assert.False(komparator.Equals(p, prawie));
            List<PRIVERIOPunkt> lista = new List<PRIVERIOPunkt> { p, new PRIVERIOPunkt("B", 1, 2, ""), prawie, inny };
            // B has the same coordinates as p, so Distinct drops it. The Id is ignored, and the
            // first occurrence wins.
            Assert.Equal(new[] { p, prawie, inny }, lista.Distinct(komparator).ToArray());
        }

        //dzialania na wektorach i punktach
        [Fact]
        public void WektoryIPunkty()
        {
            // The vector runs from start to end: (4-1, 5-1, 13-1) = (3,4,12), with length
            // sqrt(9+16+144) = 13.
            PRIVERIOWektor3D w = new PRIVERIOWektor3D(new PRIVERIOPunkt(1, 1, 1), new PRIVERIOPunkt(4, 5, 13));
            Assert.Equal(new double[] { 3, 4, 12 }, Wsp(w));
            Assert.Equal(13, w.Dlugosc, 9);

            PRIVERIOWektor3D a = new PRIVERIOWektor3D(1, -2, 3).ABS;
            Assert.Equal(new double[] { 1, 2, 3 }, Wsp(a));
            PRIVERIOWektor3D suma = w + a;
            Assert.Equal(new double[] { 4, 6, 15 }, Wsp(suma));
            PRIVERIOWektor3D roznica = w - a;
            Assert.Equal(new double[] { 2, 2, 9 }, Wsp(roznica));
            PRIVERIOWektor3D razy = a * 2;
            Assert.Equal(new double[] { 2, 4, 6 }, Wsp(razy));
            // The dot product is 3*1 + 4*2 + 12*3 = 47.
            Assert.Equal(47, w * a);

            PRIVERIOWektor3D ox = new PRIVERIOWektor3D(1, 0, 0);
            PRIVERIOWektor3D oy = new PRIVERIOWektor3D(0, 2, 0);
            // The cross product of X by a Y of length 2 gives (0,0,2); swapping the operands flips
            // the sign.
            PRIVERIOWektor3D iloczyn = ox ^ oy;
            Assert.Equal(new double[] { 0, 0, 2 }, Wsp(iloczyn));
            PRIVERIOWektor3D odwrotny = oy ^ ox;
            Assert.Equal(-2, odwrotny.Z);
            // Angle returns radians; parallel vectors give 0, and a zero-length vector yields NaN.
            Assert.Equal(Math.PI / 2, ox.Angle(oy), 9);
            Assert.Equal(0, new PRIVERIOWektor3D(2, 3, 0).Angle(new PRIVERIOWektor3D(4, 6, 0)));
            Assert.True(double.IsNaN(ox.Angle(new PRIVERIOWektor3D())));

            PRIVERIOPunkt p = new PRIVERIOPunkt("A", 1, 1, "opis");
            // Adding the vector to (1,1,0) gives (4,5,12), subtracting gives (-2,-3,-12), and the
            // result is marked 3D.
            Assert.Equal(new double[] { 4, 5, 12 }, Wsp(p + w));
            Assert.Equal(new double[] { -2, -3, -12 }, Wsp(p - w));
            Assert.True((p + w).CZY3D);
        }

        //lancuch punktow: dodawanie, usuwanie, wyszukiwanie, sortowanie, laczenie
        [Fact]
        public void LancuchPunktow()
        {
            // C lists "B" as a linked id, which clashes with point B's own Id.
            PRIVERIOPunkt c = new PRIVERIOPunkt("C", new List<string> { "B", "c1" }, 0, 0, "");
            PRIVERIOPunkt b = new PRIVERIOPunkt("B", 1, 1, "");
            PRIVERIOPunkt a = new PRIVERIOPunkt("A", 2, 2, "");
            PointChain k = new PointChain();
            k.Add(c);
            k.Add(b);
            k.Add(a);
            Assert.Equal(3, k.Count);

            Assert.Same(b, k.FindById("B"));
            Assert.Null(k.FindById("c1"));
            // C comes first in the chain, yet B is returned, so a direct Id match takes precedence
            // over a linked id.
            Assert.Same(b, k.FindByIdOrLinkedId("B"));
            Assert.Same(c, k.FindByIdOrLinkedId("c1"));
            Assert.Null(k.FindByIdOrLinkedId("X"));

            // For these points, Sortuj yields the reverse of insertion order.
            k.Sortuj();
            Assert.Equal(new[] { a, b, c }, k.listaPkt);

            k.Remove(b);
            Assert.Equal(new[] { a, c }, Wylicz(k));

            PointChain druga = new PointChain();
            druga.Add(b);
            // The + operator builds a new chain from the left points followed by the right points,
            // and leaves k unchanged.
            PointChain razem = k + druga;
            Assert.Equal(new[] { a, c, b }, razem.listaPkt);
            Assert.Equal(2, k.Count);

            //wyliczanie konczy sie na pierwszym null
            razem.listaPkt.Insert(1, null);
            // Count includes the inserted null.
            Assert.Equal(4, razem.Count);
            Assert.Equal(new[] { a }, Wylicz(razem));
        }

        //przeksztalcenia lancucha obejmuja kazdy punkt i nie zmieniaja lancucha
        [Fact]
        public void LancuchPrzeksztalcenia()
        {
            PointChain k = new PointChain();
            k.Add(new PRIVERIOPunkt("A", 1, 2, "x"));
            k.Add(new PRIVERIOPunkt("B", 3, 4, "y"));
            // Flattens each point's X and Y in chain order, for example (1,2),(3,4) becomes
            // 1,2,3,4.
            Func<PointChain, double[]> xy = l => l.listaPkt.SelectMany(p => new[] { p.X, p.Y }).ToArray();

            Assert.Equal(new double[] { 0, 2, 2, 4 }, xy(k.PolarL(1)));
            Assert.Equal(new double[] { 2, 2, 4, 4 }, xy(k.PolarP(1)));
            Assert.Equal(new double[] { 1, 1, 3, 3 }, xy(k.PolarG(1)));
            Assert.Equal(new double[] { 1, 3, 3, 5 }, xy(k.PolarD(1)));
            Assert.Equal(new double[] { -1, 2, -3, 4 }, xy(k.OdwrocZnakWspX()));
            Assert.Equal(new double[] { 1, -2, 3, -4 }, xy(k.OdwrocZnakWspY()));
            Assert.Equal(new double[] { 0, 2, 2, 4 }, xy(k.PolarL_zachDane(1)));
            // A 180 degree turn about the origin negates both coordinates; rounding removes the
            // residues.
            Assert.Equal(new[] { -1.0, -2, -3, -4 }, xy(k.Rotacja(new PRIVERIOPunkt(0, 0), 180)).Select(v => Math.Round(v, 9)));
            Assert.Equal(new[] { "A_s", "B_s" }, k.PolarG(1, true, "_s").listaPkt.Select(p => p.Id));

            // After all the transformations above, the source chain still holds its original
            // coordinates and data.
            Assert.Equal(new double[] { 1, 2, 3, 4 }, xy(k));
            Assert.Equal("x", k.listaPkt[0].OPIS);
        }

        //rzutowanie na System.Windows.Point do rysowania
        [Fact]
        public void PunktRzutowanyNaPoint()
        {
            // The cast keeps X and Y and drops Z.
            Point w = (Point)new PRIVERIOPunkt(1.5, -2, 7);
            Assert.Equal(new Point(1.5, -2), w);
        }

        //rejestr obiektow narysowanych
        [Fact]
        public void RejestrObiektowNarysowanych()
        {
            PRIVERIOKolekcjaObiektowNarysowanych rejestr = new PRIVERIOKolekcjaObiektowNarysowanych();
            PRIVERIOObiekt pierwszy = new PRIVERIOObiekt("P1", "Polygon", "ksztalt", "a");
            PRIVERIOObiekt bezId = new PRIVERIOObiekt("Label", "etykieta");
            rejestr.Add(pierwszy);
            // A duplicate Id is accepted, so Count becomes 3 and FindById returns the first object
            // added.
            rejestr.Add(new PRIVERIOObiekt("P1", "Line", "linia", "b"));
            rejestr.Add(bezId);

            Assert.Equal(3, rejestr.Count);
            Assert.Same(pierwszy, rejestr.FindById("P1"));
            // The two-argument constructor leaves the Id empty, so a search for an empty Id finds
            // that object.
            Assert.Same(bezId, rejestr.FindById(""));
            Assert.Null(rejestr.FindById("X"));
        }
    }
}
