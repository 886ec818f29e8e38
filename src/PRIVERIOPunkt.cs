/*
 * Holds a point's X, Y and Z, an Id, an optional list of extra Ids and a description, along with a
 * CZY3D flag that the constructors set from whether a z was given. The axis shifts and sign flips
 * each return a new point and leave this one unchanged, and each method decides which of Id, extra
 * Ids and OPIS carry over. == and != compare only coordinates rounded to 8 decimals. Equals is not
 * overridden, so List lookups such as Remove still match by reference. The + and - operators shift
 * a point by a PRIVERIOWektor3D.
 */
using System.Collections.Generic;
using System.Windows;
using System;

namespace SELLAZO
{
    [Serializable()]
    //klasa przehowujaca punkty i jej wlasciwosci
    public class PRIVERIOPunkt
    {
        private string _id;
        /// <summary>
        /// Stays null unless the setter or one of the two list-taking constructors supplies a list;
        /// PointChain.FindByIdOrLinkedId skips points whose list is null.
        /// </summary>
        private List<string> _listaInnychId = null;
        private double _x;
        private double _y;
        private double _z;
        /// <summary>
        /// Each constructor that takes z sets this to true, and the rest set it to false. The
        /// shifts and sign flips below build their result with the default constructor and do not
        /// copy it, so their results read false.
        /// </summary>
        private bool _czy3D;
        private string _opis;

        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public List<string> ListaInnychID
        {
            get
            {
                return _listaInnychId;
            }
            set
            {
                _listaInnychId = value;
            }
        }
        public double X
        {
            get
            {
                return _x;
            }
            set
            {
                _x = value;
            }
        }
        public double Y
        {
            get
            {
                return _y;
            }
            set
            {
                _y = value;
            }
        }
        public double Z
        {
            get
            {
                return _z;
            }
            set
            {
                _z = value;
            }
        }
        public bool CZY3D
        {
            get
            {
                return _czy3D;
            }
            set
            {
                _czy3D = value;
            }
        }
        public string OPIS
        {
            get
            {
                return _opis;
            }
            set
            {
                _opis = value;
            }
        }
        public PRIVERIOPunkt()
        {
            _id = "";
            _x = 0;
            _y = 0;
            _x = 0;
            _czy3D = false;
            _opis = "";
        }
        public PRIVERIOPunkt(string id, double x, double y, double z, string opis)
        {
            _id = id;
            _x = x;
            _y = y;
            _z = z;
            _czy3D = true;
            _opis = opis;
        }

        public PRIVERIOPunkt(string id, double x, double y, double z)
        {
            _id = id;
            _x = x;
            _y = y;
            _z = z;
            _czy3D = true;
            _opis = "";
        }
        /// <summary>
        /// Z is forced to 0 whenever no z is passed, so under == a 2D point equals a 3D point at
        /// the same X and Y with Z 0.
        /// </summary>
        public PRIVERIOPunkt(string id, double x, double y, string opis)
        {
            _id = id;
            _x = x;
            _y = y;
            _z = 0;
            _czy3D = false;
            _opis = opis;
        }

        public PRIVERIOPunkt(double x, double y, double z)
        {
            _id = "";
            _x = x;
            _y = y;
            _z = z;
            _czy3D = true;
            _opis = "";
        }
        public PRIVERIOPunkt(double x, double y)
        {
            _id = "";
            _x = x;
            _y = y;
            _z = 0;
            _czy3D = false;
            _opis = "";
        }
        /// <summary>
        /// The list is stored as given, not copied, so later changes the caller makes to it show up
        /// in this point.
        /// </summary>
        public PRIVERIOPunkt(string id,List<string> listaInnychId, double x, double y, double z, string opis)
        {
            _id = id;
            _listaInnychId = listaInnychId;
            _x = x;
            _y = y;
            _z = z;
            _czy3D = true;
            _opis = opis;
        }
        public PRIVERIOPunkt(string id,List<string> listaInnychId, double x, double y, string opis)
        {
            _id = id;
            _listaInnychId = listaInnychId;
            _x = x;
            _y = y;
            _z = 0;
            _czy3D = false;
            _opis = opis;
        }
        
        //obliczenie punktu polarnie w kierunku przeciwnym do wsp. Y o odleglosc odl
        public PRIVERIOPunkt PolarG(double odl, bool zach_ID_Opis = false,string ID_sufiks="")
        {
            // Moves the point by odl against the Y axis, so (10, 5) with odl 2 becomes (10, 3).
            // When zach_ID_Opis is true, ID_sufiks is appended to the Id, OPIS is kept and the
            // same extra-Id list instance is shared. Otherwise Id and OPIS are empty and the list
            // is null. Z is kept.
            PRIVERIOPunkt p_tmp = new PRIVERIOPunkt();
            p_tmp.Id                = zach_ID_Opis ? this.Id + ID_sufiks : "";
            p_tmp.ListaInnychID     = zach_ID_Opis ? this.ListaInnychID: null ;
            p_tmp.X                 = this.X;
            p_tmp.Y                 = this.Y - odl;
            p_tmp.Z                 = this.Z;
            p_tmp.OPIS              = zach_ID_Opis ? this.OPIS : "";
            return p_tmp;
        }

