/*
 * Wraps one drawn WPF element, held as a plain object in OBJ, together with a string type tag TYP,
 * an identifier and a description. PRIVERIOKolekcjaObiektowNarysowanych.Usun switches on TYP to
 * cast OBJ back before removing it from a Canvas, so TYP must name the element's real kind. The
 * explicit operators give a short cast from a wrapper to Polygon, Line or Label.
 */
using System.Windows.Controls;
using System.Windows.Shapes;

namespace SELLAZO
{
    //klasa sluzaca do przechowywania obiektow i instancji narysowanych na ekranie
    //ID,typ,obiekt,opis
    public class PRIVERIOObiekt
    {
        private string _id;
        private string _typ;
        private object _obj;
        private string _opis;

        //wlasciwosc informujaca czy poligon wartstwy wpgsc zostal narysowany na ekranie
        public bool czyRysPoligonWDWG { get; set; }        

        public string ID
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
        public string TYP
        {
            get
            {
                return _typ;
            }
            set
            {
                _typ = value;
            }
        }
        public object OBJ
        {
            get
            {
                return _obj;
            }
            set
            {
                _obj = value;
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
        
        /// <summary>
        /// ID and OPIS start empty, so FindById in the collection cannot tell entries made this way
        /// apart by ID.
        /// </summary>
        public PRIVERIOObiekt(string typ,object obj)
        {
            _id = "";
            _typ = typ;
            _obj = obj;
            _opis = "";
        }

        public PRIVERIOObiekt(string id,string typ,object obj,string opis)
        {
            _id = id;
            _typ = typ;
            _obj = obj;
            _opis = opis;
        }

        /// <summary>
        /// Each cast reads OBJ directly and ignores TYP, so a wrapper tagged Line that holds a
        /// Polygon still casts to Polygon; asking for the wrong type throws InvalidCastException.
        /// </summary>
        public static explicit operator Polygon(PRIVERIOObiekt obj)
        {
            return (Polygon)obj.OBJ;
        }
        public static explicit operator System.Windows.Shapes.Line (PRIVERIOObiekt obj)
        {
            return (System.Windows.Shapes.Line)obj.OBJ;
        }
        public static explicit operator System.Windows.Controls.Label(PRIVERIOObiekt obj)
        {
            return (System.Windows.Controls.Label)obj.OBJ;
        }
    }
}
