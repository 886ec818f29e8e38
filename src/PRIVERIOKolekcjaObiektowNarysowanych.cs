/*
 * Keeps drawn WPF elements, each wrapped in a PRIVERIOObiekt, in one public list so they can be
 * added, found by ID and later taken off a Canvas together. Usun reads each wrapper's TYP to
 * choose the cast for its OBJ and then empties the list, so it must get the Canvas the elements
 * were drawn on.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace SELLAZO
{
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
        /// Removes each stored element from myCanvas and then forgets all of them. An entry whose
        /// TYP matches none of the six cases is not removed from the Canvas, but the Clear below
        /// still drops it from the list.
        /// </summary>
        public void Usun(Canvas myCanvas)
        {
            foreach (var el in ListaObiektow)
            {
                switch (el.TYP)
                {
                    case "Polygon":
                        {
                            myCanvas.Children.Remove((Polygon)el.OBJ);
                            break;
                        }
                    case "Polyline":
                        {
                            myCanvas.Children.Remove((Polyline)el.OBJ);
                            break;
                        }
                    case "Line":
                        {
                            myCanvas.Children.Remove((System.Windows.Shapes.Line)el.OBJ);
                            break;
                        }
                    case "Label":
                        {
                            myCanvas.Children.Remove((System.Windows.Controls.Label)el.OBJ);
                            break;
                        }
                    case "Luk":
                        {
                            myCanvas.Children.Remove((System.Windows.Shapes.Path)el.OBJ);
                            break;
                        }
                    case "Circle":
                        {
                            myCanvas.Children.Remove((System.Windows.Shapes.Ellipse)el.OBJ);
                            break;
                        }
                }
            }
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
            // Returns the first entry whose ID matches, or null when none does, so an entry with a
            // duplicate ID later in the list is never returned.
            return ListaObiektow.Find(x => x.ID == Id);
        }
    }
}