        //obliczenie punktu polarnie w kierunku wsp. Y o odleglosc odl
        public PRIVERIOPunkt PolarD(double odl, bool zach_ID_Opis = false, string ID_sufiks = "")
        {
            // Adds odl to Y, so (10, 5) with odl 2 becomes (10, 7); the Id, OPIS and list rules
            // are the same as in PolarG.
            PRIVERIOPunkt p_tmp = new PRIVERIOPunkt();
            p_tmp.Id = zach_ID_Opis ? this.Id+ID_sufiks : "";
            p_tmp.ListaInnychID = zach_ID_Opis ? this.ListaInnychID : null;
            p_tmp.X = this.X;
            p_tmp.Y = this.Y + odl;
            p_tmp.Z = this.Z;
            p_tmp.OPIS = zach_ID_Opis ? this.OPIS : "";
            return p_tmp;
        }

        //obliczenie punktu polarnie w kierunku przeciwnym do wsp. X o odleglosc odl
        public PRIVERIOPunkt PolarL(double odl,bool zach_ID_Opis=false ,string ID_sufiks = "")
        {
            // Subtracts odl from X, so (10, 5) with odl 2 becomes (8, 5).
            PRIVERIOPunkt p_tmp          = new PRIVERIOPunkt();
            p_tmp.Id                = zach_ID_Opis ? this.Id + ID_sufiks : "";
            p_tmp.ListaInnychID     = zach_ID_Opis ? this.ListaInnychID : null;
            p_tmp.X                 = this.X - odl;
            p_tmp.Y                 = this.Y;
            p_tmp.Z                 = this.Z;
            p_tmp.OPIS              = zach_ID_Opis ? this.OPIS : "";
            return p_tmp;
        }

        //obliczenie punktu polarnie w kierunku wsp. X o odleglosc odl
        public PRIVERIOPunkt PolarP(double odl, bool zach_ID_Opis = false, string ID_sufiks = "")
        {
            // Adds odl to X, so a negative odl gives the same coordinates as PolarL with the
            // positive value.
            PRIVERIOPunkt p_tmp = new PRIVERIOPunkt();
            p_tmp.Id = zach_ID_Opis ? this.Id+ID_sufiks : "";
            p_tmp.ListaInnychID = zach_ID_Opis ? this.ListaInnychID : null;
            p_tmp.X = this.X + odl;
            p_tmp.Y = this.Y;
            p_tmp.Z = this.Z;
            p_tmp.OPIS = zach_ID_Opis ? this.OPIS : "";
            return p_tmp;
        }

        //zamiana wsp X na przecianwa
        public PRIVERIOPunkt OdwrocZnakWspX()
        {
            // Keeps the Id and shares the extra-Id list but always clears OPIS; (3, -4, 1) becomes
            // (-3, -4, 1).
            PRIVERIOPunkt p_tmp = new PRIVERIOPunkt();
            p_tmp.Id = this.Id;
            p_tmp.ListaInnychID = this.ListaInnychID;
            p_tmp.X = -this.X;
            p_tmp.Y = this.Y;
            p_tmp.Z = this.Z;
            p_tmp.OPIS = "";
            return p_tmp;
        }

        //zamiana wsp Y na przecianwa
        public PRIVERIOPunkt OdwrocZnakWspY()
        {
            // Negates Y the same way, so (3, -4, 1) becomes (3, 4, 1), and OPIS is cleared here as
            // well.
            PRIVERIOPunkt p_tmp = new PRIVERIOPunkt();
            p_tmp.Id = this.Id;
            p_tmp.ListaInnychID = this.ListaInnychID;
            p_tmp.X = this.X;
            p_tmp.Y = -this.Y;
            p_tmp.Z = this.Z;
            p_tmp.OPIS = "";
            return p_tmp;
        }

        /// <summary>
        /// Shifts against X like PolarL, but always keeps OPIS and appends an underscore to the Id,
        /// so "P1" becomes "P1_". The extra-Id list is not carried over and stays null.
        /// </summary>
        public PRIVERIOPunkt PolarL_zachDane(double odl)
        {
            PRIVERIOPunkt p_tmp = new PRIVERIOPunkt();

            p_tmp.Id = this.Id+"_";
            p_tmp.X = this.X - odl;
            p_tmp.Y = this.Y;
            p_tmp.Z = this.Z;
            p_tmp.OPIS = this.OPIS;

            return p_tmp;
        }

