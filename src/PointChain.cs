/*
 * Holds an ordered list of PRIVERIOPunkt and applies point operations to all of them at once.
 * Lookups search by Id and can fall back to each point's extra-Id list. Each transform builds a
 * new PointChain from the per-point results and leaves this one unchanged, while Sortuj replaces
 * the list in place. DajKolekcjePunktowSkalowanych turns the chain into a WPF PointCollection for
 * drawing.
 */
using System.Collections.Generic;
using System.Windows;
using System;
using System.Xml.Serialization;
using System.Linq;
using System.Collections;
using System.Windows.Media;

namespace SELLAZO
{
    //Klasa sluzaca do przechowywania kolekcji listy punktow
    [Serializable()]
    public class PointChain    
    {
        //lista przechowujaca punkty
        public List<PRIVERIOPunkt> listaPkt = new List<PRIVERIOPunkt>();

        //iterator
        public IEnumerator GetEnumerator()
        {
            // A public GetEnumerator lets foreach run over a PointChain directly. The loop stops
            // at the first null entry, so the points after it are not yielded even though Count
            // includes them.
            foreach (var el in listaPkt)
            {
                if (el == null) break;
                yield return el;
            }
        }

        //ilosc elementow
        public int Count
        {
            get { return listaPkt.Count; }
        }

        //dodawanie punktu
        public void Add(PRIVERIOPunkt p)
        {
            listaPkt.Add(p);
        }
        //usuwanie punktu
        public void Remove(PRIVERIOPunkt p)
        {
            // Because PRIVERIOPunkt does not override Equals, only this same instance is removed;
            // another point with equal coordinates stays in the list.
            listaPkt.Remove(p);
        }

        //znajdz punkt po ID
        public PRIVERIOPunkt FindById(string Id)
        {
            return listaPkt.Find(x => x.Id == Id);
        }

        //znajdz punkt po ID Gdy nie znajdziesz to w dodakowej liscie "ListaInnychId"
        public PRIVERIOPunkt FindByIdOrLinkedId(string Id)        
        {
            // If no Id matches, the points are scanned in list order and the first whose extra-Id
            // list holds Id is returned. Points with a null list are skipped, and null comes back
            // when nothing matches.
            PRIVERIOPunkt wynik = listaPkt.Find(x => x.Id == Id);

            //jeśli nie znaleziono
            if (wynik == null)
            {
                List<PRIVERIOPunkt> punktyZInnymiId = listaPkt.Where(a => a.ListaInnychID != null).ToList();
                if (punktyZInnymiId != null)
                {
                    foreach (var el in punktyZInnymiId)
                    {
                        var znalezioneId = el.ListaInnychID.Find(a => a == Id);
                        if (znalezioneId != null)
                        {
                            return el;
                        }
                    }
                }
            }
            return wynik;
        }

        //uzyskaj skalowanych punktow dla rusowania
        public PointCollection DajKolekcjePunktowSkalowanych(double mnoznik, int punktZeroX, int punktZeroY)
        {
            PointCollection retval = new PointCollection();
            foreach (var el in listaPkt)
            {
                // Scales, then shifts, and drops Z: with mnoznik 2 and a zero point of (100, 50),
                // the point (3, -4) maps to (106, 42).
                retval.Add(new Point((el.X * mnoznik) + punktZeroX, (el.Y * mnoznik) + punktZeroY));
            }
            return retval;
        }

        //sortowanie listy wg ID
        public void Sortuj()
        {
            // OrderBy is stable and compares Id as text, so "P10" sorts before "P2". A new list
            // replaces listaPkt, so a reference to the old list keeps the old order.
            listaPkt = listaPkt.OrderBy(x => x.Id).ToList();
        }

        //oblicz punkty na wyliczone kierunki, kat i odleglosc
        public PointChain PolarL(double odl, bool zach_ID_Opis = false,string ID_sufiks="")
        {
            PointChain retVal = new PointChain();

            foreach (var El in listaPkt)
            {
                // Each point's own PolarL supplies the moved copy, so the Id, OPIS and extra-Id
                // rules match the single-point method; the methods below follow the same pattern.
                retVal.Add(El.PolarL(odl, zach_ID_Opis,ID_sufiks));
            }
            return retVal;
        }

        //oblicz punkty na wyliczone kierunki, kat i odleglosc
        public PointChain PolarP(double odl, bool zach_ID_Opis = false,string ID_sufiks="")
        {
            PointChain retVal = new PointChain();

            foreach (var El in listaPkt)
            {
                retVal.Add(El.PolarP(odl, zach_ID_Opis,ID_sufiks));
            }
            return retVal;
        }

        //oblicz punkty na wyliczone kierunki, kat i odleglosc
        public PointChain PolarG(double odl, bool zach_ID_Opis = false, string ID_sufiks = "")
        {
            PointChain retVal = new PointChain();

            foreach (var El in listaPkt)
            {
                retVal.Add(El.PolarG(odl, zach_ID_Opis,ID_sufiks));
            }
            return retVal;
        }

        //oblicz punkty na wyliczone kierunki, kat i odleglosc
        public PointChain PolarD(double odl, bool zach_ID_Opis = false, string ID_sufiks="")
        {
            PointChain retVal = new PointChain();

            foreach (var El in listaPkt)
            {
                retVal.Add(El.PolarD(odl, zach_ID_Opis,ID_sufiks));
            }
            return retVal;
        }

        //rotacja punktow wzgledem wskazanego punktu
        public PointChain Rotacja(PRIVERIOPunkt pktObr, double katObr)
        {
            PointChain retVal = new PointChain();

            foreach (var El in listaPkt)
            {
                retVal.Add(El.Rotacja(pktObr, katObr));
            }
            return retVal;
        }       

        //zmiana znaku wsp X
        public PointChain OdwrocZnakWspX()
        {
            PointChain retVal = new PointChain();

            foreach (var El in listaPkt)
            {
                retVal.Add(El.OdwrocZnakWspX());
            }
            return retVal;
        }
        
        //zmiana znaku wsp Y
        public PointChain OdwrocZnakWspY()
        {
            PointChain retVal = new PointChain();

            foreach (var El in listaPkt)
            {
                retVal.Add(El.OdwrocZnakWspY());
            }
            return retVal;
        }          

        public PointChain PolarL_zachDane(double odl)
        {
            PointChain retVal = new PointChain();

            foreach (var El in listaPkt)
            {
                retVal.Add(El.PolarL_zachDane(odl));
            }
            return retVal;
        }

        //dodawanie
        public static PointChain operator +(PointChain k1,PointChain k2)
        {
            PointChain tmp = new PointChain();
            // Points from k1 come first, then those from k2. The result shares the same point
            // objects, so changing a point through one chain shows in the others, but adding or
            // removing points does not.
            tmp.listaPkt = k1.listaPkt.Concat(k2.listaPkt).ToList();            
            return tmp;
        }
    }
}
