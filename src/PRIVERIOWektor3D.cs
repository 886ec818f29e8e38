using System;

namespace SELLAZO
{
    //Klasa wektora 3D
    [Serializable()]
    public class PRIVERIOWektor3D
    {
        private double _x;
        private double _y;
        private double _z;

        public double X
        {
            get { return _x; }
            set { _x = value; }
        }
        public double Y
        {
            get { return _y; }
            set { _y = value; }
        }
        public double Z
        {
            get { return _z; }
            set { _z = value; }
        }

        //dlugosc 3d
        public double Dlugosc
        {
            get
            {
                // The XY length is computed first and then combined with Z, which equals
                // sqrt(X²+Y²+Z²); for example (3,4,12) gives 5 and then 13.
                double tmp = Math.Sqrt(Math.Pow(X, 2) + Math.Pow(Y, 2));
                return Math.Sqrt(Math.Pow(tmp, 2) + Math.Pow(Z, 2));
            }
        }
        //rzutowanie na osie wspol - modul z wspol.
        public PRIVERIOWektor3D ABS
        {
            get
            {
                return new PRIVERIOWektor3D(Math.Abs(X), Math.Abs(Y), Math.Abs(Z));
            }
        }

        //konstruktory
        public PRIVERIOWektor3D()
        {
            // _z is never assigned here and keeps its default of 0.
            _x = 0.0;
            _y = 0.0;
            _x = 0.0;
        }
        public PRIVERIOWektor3D(double x, double y, double z)
        {
            this._x = x;
            this._y = y;
            this._z = z;
        }
        /// <summary>
        /// The vector points from p1 to p2.
        /// </summary>
        public PRIVERIOWektor3D(PRIVERIOPunkt p1, PRIVERIOPunkt p2)
        {
            _x = p2.X - p1.X;
            _y = p2.Y - p1.Y;
            _z = p2.Z - p1.Z;
        }

        //----------------operatory
        //Dodawania
        public static PRIVERIOWektor3D operator +(PRIVERIOWektor3D w1, PRIVERIOWektor3D w2)
        {
            return new PRIVERIOWektor3D(w1.X + w2.X, w1.Y + w2.Y, w1.Z + w2.Z);
        }
        //odejmowania
        public static PRIVERIOWektor3D operator -(PRIVERIOWektor3D w1, PRIVERIOWektor3D w2)
        {
            return new PRIVERIOWektor3D(w1.X - w2.X, w1.Y - w2.Y, w1.Z - w2.Z);
        }
        //mnozenia przez liczbe
        public static PRIVERIOWektor3D operator *(PRIVERIOWektor3D w1, double val)
        {
            return new PRIVERIOWektor3D(w1.X * val, w1.Y * val, w1.Z * val);
        }
        //mnozenia wektorów (iloczyn skalarny)
        public static double operator *(PRIVERIOWektor3D w1, PRIVERIOWektor3D w2)
        {
            return w1.X * w2.X + w1.Y * w2.Y + w1.Z * w2.Z;
        }
        //mnozenia  wektorów (iloczyn wektorowy)
        public static PRIVERIOWektor3D operator ^(PRIVERIOWektor3D w1, PRIVERIOWektor3D w2)
        {
            // Cross product w1 × w2, for example (1,0,0)^(0,1,0) gives (0,0,1).
            return new PRIVERIOWektor3D(w1.Y * w2.Z - w1.Z * w2.Y, w1.Z * w2.X - w1.X * w2.Z, w1.X * w2.Y - w1.Y * w2.X);
        }

         /// <summary>
        /// Oblicza kąt między dwoma wektorami.
        /// </summary>
        /// <param name="w">Wektor do tego wyznaczenia kata między nimi.</param>
        public double Angle(PRIVERIOWektor3D w)
        {
            // The result is in radians, from 0 to π; the cosine is kept within -1..1 against
            // rounding, and a zero-length vector gives a division by zero and the result is NaN.
            return Math.Acos(Math.Max(-1, Math.Min(1, (this * w) / (this.Dlugosc * w.Dlugosc))));
        }
    }
}
