using System;

namespace SELLAZO
{
    //narzedzia geometryczne uzywane przy obrocie punktow
    public static class GeometryTools
    {
        //kierunek w radianach od (x1,y1) do (x2,y2), liczony od osi X przeciwnie do ruchu wskazowek zegara
        public static double angle(double x1, double y1, double x2, double y2)
        {
            return Math.Atan2(y2 - y1, x2 - x1);
        }

        //zamiana stopni na radiany
        public static double DegToRad(double deg)
        {
            return deg * Math.PI / 180.0;
        }

        //punkt odlozony od p w kierunku kierunek (radiany) o odleglosc odl, z wsp. Z punktu p
        public static PRIVERIOPunkt Polar(PRIVERIOPunkt p, double kierunek, double odl)
        {
            return new PRIVERIOPunkt(p.X + odl * Math.Cos(kierunek), p.Y + odl * Math.Sin(kierunek), p.Z);
        }
    }
}
