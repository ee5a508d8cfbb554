using System;
using System.Text.RegularExpressions;
namespace Renvenia.RenveniaBasics
{
    /// <summary>
    /// Implementiert das Prinzip der S-Software-Nummern mit Identifier für LR-Gerät, Kompatibilitätsindex
    /// und Softwareversionsnummer
    /// </summary>
    public class RenveniaVersionsNummer
    {
        private int m_GeraeteIdNummer;

        public int GeraeteIdNummer
        {
            get { return m_GeraeteIdNummer; }
            private set { m_GeraeteIdNummer = value; }
        }
        private int m_KompatibilitaetsIndex;

        public int KompatibilitaetsIndex
        {
            get { return m_KompatibilitaetsIndex; }
            private set { m_KompatibilitaetsIndex = value; }
        }
        private int m_SoftwareversionsIndex;

        public int SoftwareversionsIndex
        {
            get { return m_SoftwareversionsIndex; }
            private set { m_SoftwareversionsIndex = value; }
        }
        private int m_SoftwareindexTestversion;

        public int SoftwareindexTestversion
        {
            get { return m_SoftwareindexTestversion; }
            private set { m_SoftwareindexTestversion = value; }
        }

        public RenveniaVersionsNummer() 
        {
            SetInvalid();
        }
        /// <summary>
        /// Field-by-field copy; a null argument throws NullReferenceException.
        /// </summary>
        public RenveniaVersionsNummer(RenveniaVersionsNummer vNummer)
        {
            GeraeteIdNummer = vNummer.GeraeteIdNummer;
            KompatibilitaetsIndex = vNummer.KompatibilitaetsIndex;
            SoftwareversionsIndex = vNummer.SoftwareversionsIndex;
            SoftwareindexTestversion = vNummer.SoftwareindexTestversion;
        }
        /// <summary>
        /// Konstruktor für VersionsNummer aus Einzelwerten
        /// </summary>
        /// <param name="id">Valider Gerätetyp-Identifier</param>
        /// <param name="kompatibiliaet">Kompatibilitätsindex</param>
        /// <param name="version">Softwareversionsindex</param>
        /// <param name="test">(opt.) Testversion</param>
        public RenveniaVersionsNummer(int id, int kompatibiliaet, int version, int test)
        {
            GeraeteIdNummer = id;
            KompatibilitaetsIndex = kompatibiliaet;
            SoftwareversionsIndex = version;
            SoftwareindexTestversion = test;
        }

