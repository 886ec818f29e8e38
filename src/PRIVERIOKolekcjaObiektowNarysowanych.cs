using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace SELLAZO
{
    /// <summary>
    /// Tracks shapes placed on a canvas so they can be taken off together.
    /// </summary>
    public class PRIVERIOKolekcjaObiektowNarysowanych
    {
        //lista przechowujaca punkty
        public List<PRIVERIOObiekt> ListaObiektow = new List<PRIVERIOObiekt>();

        //ilosc elementow
        public int Count
        {
            get { return ListaObiektow.Count; }
        }

        /// <summary>
        /// Each stored object is cast according to its TYP string, so OBJ must really be the
        /// matching WPF type or the cast throws.
        /// </summary>
        public void Usun(Canvas myCanvas)
        {
            foreach (var el in ListaObiektow)
            {
                // An entry whose TYP matches none of these cases stays on the canvas but is still
                // dropped from the list by the Clear below.
                switch (el.TYP)
                {
                    case "Polygon":
                        {
                             Polygon tmpPolygon = (Polygon)el.OBJ;
                            myCanvas.Children.Remove(tmpPolygon);
                            break;
                        }
                    case "Polyline":
                        {
                            Polyline tmpPl = (Polyline)el.OBJ;
                            myCanvas.Children.Remove(tmpPl);
                            break;
                        }
                    case "Line":
                        {
                            System.Windows.Shapes.Line tmpLine = (System.Windows.Shapes.Line)el.OBJ;
                            myCanvas.Children.Remove(tmpLine);
                            break;
                        }
                    case "Label":
                        {
                            System.Windows.Controls.Label tmpLabel = (System.Windows.Controls.Label)el.OBJ;
                            myCanvas.Children.Remove(tmpLabel);
                            break;
                        }
                    case "Luk":
                        {
                            System.Windows.Shapes.Path tmpLuk = (System.Windows.Shapes.Path)el.OBJ;
                            myCanvas.Children.Remove(tmpLuk);
                            break;
                        }
                    case "Circle":
                        {
                            System.Windows.Shapes.Ellipse tmpEllips = (System.Windows.Shapes.Ellipse)el.OBJ;
                            myCanvas.Children.Remove(tmpEllips);
                            break;
                        }
                }
            }
            // The list is cleared only after the loop, because clearing a List<T> during foreach
            // would throw.
            ListaObiektow.Clear();

        }

        //dodawanie punktu
        public void Add(PRIVERIOObiekt obj)
        {
            ListaObiektow.Add(obj);
        }

        //znajdz punkt po ID
        public PRIVERIOObiekt FindById(string Id)
        {
            // Returns null when no object has this ID; if ids repeat, the first one added wins.
            PRIVERIOObiekt wynik = ListaObiektow.Find(x => x.ID == Id);
            return wynik;
        }
    }
}
