/*
 * Describes an operator screen as a serializable pair of screen kind and index. Constructors take
 * the kind directly, copy another instance, or translate the external TBedienBild and
 * TBedienBildReset enumerations into OvBedienBild through two switch mappings. Values without a
 * case map to KeinFenster. ToString renders the pair, for example TextPicture(3).
 */
using System;
using System.Runtime.Serialization;
using static Extern.KonfigSystemIO.SystemIO;

namespace Renvenia.RenveniaBasics
{
   /// <summary>
   /// Only the members marked DataMember, Typ and Index, take part in data-contract serialization.
   /// </summary>
   [DataContract]
   public class Bedienbild
   {
      /// <summary>
      /// KeinFenster has value 0, the default of an unset Typ field.
      /// </summary>
      public enum OvBedienBild
      {
         KeinFenster = 0,                    //Kein Fenster
         StartUpFenster,                     //Startup Screen
         PasswortAbfragefenster,             //Passwortabfrage
         FirstPictureAfterReset,             //Erstes Bild nach Reset
         LastPicture,                        //Letztes Bild
         DiagrammPicture,                    //Bild mit Diagramm (vertikal oder horizontake)
         DigitalDiagrammPicture,             //Bild mit digitalem Diagramm 
         AlarmList,                          //Alarm-Liste
         EventList,                          //Ereignis-Liste
         BargraphPicture,                    //Balkendiagrammbild
         TextPicture,                        //Textbild
         ProcessPicture,                     //Prozeßbild
         ChargenPicture,                     //Chargenbild
         ChargenAbgeschlossenPicture,        //Chargen Abgeschlossen
         StatistikPicture,                   //Statistikbild
         ZaehlerPicture                      //Zählerbild
      }

      [DataMember]
      public OvBedienBild Typ;

      [DataMember]
      public int Index;

      public Bedienbild()
      {
         this.Typ = OvBedienBild.KeinFenster;
         this.Index = 0;
      }

      /// <summary>
      /// Copies both fields from the given instance; a null argument throws NullReferenceException.
      /// </summary>
      public Bedienbild(Bedienbild bedienbild)
      {
         this.Typ = bedienbild.Typ;
         this.Index = bedienbild.Index;
      }

      public Bedienbild(OvBedienBild fensterTyp, int index)
      {
         this.Typ = fensterTyp;
         this.Index = index;
      }

      public Bedienbild(TBedienBild fensterTyp, int index)
      {
         this.Typ = convertFensterTyp(fensterTyp);
         this.Index = index;
      }

      public Bedienbild(TBedienBildReset fensterTyp, int index)
      {
         this.Typ = convertFensterTyp(fensterTyp);
         this.Index = index;
      }

      /// <summary>
      /// Any TBedienBild value without a case, including values not named here, falls back to
      /// KeinFenster.
      /// </summary>
      private OvBedienBild convertFensterTyp(TBedienBild fensterTyp)
      {
         OvBedienBild bitmapTyp = OvBedienBild.KeinFenster;
         switch (fensterTyp)
         {
            case TBedienBild._DiagrammBild: bitmapTyp = OvBedienBild.DiagrammPicture; break;
            case TBedienBild._digiDiagrammBild: bitmapTyp = OvBedienBild.DigitalDiagrammPicture; break;
            case TBedienBild._TextBedienBild: bitmapTyp = OvBedienBild.TextPicture; break;

            case TBedienBild._ProzesBedienBild: bitmapTyp = OvBedienBild.ProcessPicture; break;
            case TBedienBild._BargBedienBild: bitmapTyp = OvBedienBild.BargraphPicture; break;
            case TBedienBild._ChargeAktBedienBild: bitmapTyp = OvBedienBild.ChargenPicture; break;
            case TBedienBild._ChargeAbgBedienBild: bitmapTyp = OvBedienBild.ChargenAbgeschlossenPicture; break;
            case TBedienBild._StatistikBedienBild: bitmapTyp = OvBedienBild.StatistikPicture; break;
            case TBedienBild._ZaehlerIntegratorenBedienBild: bitmapTyp = OvBedienBild.ZaehlerPicture; break;
         }

         return bitmapTyp;
      }

      private OvBedienBild convertFensterTyp(TBedienBildReset fensterTyp)
      {
         OvBedienBild bitmapTyp = OvBedienBild.KeinFenster;
         switch (fensterTyp)
         {
            case TBedienBildReset._letztesBild: bitmapTyp = OvBedienBild.LastPicture; break;

            // Vertical and horizontal diagram variants map to one kind, so the orientation is
            // lost.
            case TBedienBildReset._VertDiagramm: 
            case TBedienBildReset._HorDiagramm:
               {
                  bitmapTyp = OvBedienBild.DiagrammPicture;
                  break;
               }
            // The digital vertical and horizontal variants likewise map to a single kind.
            case TBedienBildReset._DigVertDiagramm:
            case TBedienBildReset._DigHorDiagramm:
               {
                  bitmapTyp = OvBedienBild.DigitalDiagrammPicture;
                  break;
               }
            case TBedienBildReset._BragraphBild: bitmapTyp = OvBedienBild.BargraphPicture; break;
            case TBedienBildReset._TextBild: bitmapTyp = OvBedienBild.TextPicture; break;
            case TBedienBildReset._ProzessBild: bitmapTyp = OvBedienBild.ProcessPicture; break;
            case TBedienBildReset._StatistikBild: bitmapTyp = OvBedienBild.StatistikPicture; break;
            case TBedienBildReset._ZaehlerIntBild: bitmapTyp = OvBedienBild.ZaehlerPicture; break;
            case TBedienBildReset._ChargenBild: bitmapTyp = OvBedienBild.ChargenPicture; break;
         }

         return bitmapTyp;
      }

      /// <summary>
      /// Produces the kind name followed by the index in parentheses, for example
      /// DiagrammPicture(2).
      /// </summary>
      public override string ToString()
      {
         return (this.Typ.ToString() + "(" + this.Index + ")");
      }
   }
}