        /// <summary>
        /// Konstruktor für VersionsNummer aus Einzelwerten
        /// </summary>
        /// <param name="id">Valider Gerätetyp-Identifier</param>
        /// <param name="kompatibiliaet">Kompatibilitätsindex</param>
        /// <param name="version">Softwareversionsindex</param>
        public RenveniaVersionsNummer(int id, int kompatibiliaet, int version)
        {
            GeraeteIdNummer = id;
            KompatibilitaetsIndex = kompatibiliaet;
            SoftwareversionsIndex = version;
            // Test index 0 marks a release version (see IsTestversion).
            SoftwareindexTestversion = 0;
        }
        /// <summary>
        /// Initialisierung über kompletten Versionsnummernstring
        /// </summary>
        /// <param name="Versionsnummer">Versionsnummer als ASCII-String</param>
        public RenveniaVersionsNummer(string Versionsnummer)
        {
            // Unparsable input leaves all four fields 0, the same as the default constructor.
            PushFullVersionString(Versionsnummer);
        }
        /// <summary>
        /// Vergleicht die Versionen auf Gleichheit
        /// </summary>
        /// <param name="Version1">Zu vergleichenden Wert auf der linken Seite</param>
        /// <param name="Version2">Zu vergleichenden Wert auf der rechten Seite</param>
        /// <returns>Wahr wenn in allen Attributen gleich</returns>
        public static bool operator ==(RenveniaVersionsNummer Version1, RenveniaVersionsNummer Version2)
        {
            // Covers the same instance and both being null.
            if (object.ReferenceEquals(Version1, Version2))
            {
                return true;
            }

            // The casts to Object keep the null checks from recursing into this operator.
            if ((Object)Version1 == null || (Object)Version2 == null)
            {
                return false;
            }


            return Version1.GeraeteIdNummer == Version2.GeraeteIdNummer
                    && Version1.KompatibilitaetsIndex == Version2.KompatibilitaetsIndex
                    && Version1.SoftwareversionsIndex == Version2.SoftwareversionsIndex
                    && Version1.SoftwareindexTestversion == Version2.SoftwareindexTestversion;
        }
        /// <summary>
        /// Vergleicht die Versionen auf ungleich
        /// </summary>
        /// <param name="Version1">Zu vergleichenden Wert auf der linken Seite</param>
        /// <param name="Version2">Zu vergleichenden Wert auf der rechten Seite</param>
        /// <returns>Wahr wenn sich mindestens ein Attribut unterscheidet</returns>
        public static bool operator !=(RenveniaVersionsNummer Version1, RenveniaVersionsNummer Version2)
        {
            return (!(Version1 == Version2));
        }
        /// <summary>
        /// In den Standard-Object-Klassen vorgeschrieben
        /// </summary>
        public override int GetHashCode()
        {
            // Sum of the four fields, so equal versions always get equal hashes, e.g.
            // 123.04.05-007 gives 139.
            int Hash = GeraeteIdNummer + KompatibilitaetsIndex +
                       SoftwareversionsIndex + SoftwareindexTestversion;
            return Hash;
        }
        /// <summary>
        /// Macht das Objekt invalid
        /// </summary>
        private void SetInvalid()
        {
            // All-zero is the invalid state. It formats as "000.00.00" and compares equal to any
            // other failed parse.
            GeraeteIdNummer = 0;
            KompatibilitaetsIndex = 0;
            SoftwareversionsIndex = 0;
            SoftwareindexTestversion = 0;
        }
        /// <summary>
        /// Vergleicht zwei Versionen
        /// </summary>
        /// <param name="obj">Zu vergleichende Version</param>
        /// <returns>Wahr wenn in allen Attributen gleich</returns>
        public override bool Equals(object obj)
        {
            // A null or non-version obj becomes null after the cast, and this instance is
            // non-null, so the result is false.
            return this == (obj as RenveniaVersionsNummer);
        }
        /// <summary>
        /// Ließt die Versionsnummer aus einem ASCII-String. Die Versionsnummer, die als Property
        /// erstell wird ist byteweise geparst
        /// </summary>
        /// <param name="Versionsnummer">Versionsnummer als ASCII-String</param>
        public void PushFullVersionString(string Versionsnummer)
        {


            // The compact form is tried first, e.g. "1230405-7" gives id 123, compatibility 4,
            // version 5, test 7. Neither pattern is anchored, so a match anywhere in the string is
            // used.
            Regex regex = new Regex("(?<GeraeteId>[0-9]{3})" + // Dreistelliche Zahl
                                    "(?<Kompatibilitaet>[0-9]{2})" + // zweistellige Zahl
                                    "(?<Version>[0-9]{2})" + // zweistellige Zahl
                                    "(-(?<Testversion>[0-9]{1,3}))?"); // Ein bis dreistellige Zahl
            // Fallback for the dotted form that FullVersionString produces, so "123.04.05-007"
            // parses back to the same values. Each "." matches any single character as separator.
            Regex regex2 = new Regex("(?<GeraeteId>[0-9]{3}).(?<Kompatibilitaet>[0-9]{2}).(?<Version>[0-9]{2})" + // Dreistelliche Zahl
                                    "(-(?<Testversion>[0-9]{1,3}))?"); // Ein bis dreistellige Zahl
            // Versionsnummer must not be null; Regex.Match throws ArgumentNullException on null.
            Match match = regex.Match(Versionsnummer);
            if (!match.Success)
            {
                match = regex2.Match(Versionsnummer);
            }
            if (match.Success)
            {
                try
                {
                    GeraeteIdNummer = Convert.ToInt32(match.Groups["GeraeteId"].Value);
                    KompatibilitaetsIndex = Convert.ToInt32(match.Groups["Kompatibilitaet"].Value);
                    SoftwareversionsIndex = Convert.ToInt32(match.Groups["Version"].Value);
                    // Without a "-" suffix the test index becomes 0, i.e. a release version.
                    if (match.Groups["Testversion"].Success)
                    {
                        SoftwareindexTestversion = Convert.ToInt32(match.Groups["Testversion"].Value);
                    }
                    else
                    {
                        SoftwareindexTestversion = 0;
                    }
                }
                catch (FormatException)
                {
                    // Any conversion failure resets the whole object, not just the field that
                    // failed.
                    SetInvalid();
                }
                catch (OverflowException)
                {
                    SetInvalid();
                }
            }
            else
            {
                SetInvalid();
            }
        }
        /// <summary>
        /// Ausgabe der kompletten Versionsnummer als String
        /// </summary>
        public string FullVersionString
        {
            get
            {
                // The test suffix is appended only for test versions, padded to three digits: test
                // 7 gives "123.04.05-007".
                string Nummer = VersionString;

                if (IsTestversion)
                {
                    Nummer += "-";
                    Nummer += string.Format("{0:d3}", SoftwareindexTestversion);
                }
                return Nummer;
            }
        }
        /// <summary>
        /// Gibt die S-Software-Versionsnummer im String-Format zurück.
        /// </summary>
        public string VersionString
        {
            get
            {
                string Nummer = "";

                // Fields are zero-padded to 3, 2 and 2 digits. Wider values keep all digits, e.g.
                // id 1234 gives "1234.04.05".
                Nummer += string.Format("{0:d3}", GeraeteIdNummer) + ".";
                Nummer += string.Format("{0:d2}", KompatibilitaetsIndex) + ".";
                Nummer += string.Format("{0:d2}", SoftwareversionsIndex);

                return Nummer;
            }
        }
        /// <summary>
        /// Wandelte gibt wahr wenn die Software eine Test- oder Betaversion ist
        /// </summary>
        public bool IsTestversion
        {
            get
            {
                // Exactly one of IsTestversion and IsFreigabeversion is true for any value.
                if (SoftwareindexTestversion != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Gibt wahr wenn die Software eine freigegebene Verion ist
        /// </summary>
        public bool IsFreigabeversion
        {
            get
            {
                if (SoftwareindexTestversion == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// ToString includes the test suffix; use VersionString for the form without it.
        /// </summary>
        public override string ToString()
        {
            return FullVersionString;
        }
    }
}
