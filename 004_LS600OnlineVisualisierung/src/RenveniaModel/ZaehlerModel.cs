using Renvenia.RenveniaDom;
using Renvenia.SoltaLor;
using Renvenia.RenveniaBasics;
using Renvenia.RenveniaDatenVerwaltung.Speicherung;
using Renvenia.RenveniaKommunikation;
using Renvenia.RenveniaLaufzeitDaten;
using Renvenia.RenveniaSystem;


namespace Renvenia.Model
{
    public partial class ZaehlerModel: IdentifierBasedModel
    {
        
        public RenveniaIdWertPaar ZaehlerIntegrator6Wert { get { return PropertyDictionary["ZaehlerIntegrator6Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7Wert { get { return PropertyDictionary["ZaehlerIntegrator7Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator8Wert { get { return PropertyDictionary["ZaehlerIntegrator8Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9Wert { get { return PropertyDictionary["ZaehlerIntegrator9Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10Wert { get { return PropertyDictionary["ZaehlerIntegrator10Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11Wert { get { return PropertyDictionary["ZaehlerIntegrator11Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12Wert { get { return PropertyDictionary["ZaehlerIntegrator12Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13Wert { get { return PropertyDictionary["ZaehlerIntegrator13Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14Wert { get { return PropertyDictionary["ZaehlerIntegrator14Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator15Wert { get { return PropertyDictionary["ZaehlerIntegrator15Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16Wert { get { return PropertyDictionary["ZaehlerIntegrator16Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17Wert { get { return PropertyDictionary["ZaehlerIntegrator17Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18Wert { get { return PropertyDictionary["ZaehlerIntegrator18Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19Wert { get { return PropertyDictionary["ZaehlerIntegrator19Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20Wert { get { return PropertyDictionary["ZaehlerIntegrator20Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21Wert { get { return PropertyDictionary["ZaehlerIntegrator21Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22Wert { get { return PropertyDictionary["ZaehlerIntegrator22Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator23Wert { get { return PropertyDictionary["ZaehlerIntegrator23Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24Wert { get { return PropertyDictionary["ZaehlerIntegrator24Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25Wert { get { return PropertyDictionary["ZaehlerIntegrator25Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26Wert { get { return PropertyDictionary["ZaehlerIntegrator26Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27Wert { get { return PropertyDictionary["ZaehlerIntegrator27Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28Wert { get { return PropertyDictionary["ZaehlerIntegrator28Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29Wert { get { return PropertyDictionary["ZaehlerIntegrator29Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30Wert { get { return PropertyDictionary["ZaehlerIntegrator30Wert"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator1WertAb { get { return PropertyDictionary["ZaehlerIntegrator1WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2WertAb { get { return PropertyDictionary["ZaehlerIntegrator2WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3WertAb { get { return PropertyDictionary["ZaehlerIntegrator3WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4WertAb { get { return PropertyDictionary["ZaehlerIntegrator4WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5WertAb { get { return PropertyDictionary["ZaehlerIntegrator5WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6WertAb { get { return PropertyDictionary["ZaehlerIntegrator6WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7WertAb { get { return PropertyDictionary["ZaehlerIntegrator7WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator8WertAb { get { return PropertyDictionary["ZaehlerIntegrator8WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9WertAb { get { return PropertyDictionary["ZaehlerIntegrator9WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10WertAb { get { return PropertyDictionary["ZaehlerIntegrator10WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11WertAb { get { return PropertyDictionary["ZaehlerIntegrator11WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12WertAb { get { return PropertyDictionary["ZaehlerIntegrator12WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13WertAb { get { return PropertyDictionary["ZaehlerIntegrator13WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14WertAb { get { return PropertyDictionary["ZaehlerIntegrator14WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator15WertAb { get { return PropertyDictionary["ZaehlerIntegrator15WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16WertAb { get { return PropertyDictionary["ZaehlerIntegrator16WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17WertAb { get { return PropertyDictionary["ZaehlerIntegrator17WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18WertAb { get { return PropertyDictionary["ZaehlerIntegrator18WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19WertAb { get { return PropertyDictionary["ZaehlerIntegrator19WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20WertAb { get { return PropertyDictionary["ZaehlerIntegrator20WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21WertAb { get { return PropertyDictionary["ZaehlerIntegrator21WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22WertAb { get { return PropertyDictionary["ZaehlerIntegrator22WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator23WertAb { get { return PropertyDictionary["ZaehlerIntegrator23WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24WertAb { get { return PropertyDictionary["ZaehlerIntegrator24WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25WertAb { get { return PropertyDictionary["ZaehlerIntegrator25WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26WertAb { get { return PropertyDictionary["ZaehlerIntegrator26WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27WertAb { get { return PropertyDictionary["ZaehlerIntegrator27WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28WertAb { get { return PropertyDictionary["ZaehlerIntegrator28WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29WertAb { get { return PropertyDictionary["ZaehlerIntegrator29WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30WertAb { get { return PropertyDictionary["ZaehlerIntegrator30WertAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator1Einheit { get { return PropertyDictionary["ZaehlerIntegrator1Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2Einheit { get { return PropertyDictionary["ZaehlerIntegrator2Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3Einheit { get { return PropertyDictionary["ZaehlerIntegrator3Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4Einheit { get { return PropertyDictionary["ZaehlerIntegrator4Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5Einheit { get { return PropertyDictionary["ZaehlerIntegrator5Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6Einheit { get { return PropertyDictionary["ZaehlerIntegrator6Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7Einheit { get { return PropertyDictionary["ZaehlerIntegrator7Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator8Einheit { get { return PropertyDictionary["ZaehlerIntegrator8Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9Einheit { get { return PropertyDictionary["ZaehlerIntegrator9Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10Einheit { get { return PropertyDictionary["ZaehlerIntegrator10Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11Einheit { get { return PropertyDictionary["ZaehlerIntegrator11Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12Einheit { get { return PropertyDictionary["ZaehlerIntegrator12Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13Einheit { get { return PropertyDictionary["ZaehlerIntegrator13Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14Einheit { get { return PropertyDictionary["ZaehlerIntegrator14Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator15Einheit { get { return PropertyDictionary["ZaehlerIntegrator15Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16Einheit { get { return PropertyDictionary["ZaehlerIntegrator16Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17Einheit { get { return PropertyDictionary["ZaehlerIntegrator17Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18Einheit { get { return PropertyDictionary["ZaehlerIntegrator18Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19Einheit { get { return PropertyDictionary["ZaehlerIntegrator19Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20Einheit { get { return PropertyDictionary["ZaehlerIntegrator20Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21Einheit { get { return PropertyDictionary["ZaehlerIntegrator21Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22Einheit { get { return PropertyDictionary["ZaehlerIntegrator22Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator23Einheit { get { return PropertyDictionary["ZaehlerIntegrator23Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24Einheit { get { return PropertyDictionary["ZaehlerIntegrator24Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25Einheit { get { return PropertyDictionary["ZaehlerIntegrator25Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26Einheit { get { return PropertyDictionary["ZaehlerIntegrator26Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27Einheit { get { return PropertyDictionary["ZaehlerIntegrator27Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28Einheit { get { return PropertyDictionary["ZaehlerIntegrator28Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29Einheit { get { return PropertyDictionary["ZaehlerIntegrator29Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30Einheit { get { return PropertyDictionary["ZaehlerIntegrator30Einheit"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator1EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator1EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator2EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator3EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator4EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator5EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator6EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator7EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator8EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator8EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator9EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator10EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator11EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator12EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator13EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator14EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator15EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator15EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator16EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator17EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator18EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator19EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator20EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator21EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator22EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator23EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator23EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator24EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator25EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator26EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator27EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator28EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator29EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30EinheitAb { get { return PropertyDictionary["ZaehlerIntegrator30EinheitAb"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator1Typ { get { return PropertyDictionary["ZaehlerIntegrator1Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2Typ { get { return PropertyDictionary["ZaehlerIntegrator2Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3Typ { get { return PropertyDictionary["ZaehlerIntegrator3Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4Typ { get { return PropertyDictionary["ZaehlerIntegrator4Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5Typ { get { return PropertyDictionary["ZaehlerIntegrator5Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6Typ { get { return PropertyDictionary["ZaehlerIntegrator6Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7Typ { get { return PropertyDictionary["ZaehlerIntegrator7Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator8Typ { get { return PropertyDictionary["ZaehlerIntegrator8Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9Typ { get { return PropertyDictionary["ZaehlerIntegrator9Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10Typ { get { return PropertyDictionary["ZaehlerIntegrator10Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11Typ { get { return PropertyDictionary["ZaehlerIntegrator11Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12Typ { get { return PropertyDictionary["ZaehlerIntegrator12Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13Typ { get { return PropertyDictionary["ZaehlerIntegrator13Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14Typ { get { return PropertyDictionary["ZaehlerIntegrator14Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator15Typ { get { return PropertyDictionary["ZaehlerIntegrator15Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16Typ { get { return PropertyDictionary["ZaehlerIntegrator16Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator17Typ { get { return PropertyDictionary["ZaehlerIntegrator17Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator18Typ { get { return PropertyDictionary["ZaehlerIntegrator18Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator19Typ { get { return PropertyDictionary["ZaehlerIntegrator19Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator20Typ { get { return PropertyDictionary["ZaehlerIntegrator20Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator21Typ { get { return PropertyDictionary["ZaehlerIntegrator21Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator22Typ { get { return PropertyDictionary["ZaehlerIntegrator22Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator23Typ { get { return PropertyDictionary["ZaehlerIntegrator23Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator24Typ { get { return PropertyDictionary["ZaehlerIntegrator24Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator25Typ { get { return PropertyDictionary["ZaehlerIntegrator25Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator26Typ { get { return PropertyDictionary["ZaehlerIntegrator26Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator27Typ { get { return PropertyDictionary["ZaehlerIntegrator27Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator28Typ { get { return PropertyDictionary["ZaehlerIntegrator28Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator29Typ { get { return PropertyDictionary["ZaehlerIntegrator29Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator30Typ { get { return PropertyDictionary["ZaehlerIntegrator30Typ"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator1StartAkt { get { return PropertyDictionary["ZaehlerIntegrator1StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator2StartAkt { get { return PropertyDictionary["ZaehlerIntegrator2StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator3StartAkt { get { return PropertyDictionary["ZaehlerIntegrator3StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator4StartAkt { get { return PropertyDictionary["ZaehlerIntegrator4StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator5StartAkt { get { return PropertyDictionary["ZaehlerIntegrator5StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator6StartAkt { get { return PropertyDictionary["ZaehlerIntegrator6StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator7StartAkt { get { return PropertyDictionary["ZaehlerIntegrator7StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator8StartAkt { get { return PropertyDictionary["ZaehlerIntegrator8StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator9StartAkt { get { return PropertyDictionary["ZaehlerIntegrator9StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator10StartAkt { get { return PropertyDictionary["ZaehlerIntegrator10StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator11StartAkt { get { return PropertyDictionary["ZaehlerIntegrator11StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator12StartAkt { get { return PropertyDictionary["ZaehlerIntegrator12StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator13StartAkt { get { return PropertyDictionary["ZaehlerIntegrator13StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator14StartAkt { get { return PropertyDictionary["ZaehlerIntegrator14StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator15StartAkt { get { return PropertyDictionary["ZaehlerIntegrator15StartAkt"]; } }
		public RenveniaIdWertPaar ZaehlerIntegrator16StartAkt { get { return PropertyDictionary["ZaehlerIntegrator16StartAkt"]; } }
	}

}