        //obrot punktu wzgledem punktu
        public PRIVERIOPunkt Rotacja(PRIVERIOPunkt pktObr, double katObr)
        {
            // The rotation is done in the XY plane around pktObr, so only the XY distance is the
            // radius.
            PRIVERIOWektor3D wek = new PRIVERIOWektor3D(pktObr.X - this._x, pktObr.Y - this._y, 0);
            double odl = wek.Dlugosc;
            // katObr, converted with GeometryTools.DegToRad, is added to the direction from the
            // pivot to this point. GeometryTools.Polar then places the result along the new
            // direction at the same XY distance from the pivot.
            double kierunek = GeometryTools.angle(pktObr.X, pktObr.Y, this._x, this._y);
            kierunek = kierunek + GeometryTools.DegToRad(katObr);
            PRIVERIOPunkt retVal = GeometryTools.Polar(pktObr, kierunek, odl);
            // The rotated point keeps its own Z, but never the Id or OPIS of the source point.
            retVal.Z = this._z;
            retVal.Id = "";
            retVal.OPIS = "";
            return retVal;
        }

        //--------------------------------------------------------------------------
        //konwerterz
        public static explicit operator Point(PRIVERIOPunkt p)
        {
            // Drops Z, the Id and the description; only X and Y reach the WPF Point.
            return new Point(p.X, p.Y);
        }
        //--------------------------------------------------------------------------
        //operatory

        //operator porownania
        public static bool operator ==(PRIVERIOPunkt p1, PRIVERIOPunkt p2)
        {
            // When both points are non-null, coordinates are rounded to 8 decimals before they are
            // compared, so 1.000000001 equals 1.0, and Id, OPIS and CZY3D are ignored. Exactly one
            // null gives false and two nulls give true. Casting to object keeps these null checks
            // from calling this operator again.
            if ((object)p2 != null && (object)p1 != null)
            {
                //zaokraglenia do n miejsc - musi tak byc aby operator porownania zadzialal poprawnie
                int zaok = 8;
                double p1X = System.Math.Round(p1.X, zaok);
                double p1Y = System.Math.Round(p1.Y, zaok);
                double p1Z = System.Math.Round(p1.Z, zaok);

                double p2X = System.Math.Round(p2.X, zaok);
                double p2Y = System.Math.Round(p2.Y, zaok);
                double p2Z = System.Math.Round(p2.Z, zaok);

                if ((p1X == p2X) && (p1Y == p2Y) && (p1Z == p2Z)) return true; else return false;
            }
            else if (((object)p2 != null && (object)p1 == null) || ((object)p2 == null && (object)p1 != null))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        //operator nie rowny
        public static bool operator !=(PRIVERIOPunkt p1, PRIVERIOPunkt p2)
        {
            // Gives the exact negation of ==, with the same rounding; one null gives true and two
            // nulls give false.
            if ((object)p2 != null && (object)p1 != null)
            {
                //zaokraglenia do n miejsc - musi tak byc aby operator porownania zadzialal poprawnie
                int zaok = 8;
                double p1X = System.Math.Round(p1.X, zaok);
                double p1Y = System.Math.Round(p1.Y, zaok);
                double p1Z = System.Math.Round(p1.Z, zaok);

                double p2X = System.Math.Round(p2.X, zaok);
                double p2Y = System.Math.Round(p2.Y, zaok);
                double p2Z = System.Math.Round(p2.Z, zaok);

                if ((p1X != p2X) || (p1Y != p2Y) || (p1Z != p2Z)) return true; else return false;
            }
            else if (((object)p2 != null && (object)p1 == null) || ((object)p2 == null && (object)p1 != null))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //dodawanie
        public static PRIVERIOPunkt operator +(PRIVERIOPunkt p1, PRIVERIOWektor3D w1)
        {
            // Built with the three-coordinate constructor, so the result has CZY3D true and an
            // empty Id and OPIS even when p1 had them; (1, 2, 0) plus the vector (3, 0, 1) gives
            // (4, 2, 1).
            return new PRIVERIOPunkt(p1.X + w1.X,p1.Y + w1.Y,p1.Z + w1.Z);
        }
        //odejmowanie
        public static PRIVERIOPunkt operator -(PRIVERIOPunkt p1, PRIVERIOWektor3D w1)
        {
            // Subtracts the vector component by component and, like +, loses the Id, OPIS and
            // extra Ids.
            return new PRIVERIOPunkt(p1.X - w1.X, p1.Y - w1.Y, p1.Z - w1.Z);
        }
    }
}
